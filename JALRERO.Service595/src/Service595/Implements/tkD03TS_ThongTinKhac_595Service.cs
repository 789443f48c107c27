/*
 * Fetches the single D03TS_ThongTinKhac_595 record whose dot_ke_khai_id equals the given id,
 * through the base service's Query.
 */
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Interfaces595;
using NHibernate.Driver;
using NHibernate.Linq;
using System;
using System.Linq;
using JALRERO.Services595;
using JALRERO.Core595.Domain;

namespace JALRERO.Service595.Implements
{
    public class tkD03TS_ThongTinKhac_595Service : tkServiceBase<D03TS_ThongTinKhac_595, Guid>, ItkD03TS_ThongTinKhac_595Service
    {
        public D03TS_ThongTinKhac_595 GetInfoByDotID(Guid dotId, int page, int size)
        {
            // Returns null when nothing matches, and throws InvalidOperationException when more
            // than one row has this id.
            return this.Query.SingleOrDefault(q => q.dot_ke_khai_id == dotId);
        }
    }
}
