/*
 * Fetches the one D02TS_ThongTinKhac_595 record whose dot_ke_khai_id equals the given id, through
 * the base service's Query.
 */
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Interfaces595;
using NHibernate.Driver;
using NHibernate.Linq;
using System;
using System.Linq;
using JALRERO.Services595;
using JALRERO.Core595.Domain;

namespace JALRERO.Service595.Implements
{
    public class tkD02TS_ThongTinKhac_595Service : tkServiceBase<D02TS_ThongTinKhac_595, Guid>, ItkD02TS_ThongTinKhac_595Service
    {
        public D02TS_ThongTinKhac_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // Returns null when no row matches, and throws InvalidOperationException if two or
            // more rows share the id.
            return this.Query.SingleOrDefault(q => q.dot_ke_khai_id == dotId);
        }
    }
}
