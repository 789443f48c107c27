/*
 * Reads one organization's records of a declaration batch with amnd_state "A", paged with a total
 * or as a whole list. It also tells whether the batch holds any such row for a procedure code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkD07TS Service
    /// </summary>
    public class tkD07TSService : tkServiceBase<tkD07TS, string>, ItkD07TSService
    {
        /// <summary>
        /// tkD07TS Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkD07TSService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public List<tkD07TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            total = items.Count();
            if (total == 0)
                return new List<tkD07TS>();
            // ID orders rows that share an amnd_date, so pages don't overlap. pageIndex is
            // one-based: 2 with pageSize 10 returns rows 11 to 20.
            return items.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
        public List<tkD07TS> LayTheoDotKeKhai(string dotId, string congTyID)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            // An empty match returns a new empty list. Unlike the paged overload, the list below
            // has no ordering.
            if (items.Count() == 0)
                return new List<tkD07TS>();
            return items.ToList();
        }

        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // Returns true when at least one row with state "A" matches.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A").Count() > 0;
        }
    }
}
