/*
 * Reads the attachment rows (tkDinhKem) of one declaration period and organization, and counts
 * only rows whose amnd_state is "A". Rows with an empty to_khai are treated as plain attachments,
 * and rows with to_khai set as attachments bound to a declaration form. HasDataBangKe also asks
 * the detail service, resolved through IoC, so it depends on both tables. Deletion uses a
 * parameterized SQL statement instead of the Query set.
 */
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Services.Implements
{
    public class tkDinhKemService : tkServiceBase<tkDinhKem, string>, ItkDinhKemService
    {
        #region contructors

        public tkDinhKemService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #endregion

        public List<tkDinhKem> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total)
        {
            // pageIndex is 1-based: pageIndex 2 with pageSize 10 skips 10 rows and returns rows 11
            // to 20. total counts all matches before paging, and a zero total returns early
            // without the ordered query.
            var q = this.Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A"
                && (x.to_khai == null || x.to_khai == ""));
            total = q.Count();
            if (total == 0) return new List<tkDinhKem>();
            // Newest amnd_date comes first, and ID breaks ties so rows with equal dates keep a
            // fixed order across pages.
            return q.OrderByDescending(e => e.amnd_date).ThenBy(e => e.ID).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public List<tkDinhKem> LayTheoDotKeKhai(string dotId, string congTyID)
        {
            // Unlike the paged overload, this one also drops rows whose duong_dan is null or
            // empty.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A"
                && (x.to_khai == null || x.to_khai == "")
                && (x.duong_dan != null && x.duong_dan != "")).ToList();
        }

        public List<tkDinhKem> LayToKhaiTheoDotKeKhai(string dotId, string congTyID)
        {
            // This is the inverse of the to_khai filter above: only rows bound to a declaration
            // form.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.to_chuc_id == congTyID && x.amnd_state == "A"
                && x.to_khai != null && x.to_khai != "").ToList();
        }

        public bool HasDataBangKe(string dotId, string maQuyTrinh, string toChucId)
        {
            var q = Query.Where(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A"
                && (x.to_khai == null || x.to_khai == ""));
            // This detail check runs even when q is empty, because it is evaluated before q.Any().
            var q2 = IoC.Resolve<ItkDinhKem_DetailService>().HasData(dotId, maQuyTrinh, toChucId);
            return q.Any() && q2;
        }

        public bool HasData(string dotId, string maQuyTrinh, string toChucId)
        {
            // This uses the same filters as the two-argument LayTheoDotKeKhai, narrowed further by
            // ma_quy_trinh.
            return Query.Where(x => x.dot_ke_khai_id == dotId && x.ma_quy_trinh == maQuyTrinh && x.to_chuc_id == toChucId && x.amnd_state == "A"
                && (x.to_khai == null || x.to_khai == "")
                && (x.duong_dan != null && x.duong_dan != "")).Count() > 0;
        }

        public bool HasDataToKhai(string dot_ke_khai_id, string ma_quy_trinh, string to_chuc_id, string ma_to_khai)
        {
            // The non-empty checks mean a null or empty ma_to_khai never matches a row.
            return Query.Where(x => x.dot_ke_khai_id == dot_ke_khai_id && x.ma_quy_trinh == ma_quy_trinh && x.to_chuc_id == to_chuc_id && x.amnd_state =="A"
                && (x.to_khai != null && x.to_khai != "") && x.to_khai == ma_to_khai).Any();
        }

        public void XoaTatCaDinhKemToKhai(string dot_ke_khai_id, string to_chuc_id, string ma_to_khai)
        {
            // The table name is the entity class name, so the table must carry that exact name.
            string tableName = typeof(tkDinhKem).Name;
            string query = "Delete from {0} ";
            // Unlike the queries, this filter ignores amnd_state, so it removes matching rows in
            // any state.
            query += "WHERE to_khai= :ma_to_khai AND to_chuc_id= :to_chuc_id AND dot_ke_khai_id = :dot_ke_khai_id ";
            query = string.Format(query, tableName);
            ExcuteNonQuery(query, false, true, new SQLParam("dot_ke_khai_id", dot_ke_khai_id), new SQLParam("to_chuc_id", to_chuc_id), new SQLParam("ma_to_khai", ma_to_khai));
        }
    }
}
