/*
 * Reads one organization's records of a declaration batch whose amnd_state is "A", either as a
 * page plus a total or as one list with the newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkDK04 Service
    /// </summary>
    public class tkDK04Service : tkServiceBase<tkDK04, string>, ItkDK04Service
    {
        /// <summary>
        /// tkDK04 Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkDK04Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<tkDK04> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            // total counts all matching rows, not just the returned page.
            total = items.Count();
            if (total == 0)
                return new List<tkDK04>();
            // Ties on amnd_date fall back to ID so page boundaries stay fixed. A one-based
            // pageIndex of 4 with pageSize 25 skips 75 rows.
            return items.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
        public List<tkDK04> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
             // The count is a separate query before the fetch, and no match yields a new empty
             // list.
             if (items.Count() == 0)
                return new List<tkDK04>();
            return items.OrderByDescending(e => e.amnd_date).ToList();
        }
    }
}
