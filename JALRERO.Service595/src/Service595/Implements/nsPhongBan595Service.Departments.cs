/*
 * Maintains each organisation's department tree, where the single root row has parent_id "0" and
 * the other rows point to their parent's ID. Root creation goes through a locked
 * check-then-insert, so calls running at the same time in one process cannot add two roots.
 * TaoPhongBanTheoTen resolves a department from its input as an ID, then as a name, and otherwise
 * creates it under the root, creating the root first if needed. LayDanhSachPhongBanCon returns
 * direct children only, and callers walk it repeatedly to collect a whole subtree.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements
{
    public partial class nsPhongBan595Service : BaseService<nsPhongBan595, string>, InsPhongBan595Service
    {
        public bool CheckExistRootElement(string toChucId)
        {
            // A root is any row of the organisation whose parent_id is "0".
            return Query.Any(x => x.to_chuc_id == toChucId && x.parent_id == "0");
        }

        /// <summary>
        /// The lock object is static, so it is shared by every instance of the service, but it only
        /// serialises callers within one process.
        /// </summary>
        private static readonly object khoiTaoLock = new object();

        /// <summary>Checks and inserts the root as one step: the welcome screen's worker and the personnel screens call it at once.</summary>
        public bool KhoiTaoPhongBanMacDinh(string toChucId, string amndOfficer, string rootName)
        {
            lock (khoiTaoLock)
                return TaoPhongBanGoc(toChucId, amndOfficer, rootName);
        }

        private bool TaoPhongBanGoc(string toChucId, string amndOfficer, string rootName)
        {
            if (CheckExistRootElement(toChucId))
                return true;
            // The same new Guid string is used as the ID, ma and phong_ban_id of the new row.
            string id = Guid.NewGuid().ToString();
            var item = new nsPhongBan595()
            {
                ID = id,
                ma = id,
                phong_ban_id = id,
                amnd_date = DateTime.Now,
                amnd_state = "ADD",
                amnd_officer = amndOfficer,
                amnd_type = "1",
                to_chuc_id = toChucId,
                ten = rootName,
                parent_id = "0"
            };
            var trans = BeginTran();
            try
            {
                CreateNew(item);
                CommitTran(trans);
                return true;
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back, the exception is logged, and false is
                // returned.
                RolbackTran(trans);
                LogFile.LogExceptionToFile(ex, LogFileType.TestSign, "");
                return false;
            }
        }

        public string TaoPhongBanTheoTen(string toChucId, string amndOfficer, string tenPhongBan)
        {
            var req = new
            {
                toChucId = toChucId,
                tenPhongBan = tenPhongBan.Trim(),
            };
            // A name that is empty after trimming creates nothing and returns an empty string.
            if (string.IsNullOrEmpty(req.tenPhongBan))
                return string.Empty;
            // lấy phòng ban theo mã
            var phongTheoMa = Query.FirstOrDefault(x => x.to_chuc_id == req.toChucId && x.ID == req.tenPhongBan);
            if (phongTheoMa != null)
                return phongTheoMa.ID;
            // lấy phòng ban theo tên
            var phongChucNang = Query.FirstOrDefault(x => x.to_chuc_id == req.toChucId && (x.ten.ToLower() == req.tenPhongBan.ToLower() && (x.parent_id != null && x.parent_id != string.Empty)));
            if (phongChucNang != null)
                return phongChucNang.ID;
            // lấy phòng ban gốc
            var phongGoc = Query.FirstOrDefault(x => x.to_chuc_id == req.toChucId && x.parent_id == "0");
            if (phongGoc == null)
            {
                // The root is re-read after creation so that the new department can be attached to
                // it.
                KhoiTaoPhongBanMacDinh(req.toChucId, amndOfficer, "Phòng lễ tân");
                phongGoc = Query.FirstOrDefault(x => x.to_chuc_id == req.toChucId && x.parent_id == "0");
            }
            string id = Guid.NewGuid().ToString();
            var item = new nsPhongBan595()
            {
                ID = id,
                ma = id,
                phong_ban_id = id,
                amnd_date = DateTime.Now,
                amnd_state = "ADD",
                amnd_officer = amndOfficer,
                amnd_type = "1",
                to_chuc_id = req.toChucId,
                ten = req.tenPhongBan,
                parent_id = phongGoc.ID
            };
            var trans = BeginTran();
            try
            {
                CreateNew(item);
                CommitTran(trans);
                return id;
            }
            catch (Exception ex)
            {
                RolbackTran(trans);
                LogFile.LogExceptionToFile(ex, LogFileType.TestSign, "");
                // An empty string signals a failed insert, just as it signals an empty name.
                return string.Empty;
            }
        }
        public List<nsPhongBan595> LayDanhSachPhongBan(string toChucId)
        {
            // Returns every department that has a parent id, which includes the root because its
            // parent_id is "0".
            return Query.Where(x => x.to_chuc_id == toChucId && x.parent_id != null && x.parent_id != string.Empty).ToList();
        }

        public bool DongBoPhongBan(string toChucId, string maTinh, string dmMaTinh)
        {
            // Only the organisation id is used here, and it ensures that a root exists, created
            // with an empty officer name.
            return KhoiTaoPhongBanMacDinh(toChucId, string.Empty, "PHÒNG BAN GỐC");
        }

        public List<nsPhongBan595> LayDanhSachPhongBanCon(string toChucId, string parent_id)
        {
            // Returns only the direct children of the given parent, not deeper descendants.
            return Query.Where(x => x.to_chuc_id == toChucId && x.parent_id == parent_id).ToList();
        }
    }
}
