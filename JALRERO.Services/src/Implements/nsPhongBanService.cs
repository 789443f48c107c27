/*
 * Reads and maintains departments that belong to one organization, where active records have
 * amnd_state "A" and the parent department is held in phong_ban_id. Edits and deactivation first
 * update matching staff rows in the nsNhanSu table with raw parameterized SQL, then save the
 * department itself through Update. BuildFlattenTree loads the organization's list once and walks
 * it in memory, while GetTatCaPhongBanOCapCon queries the database again for each level it
 * descends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using FX.Core;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    public class nsPhongBanService : BaseService<nsPhongBan, string>, InsPhongBanService
    {
        public nsPhongBanService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// LayDanhSach
        /// </summary>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public List<nsPhongBan> LayDanhSach(string toChucId)
        {
            // Only active departments of the given organization are returned, sorted by isSystem
            // and then by name.
            return Query.Where(x => x.amnd_state == "A" && x.to_chuc_id == toChucId).OrderBy(x => x.isSystem).ThenBy(x => x.ten).ToList();
        }

        /// <summary>
        /// Lấy theo mã
        /// </summary>
        /// <returns></returns>
        public nsPhongBan LayTheoID(string id, string toChucId)
        {
            // Returns null when the ID is inactive or belongs to another organization, so CapNhat
            // and InActive then change nothing.
            return Query.Where(x => x.ID == id && x.amnd_state == "A" && x.to_chuc_id == toChucId).FirstOrDefault();
        }

        /// <summary>
        /// CapNhat
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ma"></param>
        /// <param name="ten"></param>
        /// <param name="phongBanId"></param>
        /// <param name="taiKhoan"></param>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public nsPhongBan CapNhat(string id, string ma, string ten, string phongBanId, string taiKhoan, string toChucId)
        {
            var phongban = LayTheoID(id, toChucId);
            if (phongban != null)
            {
                // Staff rows refer to the department by its code, so they are moved from the old
                // code to the new one. This must run before the code is overwritten below, because
                // it reads the old value from phongban.ma.
                if (phongban.ma != ma)
                {
                    string TableName = typeof(nsNhanSu).Name;
                    string strSql = "UPDATE {0} ";
                    strSql += "SET amnd_officer= :amnd_officer, amnd_type=:amnd_type, ma_phong_ban= :ma_phong_ban_moi ";
                    strSql += "WHERE ma_phong_ban= :ma_phong_ban AND to_chuc_id= :to_chuc_id ";
                    // The table name comes from the nsNhanSu type and fills {0}, while every value
                    // is passed as a named parameter.
                    strSql = String.Format(strSql, TableName);

                    this.ExcuteNonQuery(strSql, false, true, new SQLParam("amnd_officer", taiKhoan), new SQLParam("amnd_type", "3"), new SQLParam("ma_phong_ban", phongban.ma), new SQLParam("ma_phong_ban_moi", ma), new SQLParam("to_chuc_id", toChucId));
                }

                phongban.amnd_officer = taiKhoan;
                phongban.amnd_date = DateTime.Now;
                phongban.amnd_type = "3"; //Sửa
                phongban.ma = ma;
                phongban.ten = ten;
                phongban.phong_ban_id = phongBanId;
                // Returns the result of Update, or null from the else branch when no active
                // department matched.
                return Update(phongban);
            }
            else
                return null;
        }

        /// <summary>
        /// InActive
        /// </summary>
        /// <param name="id"></param>
        /// <param name="maPhongBan"></param>
        /// <param name="toChucId"></param>
        /// <param name="taiKhoan"></param>
        public void InActive(string id, string maPhongBan, string toChucId, string taiKhoan)
        {
            var donVi = LayTheoID(id, toChucId);
            if (donVi != null)
            {
                string TableName = typeof(nsNhanSu).Name;
                string strSql = "UPDATE {0} ";
                strSql += "SET amnd_state=:amnd_state, amnd_officer= :amnd_officer, amnd_type=:amnd_type ";
                strSql += "WHERE ma_phong_ban= :ma_phong_ban AND to_chuc_id= :to_chuc_id ";
                strSql = String.Format(strSql, TableName);
                // Staff rows are matched by the maPhongBan argument and the organization, not by
                // the loaded department's own code, and are set to state "I" with type "5".
                this.ExcuteNonQuery(strSql, false, true, new SQLParam("amnd_state", "I"), new SQLParam("amnd_officer", taiKhoan), new SQLParam("amnd_type", "5"), new SQLParam("ma_phong_ban", maPhongBan), new SQLParam("to_chuc_id", toChucId));

                // The department is marked inactive only after its staff rows; an unknown or
                // inactive ID leaves everything untouched.
                donVi.amnd_officer = taiKhoan;
                donVi.amnd_date = DateTime.Now;
                donVi.amnd_state = "I"; //Không hoạt động
                donVi.amnd_type = "5"; //Xóa
                Update(donVi);
            }
        }

        /// <summary>
        /// BuildFlattenTree
        /// </summary>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public List<nsPhongBan> BuildFlattenTree(string toChucId)
        {
            var allItems = LayDanhSach(toChucId);
            var itemsFlattened = new List<nsPhongBan>();
            // Roots are active departments whose parent is null or empty. Each root is added as
            // loaded and is followed directly by its descendants, depth first.
            foreach (var root in allItems.Where(a => String.IsNullOrEmpty(a.phong_ban_id)).OrderBy(x => x.isSystem).ThenBy(x => x.ten).ToList())
            {
                itemsFlattened.Add(root);
                BuildTree(root.ID, allItems, ref itemsFlattened);
            }
            return itemsFlattened;
        }

        private void BuildTree(string idParent, List<nsPhongBan> items, ref List<nsPhongBan> flattenTree)
        {
            // Searches the already loaded list, so no further queries are made, and each match is
            // immediately followed by its own subtree.
            foreach (var item in items.Where(e => e.phong_ban_id == idParent && e.amnd_state == "A").OrderByDescending(e => e.amnd_date).OrderBy(x => x.isSystem).ThenBy(x => x.ten).ToList())
            {
                var child = ObjectUtil.CloneObject(item);
                var tabstring = "";
                for (int i = 0; i < child.tree_level; i++)
                {
                    tabstring += "-- ";
                }
                // The prefix repeats "-- " once per tree_level, so a level-2 item named Sales
                // becomes "-- --  Sales". Renaming is done on the object returned by
                // ObjectUtil.CloneObject.
                child.ten = tabstring + " " + child.ten;
                flattenTree.Add(child);
                BuildTree(child.ID, items, ref flattenTree);
            }
        }

        /// <summary>
        /// Returns only the direct active children of one department in a single query.
        /// </summary>
        public List<nsPhongBan> GetTreePhongBan(string id, string toChucId)
        {
            return (from e in Query
                       where e.phong_ban_id == id && e.amnd_state == "A"
                       && e.to_chuc_id == toChucId
                       select e).OrderByDescending(e => e.amnd_date).OrderBy(x => x.isSystem).ThenBy(x => x.ten).ToList();
        }

        /// <summary>
        /// Collects all active descendants into the caller's list, with one query per visited
        /// department. An ID already in the list is skipped and not descended again. With parents
        /// A→B→A and a start at A, B and A are each added once before the walk stops.
        /// </summary>
        public void GetTatCaPhongBanOCapCon(string id, string toChucId, List<nsPhongBan> lstPhongBanCon)
        {
            var tmp = (from e in Query
                       where e.phong_ban_id == id && e.amnd_state == "A"
                       && e.to_chuc_id == toChucId
                       select e).OrderByDescending(e => e.amnd_date).OrderBy(x => x.isSystem).ThenBy(x => x.ten).ToList();
            foreach (var item in tmp)
            {
                if (lstPhongBanCon.Count(p => p.ID == item.ID) == 0)
                {
                    lstPhongBanCon.Add(item);
                    GetTatCaPhongBanOCapCon(item.ID, toChucId, lstPhongBanCon);
                }
            }
        }
    }
}
