/*
 * Keeps a per-organization department tree as nsPhongBan595 records. Each to_chuc_id has a root
 * record whose parent_id is null, and departments hang below it. Creating a department by name
 * first looks for an existing record with that ID, then for a non-root record with the same name
 * ignoring case, and only then inserts a child under the root, creating the root if it is missing.
 * Each insert runs in its own transaction, and failures are logged and reported through the return
 * value rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Interfaces;
using JALRERO.Service595.Database;
using JALRERO.Core;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Linq;
using Const = JALRERO.Enum.Const;
using DataConvert = JALRERO.Utils.DataConvert;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements
{
    public class nsPhongBan595Service : BaseService<nsPhongBan595, string>, InsPhongBan595Service
    {

        /// <summary>
        /// Only a null parent_id marks the root here, so a record with an empty-string parent_id
        /// does not count as the root.
        /// </summary>
        public bool CheckExistRootElement(string toChucId)
        {
            return this.Query.Any(x => x.to_chuc_id == toChucId && x.parent_id == null);
        }

        public bool KhoiTaoPhongBanMacDinh(string toChucId, string amndOfficer, string rootName)
        {
            // The one generated GUID fills ID, ma and phong_ban_id, so all three keys of the
            // record are equal.
            var ID = Guid.NewGuid().ToString();
            // Returns true both when the root already existed and when it was just created, so
            // callers cannot tell these two cases apart.
            if (this.CheckExistRootElement(toChucId))//--> đã khởi tạo
                return true;
            var parent = new nsPhongBan595
            {
                ID = ID,
                ma = ID,
                phong_ban_id = ID,
                amnd_date = DateTime.Now,
                amnd_state = Const.AMD_NUMOF_PROCE.DA_DU_LIEU_CHO_TIEP_NHAN,
                amnd_officer = amndOfficer,
                amnd_type = Const.AMD_NUMOF_TYPE.MOI,
                to_chuc_id = toChucId,
                ten = rootName,
                parent_id = null
            };
            var trans = this.BeginTran();
            try
            {
                this.CreateNew(parent);
                this.CommitTran(trans);
                return true;
            }
            catch (Exception e)
            {
                // The insert is rolled back and the exception is logged, and false tells the
                // caller it failed.
                this.RolbackTran(trans);
                LogFile.LogExceptionToFile(e);
                return false;
            }
        }

        public string TaoPhongBanTheoTen(string toChucId, string amndOfficer, string tenPhongBan)
        {
            if (string.IsNullOrWhiteSpace(tenPhongBan)) //-> ten phong ban null hoac khoang trang
            {
                return string.Empty;
            }
            tenPhongBan = tenPhongBan.Trim();
            // The trimmed input is first compared as an ID, so passing an existing department's ID
            // returns that ID unchanged.
            var phongBan = this.Query.FirstOrDefault(x => x.to_chuc_id == toChucId && x.ID == tenPhongBan);
            if (phongBan != null)
                return phongBan.ID;
            // Records with a null or empty parent_id are excluded, so passing the root's name does
            // not return the root. A new child with that name is created instead.
            phongBan = this.Query
                .FirstOrDefault(x => x.to_chuc_id == toChucId && x.ten.ToLower() == tenPhongBan.ToLower()
                && (x.parent_id != null && x.parent_id != string.Empty));
            if (phongBan != null)//đã tồn tại
                return phongBan.ID;
            var parent = this.Query.FirstOrDefault(x => x.to_chuc_id == toChucId && x.parent_id == null);
            if (parent == null)
            {
                // The boolean result is ignored, and the root is read again by the query below.
                this.KhoiTaoPhongBanMacDinh(toChucId, amndOfficer, "PHÒNG BAN GỐC");
                parent = this.Query.FirstOrDefault(x => x.to_chuc_id == toChucId && x.parent_id == null);
            }
            var ID = Guid.NewGuid().ToString();
            var obj = new nsPhongBan595
            {
                ID = ID,
                ma = ID,
                phong_ban_id = ID,
                amnd_date = DateTime.Now,
                amnd_state = Const.AMD_NUMOF_PROCE.DA_DU_LIEU_CHO_TIEP_NHAN,
                amnd_officer = amndOfficer,
                amnd_type = Const.AMD_NUMOF_TYPE.MOI,
                to_chuc_id = toChucId,
                ten = tenPhongBan,
                parent_id = parent.ID
            };
            var trans = this.BeginTran();
            try
            {
                this.CreateNew(obj);
                this.CommitTran(trans);
                // Callers get the new ID, or an empty string when the name is blank or the insert
                // fails.
                return ID;
            }
            catch (Exception e)
            {
                this.RolbackTran(trans);
                LogFile.LogExceptionToFile(e);
                return string.Empty;
            }
        }
        public List<nsPhongBan595> LayDanhSachPhongBan(string toChucId)
        {
            // Every non-root department of the organization is returned, at any depth.
            return this.Query.Where(x => x.to_chuc_id == toChucId && x.parent_id != null && x.parent_id != string.Empty).ToList();
        }
        public List<nsPhongBan595> LayDanhSachPhongBanCon(string toChucId, string parent_id)
        {
            // Only direct children of parent_id are returned, not deeper descendants.
            return this.Query.Where(x => x.to_chuc_id == toChucId && x.parent_id == parent_id).ToList();
        }
    }
}
