/*
 * Returns the one C70aHD_ThongTinKhac_595 record whose dot_ke_khai_id equals the given id, using
 * the Query inherited from tkServiceBase.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkC70aHD_ThongTinKhac_595Service : tkServiceBase<C70aHD_ThongTinKhac_595, Guid>, ItkC70aHD_ThongTinKhac_595Service
    {
        /// <summary>
        /// This is an explicit interface implementation, so callers reach it only through an
        /// ItkService&lt;C70aHD_ThongTinKhac_595, Guid&gt; reference.
        /// </summary>
        C70aHD_ThongTinKhac_595 ItkService<C70aHD_ThongTinKhac_595, Guid>.GetInfoByDotID(Guid dotId, int page, int size)
        {
            // SingleOrDefault yields null when no row matches and throws when several match.
            return Query.SingleOrDefault(p => p.dot_ke_khai_id == dotId);
        }
    }
}
