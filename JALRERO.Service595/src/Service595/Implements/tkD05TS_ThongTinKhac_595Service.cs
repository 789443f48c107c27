/*
 * Fetches the single D05TS_ThongTinKhac_595 record whose dot_ke_khai_id equals a given ID.
 */
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkD05TS_ThongTinKhac_595Service : tkServiceBase<D05TS_ThongTinKhac_595, Guid>, ItkD05TS_ThongTinKhac_595Service
    {
        /// <summary>
        /// SingleOrDefault returns null when no record has dotId and throws when more than one
        /// does.
        /// </summary>
        public D05TS_ThongTinKhac_595 GetInfoByDotID(Guid dotId, int page, int size)
        {
            return Query.SingleOrDefault(p => p.dot_ke_khai_id == dotId);
        }
    }
}
