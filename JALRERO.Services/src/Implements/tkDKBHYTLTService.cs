/*
 * Reads active tkDKBHYTLT rows of one declaration period and organisation with the newest amend
 * date first, either paged with a total or all at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using JALRERO.Enum;
using LORSANIA.Data;
using FX.Core;

namespace JALRERO.Services.Implements
{
    public class tkDKBHYTLTService : tkServiceBase<tkDKBHYTLT, string>, ItkDKBHYTLTService
    {
        public tkDKBHYTLTService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<tkDKBHYTLT> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            // The paged overload filters the result of GetAll, while the unpaged one filters
            // Query. Both apply the same three conditions.
            var tmpAll = GetAll().Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = tmpAll.Count();
            if (total == 0) return new List<tkDKBHYTLT>();
            // With pageIndex 1 and pageSize 10, the first ten ordered rows are returned. total
            // keeps the full count taken before Skip and Take.
            return tmpAll.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public List<tkDKBHYTLT> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var tmpAll = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            if (tmpAll.Count() == 0) return new List<tkDKBHYTLT>();
            return (tmpAll.OrderByDescending(e => e.amnd_date)).ToList();
        }
    }
}
