/*
 * Queries and maintains tkTK1TS records within a declaration period and organisation; each record
 * carries a reference_id that points at another record. Read queries count only rows with
 * amnd_state "A", except LayTheoRefId_ByAll, which also accepts "I". Rows that share a
 * reference_id can be marked inactive with their audit fields set, or deleted outright.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORSANIA.Data;
using JALRERO.Core.Domain;
using JALRERO.Core;
using JALRERO.Core.Interfaces;
namespace JALRERO.Services.Implements
{ 
    public class tkTK1TSService : tkServiceBase<tkTK1TS, string>, ItkTK1TSService
    {
        public tkTK1TSService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Pages the same way as other services here: total is the full match count, and pageIndex
        /// 2 with pageSize 10 returns rows 11 to 20 in newest-first order.
        /// </summary>
        public List<tkTK1TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            var q = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A");
            total = q.Count();
            if(total == 0)
                return new List<tkTK1TS>();
            return q.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        
        public tkTK1TS LayTheoRefId(string idReferences, string congTyID)
        {
            return Query.FirstOrDefault(x => x.to_chuc_id == congTyID && x.reference_id == idReferences && x.amnd_state == "A");
        }
        public tkTK1TS LayTheoRefId_ByAll(string idReferences, string congTyID)
        {
            return Query.FirstOrDefault(x => x.to_chuc_id == congTyID && x.reference_id == idReferences && (x.amnd_state == "A" || x.amnd_state =="I"));
        }
        /// <summary>
        /// Marks every row with this reference_id, whatever its current state, as "I" with
        /// amnd_type "5" and the caller as officer, and saves each row through Update.
        /// </summary>
        public void InActive_ByReferenceId(string referenceID, string taikhoan)
        {
            foreach (var item in Query.Where(c => c.reference_id == referenceID))
            {
                item.amnd_officer = taikhoan;
                item.amnd_date = DateTime.Now;
                item.amnd_state = "I";
                item.amnd_type = "5";
                Update(item);
            }
        }
        /// <summary>
        /// Deletes every row with this reference_id, active or not.
        /// </summary>
        public void Delete_ByReferenceId(string referenceID)
        {
            foreach (var item in Query.Where(c => c.reference_id == referenceID))
            {
                Delete(item);
            }
        }
        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            return Query.Count(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A") > 0;
        }

        public int Count(string dotId, string toChucId)
        {
            return Query.Count(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == toChucId && x.amnd_state == "A");
        }

        /// <summary>
        /// listNLD holds reference_id values, and rows are limited to those whose reference_id is
        /// in the list, then paged like LayTheoDotKeKhai.
        /// </summary>
        public List<tkTK1TS> LayTheoListNLD(string dotId, string congTyID, List<string> listNLD, int pageIndex, int pageSize, out int total)
        {
            var q = Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A" && listNLD.Contains(x.reference_id));
            total = q.Count();
            if (total == 0)
                return new List<tkTK1TS>();
            return q.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }
    }
}
