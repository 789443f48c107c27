/*
 * Pages one organization's batch rows with state "A", tells whether any row exists for a procedure
 * code, and copies a source batch into a target batch. The copy reads the source in pages of 50
 * ordered by ID. With REPLACE it first inactivates the target's existing rows. For each row it
 * also clones the linked tkTK1TS record found through the other service and points that clone at
 * the new copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    using JALRERO.Core.Domain;
    using JALRERO.Core.Interfaces;
    using JALRERO.Enum;
    using FX.Core;

    /// <summary>
    /// tkD05TS Service
    /// </summary>
    public class tkD05TSService : tkServiceBase<tkD05TS, string>, ItkD05TSService
    {
        /// <summary>
        /// tkD05TS Service
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// session factory config path
        /// </param>
        public tkD05TSService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public List<tkD05TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            var items = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            total = items.Count();
            if (total == 0)
                return new List<tkD05TS>();
            // One-based paging: pageIndex 2 with pageSize 10 returns rows 11 to 20. ID breaks ties
            // on amnd_date.
            return items.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // Returns true when at least one row with state "A" matches the batch, the procedure
            // code and the organization.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A").Count() > 0;
        }
        public override void Copy(string dotNguon, string dotDich, string toChucId, string taiKhoan, string importType)
        {
            var tkTK1TSService = IoC.Resolve<ItkTK1TSService>();

            // Ordering by ID keeps each Skip/Take page stable across the separate page queries.
            var items = Query.Where(x => x.dot_ke_khai_id == dotNguon && x.to_chuc_id == toChucId && x.amnd_state == "A").OrderBy(x => x.ID);
            var total = items.Count();
            // An empty source returns before the replace step, so the target batch is left
            // untouched.
            if (total <= 0)
                return;
            var pageNo = 1;
            var pageSize = 50;

            var list = items.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            var count = 0;
            if (importType == JALRERO.Enum.data_import_type.REPLACE.ToString())
            {
                // Rows of both types in the target batch are inactivated before any copy is
                // written.
                InActive(dotDich, toChucId, taiKhoan);
                tkTK1TSService.InActive(dotDich, toChucId, taiKhoan);
            }
            while (count < total)
            {
                foreach (var item in list)
                {
                    // Each copy gets a fresh GUID, the caller as amnd_officer, the current time,
                    // state "A", the organization and the target batch.
                    var newItem = (tkD05TS)item.Clone();
                    newItem.ID = Guid.NewGuid().ToString();
                    newItem.amnd_officer = taiKhoan;
                    newItem.amnd_date = DateTime.Now;
                    newItem.amnd_state = "A";
                    newItem.to_chuc_id = toChucId;
                    newItem.dot_ke_khai_id = dotDich;

                    // The linked record is found by the source row's ID. The filter guarantees
                    // that item.to_chuc_id equals toChucId.
                    var tk1Ts = tkTK1TSService.LayTheoRefId(item.ID, item.to_chuc_id);
                    if (tk1Ts != null)
                    {
                        var newTk1Ts = (JALRERO.Core.Domain.tkTK1TS)tk1Ts.Clone();
                        newTk1Ts.ID = Guid.NewGuid().ToString();
                        newTk1Ts.amnd_officer = taiKhoan;
                        newTk1Ts.amnd_date = DateTime.Now;
                        newTk1Ts.amnd_state = "A";
                        newTk1Ts.to_chuc_id = toChucId;
                        newTk1Ts.dot_ke_khai_id = dotDich;
                        // The new copy's ID was assigned above, before either record is created.
                        newTk1Ts.reference_id = newItem.ID;
                        tkTK1TSService.CreateNew(newTk1Ts);
                    }

                    CreateNew(newItem);
                }
                // count advances by the rows actually read. With a total of 120 the pages hold 50,
                // 50 and 20, and the loop ends when count reaches 120.
                count += list.Count;
                pageNo++;
                if (count < total)
                    list = items.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            }
        }
    }
}
