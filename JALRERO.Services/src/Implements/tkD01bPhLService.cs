/*
 * Reads one organization's records of a declaration batch that have amnd_state "A", either as a
 * page plus a total count or as one list with the newest first. It can also delete a batch's rows
 * for an organization with direct SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;
    using LORSANIA.Data;

    /// <summary>
    /// tkD01bPhL Service
    /// </summary>
    public class tkD01bPhLService : tkServiceBase<tkD01bPhL, string>, ItkD01bPhLService
    {
        /// <summary>
        /// tkD01bPhL Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkD01bPhLService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<tkD01bPhL> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            // The filter is built once and runs twice. The count covers every matching row, not
            // just the page, so callers can size a pager.
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = items.Count();
            if (total == 0)
                return new List<tkD01bPhL>();
            // Ties on amnd_date fall back to ID, so page boundaries stay fixed. pageIndex is
            // one-based: pageIndex 3 with pageSize 20 skips 40 rows and returns the next 20.
            return items.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
        public List<tkD01bPhL> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            // The count runs as its own query before the fetch, and no match gives a new empty
            // list.
            if (items.Count() == 0)
                return new List<tkD01bPhL>();
            return items.OrderByDescending(e => e.amnd_date).ToList();
        }

        public void Delete(string dotId, string toChucId)
        {
            var tb = "tkD01bTS";

            // The table name is spliced in by string.Format, while the batch and the organization
            // go in as named parameters.
            var sql = "Delete from {0} ";
            sql += "WHERE dot_ke_khai_id= :dot_ke_khai_id AND to_chuc_id= :to_chuc_id ";
            sql = string.Format(sql, tb);

            ExcuteNonQuery(sql, false, true, new SQLParam("dot_ke_khai_id", dotId), new SQLParam("to_chuc_id", toChucId));
        }
    }
}
