/*
 * Reads one organization's records of a declaration batch with amnd_state "A", paged with a total
 * or as one list with the newest first. It also tells whether the batch has a row whose
 * tra_the_Str reads true under a qualifying phuong_an code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core;
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;

    /// <summary>
    /// tkDK05 Service
    /// </summary>
    public class tkDK05Service : tkServiceBase<tkDK05, string>, ItkDK05Service
    {
        /// <summary>
        /// tkDK05 Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkDK05Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<tkDK05> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            total = items.Count();
            if (total == 0)
                return new List<tkDK05>();
            // One-based paging: pageIndex 3 with pageSize 20 skips 40 rows. ID settles ties on
            // amnd_date.
            return items.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
        public List<tkDK05> LayTheoDotKeKhai(string dotId, string idDonVi)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == idDonVi && x.amnd_state == "A");
            if(items.Count() == 0)
                return new List<tkDK05>();
            // The count runs before the fetch, and no match gives a new empty list.
            return items.OrderByDescending(e => e.amnd_date).ToList();
        }
        public bool HasDataTraThe(string dotId, string toChucId)
        {
            // Collects the codes of the ListPhuongAn.Giam entries whose Loai is TraThe in memory,
            // so the query can test membership.
            var lstPhuongAn = ListPhuongAn.Giam.Where(c => c.Loai == LoaiPhuongAn.TraThe).Select(c => c.ma).ToList();
            // Any stops at the first match. Null and empty values are excluded before ToLower.
            // Convert.ToString(true) gives "True", so both sides compare as "true". phuong_an must
            // be one of those codes or the B1 value.
            return Query.Any(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == toChucId && x.amnd_state == JALRERO.Core.AmdStates.Active
                && x.tra_the_Str!=null && x.tra_the_Str !="" && x.tra_the_Str.ToLower() == Convert.ToString(true).ToLower() && (lstPhuongAn.Contains(x.phuong_an) || x.phuong_an == JALRERO.Core.PhuongAn.B1.ToString()));
        }
    }
}
