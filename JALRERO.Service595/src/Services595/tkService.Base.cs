/*
 * Generic service built on BaseService for entities derived from tkBase, reading and deactivating
 * or deleting rows grouped by dot_ke_khai_id. Reads go through the LINQ Query property. Writes
 * create a throwaway T, ask the NHibernate session for that entity's persister to get its root
 * table name, and run raw SQL through ExcuteNonQuery with SQLParam values. T must have a public
 * parameterless constructor, or Activator.CreateInstance fails at run time.
 */
using LORSANIA.Data;
using NHibernate.Persister.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Services595
{
    public class tkServiceBase<T, Tid> : BaseService<T, Tid> where T : Core595.Domain.tkBase
    {
        public tkServiceBase()
        {
        }

        public tkServiceBase(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Dữ liệu của đợt kê khai (pageIndex 0: tất cả)
        /// </summary>
        public virtual List<T> GetDataByDotID(Guid dotId, int pageIndex = 0, int pageSize = 15, string maToKhai = "")
        {
            var query = Query.Where(item => item.dot_ke_khai_id == dotId);
            // pageIndex 0 returns every row. Otherwise the index is one-based: pageIndex 3 with
            // pageSize 15 skips 30 rows and takes rows 31 to 45.
            return pageIndex == 0 ? query.ToList() : query.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Thông tin chung của đợt kê khai
        /// </summary>
        public virtual T GetInfoByDotID(Guid dotId, int pageIndex = 0, int pageSize = 0)
        {
            // Returns the first matching row, or null when the dot has none. No ordering is
            // applied, so with several rows the database decides which one comes back.
            return Query.FirstOrDefault(item => item.dot_ke_khai_id == dotId);
        }

        public void InActive(string dotId, string toChucId,string taiKhoan)
        {
            var entity = Activator.CreateInstance<T>();
            // Only the table name comes from the persister and is formatted into the SQL text. All
            // values are passed as parameters.
            var tableName = ((ILockable)this.NHibernateSession.GetSessionImplementation()
                    .GetEntityPersister(null, entity)).RootTableName;
            string sql = "UPDATE [{0}] SET ACTIVE = 0 ";
            sql +=", NGUOI_CAP_NHAT_ID =@taiKhoan";
            sql += ",TRANG_THAI_XU_LY = @trangThaiXuLy";
            sql +=" WHERE DOT_KE_KHAI_ID = @dotId AND TO_CHUC_ID = @toChucId";
            sql = string.Format(sql, tableName);
            ExcuteNonQuery(sql, false, true,
                    new SQLParam("@ACTIVE", false),
                    new SQLParam("@taiKhoan", taiKhoan),
                    new SQLParam("@trangThaiXuLy", Enum.TrangThaiHoSo.GuiKhongThanhCong),
                    new SQLParam("@dotId", dotId),
                    new SQLParam("@toChucId", toChucId));
        }

        public void DeleteByDotID(Guid dotId, string toChucId)
        {
            var entity = Activator.CreateInstance<T>();
            var tableName = ((ILockable)this.NHibernateSession.GetSessionImplementation()
                    .GetEntityPersister(null, entity)).RootTableName;

            // Only clears ACTIVE, unlike InActive, which also records the account and the
            // processing status.
            string sql = "UPDATE [{0}] SET ACTIVE = 0 WHERE DOT_KE_KHAI_ID = @dotId AND TO_CHUC_ID = @toChucId";
            sql = string.Format(sql, tableName);
            ExcuteNonQuery(sql, false, true,
                    new SQLParam("@dotId", dotId),
                    new SQLParam("@toChucId", toChucId)
            );
        }

        /// <summary>
        /// Xóa một danh sách theo ID
        /// </summary>
        public bool DeleteByListID(List<Guid> dsId)
        {
            bool result = true;
            if (dsId == null || dsId.Count <= 0)
            {
                // result is never changed afterwards, so the method returns true on every path.
                return result;
            }

            var entity = Activator.CreateInstance<T>();
            var tableName = ((ILockable)this.NHibernateSession.GetSessionImplementation()
                   .GetEntityPersister(null, entity)).RootTableName;

            int n = 300;
            // With 650 ids, iloop is 2, so the loop sends ids 0 to 299 and 300 to 599. The
            // remainder check then sends the last 50 from index 600. With exactly 600 ids there is
            // no remainder call.
            int iloop = dsId.Count / n;
            string sql = "";
            // The id list is selected from @dsId as a table. DISTINCT makes duplicate ids within a
            // batch harmless.
            sql += "DELETE {0} WHERE Id IN (SELECT DISTINCT Id FROM @dsId)";
            sql = string.Format(sql, tableName);
            for (int i = 0; i < iloop; i++)
            {
                ExcuteNonQuery(sql, false, false, new SQLParam("@dsId", dsId.GetRange(i * n, n).ToArray<Guid>())
                    );
            }
            if (dsId.Count % n != 0)
            {
                ExcuteNonQuery(sql, false, false, new SQLParam("@dsId", dsId.GetRange(iloop * n, dsId.Count % n).ToArray<Guid>())
                    );
            }
            return result;
        }

        public virtual bool HasData(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId)
        {
            // True when the query yields at least one row with the given dot_ke_khai_id.
            return Query.Where(item => item.dot_ke_khai_id == dotId).Count() > 0;
        }
    }
}
