/*
 * Lists the D05TS_LaoDong_595 rows for one dot_ke_khai_id, either in full or as a single page.
 */
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Interfaces595;
using NHibernate.Driver;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JALRERO.Services595;
using JALRERO.Core595.Domain;

namespace JALRERO.Service595.Implements
{
    public class tkD05TS_LaoDong_595Service : tkServiceBase<D05TS_LaoDong_595, Guid>, ItkD05TS_LaoDong_595Service
    {
        public List<D05TS_LaoDong_595> GetDataByDotID(Guid dotId, int pageIndex, int pageSize, string maToKhai = "")
        {
            // A pageIndex of 0 skips paging entirely. Any other value is 1-based: pageIndex 1 with
            // pageSize 50 takes rows 1 to 50, and pageIndex 2 skips 50 and takes rows 51 to 100.
            return pageIndex == 0 ?
                this.Query.Where(q => q.dot_ke_khai_id == dotId).ToList() :
                this.Query.Where(q => q.dot_ke_khai_id == dotId).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
    }
}
