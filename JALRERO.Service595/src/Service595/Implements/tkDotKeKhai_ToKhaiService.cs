/*
 * Keeps per-declaration rows (tkDotKeKhai_ToKhai) that hang under tkDotKeKhai batches, with the
 * same organization, process, month, year and name lookups as the batch service. Its GetToChucID
 * filter keeps only active rows of the organization and does not exclude child rows, so methods
 * that need top-level rows add the parent test themselves. Rows are created in two ways: as
 * standalone top-level entries, or by copying a tkDotKeKhai batch with a ma_to_khai and linking
 * the copy to it through dot_ke_khai_id. Soft-delete by ID or parent ID uses one transaction,
 * while XoaDotKeKhaiCon deletes children inside a transaction the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using UltilsLog;
using System.Data;
using System.Data.SqlTypes;
using NHibernate;
using FX.Core;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;

namespace JALRERO.Service595.Implements
{
    public class tkDotKeKhai_ToKhaiService : BaseService<tkDotKeKhai_ToKhai, string>, ItkDotKeKhai_ToKhaiService
    {

        public IQueryable<tkDotKeKhai_ToKhai> GetToChucID(string toChucID)
        {
            // Unlike the batch service's filter, this does not test dot_ke_khai_id, so it returns
            // parent and child rows alike.
            return Query.Where(x => x.to_chuc_id == toChucID && x.amnd_state == "0");
        }

        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi)
        {
            // The parent test is written out here because GetToChucID lets children through. The
            // name is not compared.
            var getList = GetToChucID(toChucID).Where(x => x.to_chuc_id == toChucID && x.ma_quy_trinh == maQuyTrinh && x.thang == thang && x.nam == nam && (x.dot_ke_khai_id == null || x.dot_ke_khai_id == ""));
            if (getList != null && getList.ToList().Count > 0)
            {
                return getList.OrderByDescending(x => x.amnd_date).ToList();
            }
            else
            {
                // With no top-level row for the period, TaoMoiDotKeKhai finds one by name or
                // inserts it, so the list is never empty.
                var item = TaoMoiDotKeKhai(tenTK, toChucID, maQuyTrinh, thang, nam, ten, isHanoi);
                return new List<tkDotKeKhai_ToKhai>() { item };
            }
        }

        public List<tkDotKeKhai_ToKhai> LayDotKeKhaiCon(string dot_ke_khai_id, string toChucID, string maQuyTrinh, int thang, int nam)
        {
            // Returns the children of one parent for the period, newest amnd_date first, or an
            // empty list when there are none.
            var getList = GetToChucID(toChucID).Where(x => (x.ma_quy_trinh == maQuyTrinh && x.thang == thang && x.nam == nam && x.dot_ke_khai_id == dot_ke_khai_id));
            if (getList.Any())
            {
                return getList.OrderByDescending(x => x.amnd_date).ToList();
            }
            else
            {
                return new List<tkDotKeKhai_ToKhai>();
            }
        }
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam)
        {
            return GetToChucID(toChucID).Where(x => x.ma_quy_trinh == maQuyTrinh && x.thang == thang && x.nam == nam && x.hasdata == true).ToList();
        }
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh)
        {
            return GetToChucID(toChucID).Where(x => x.ma_quy_trinh == maQuyTrinh).ToList();
        }
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID)
        {
            // This includes child rows, because GetToChucID does not filter on dot_ke_khai_id.
            return GetToChucID(toChucID).ToList();
        }
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string[] quyTrinh)
        {
            return GetToChucID(toChucID).Where(x => quyTrinh.Contains(x.ma_quy_trinh)).ToList();
        }
        public bool HasDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam, string ten, string ma)
        {
            // Existence is decided by the code ma, process, month and year.
            return GetToChucID(toChucID).Count(x => (x.ma_quy_trinh == maQuyTrinh) && x.thang == thang && x.nam == nam && x.ma == ma) > 0;
        }

        public tkDotKeKhai_ToKhai TaoMoiDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi = false)
        {
            // An exact match on name and period returns the stored top-level row, so repeated
            // calls do not insert duplicates.
            var getList = GetToChucID(toChucID).Where(x => x.to_chuc_id == toChucID && x.ma_quy_trinh == maQuyTrinh && x.thang == thang && x.nam == nam && x.ten == ten && (x.dot_ke_khai_id == null || x.dot_ke_khai_id == ""));
            if (getList.Count() > 0)
            {
                return getList.FirstOrDefault();
            }
            var tran = BeginTran();
            try
            {
                tkDotKeKhai_ToKhai dotKeKhai = new tkDotKeKhai_ToKhai();
                dotKeKhai.ID = Guid.NewGuid().ToString();
                // ma is derived from ten through StringUtil.UnsignString, with the
                // special-character argument passed as an empty string.
                dotKeKhai.ma = StringUtil.UnsignString(ten, _SPECIAL_CHAR: "");
                dotKeKhai.to_chuc_id = toChucID;
                dotKeKhai.ma_quy_trinh = maQuyTrinh;
                dotKeKhai.ten = ten;
                dotKeKhai.thang = thang;
                dotKeKhai.nam = nam;
                dotKeKhai.amnd_date = DateTime.Now;
                dotKeKhai.amnd_state = "0";
                dotKeKhai.amnd_officer = tenTK;
                // This service writes its own literals into amnd_type and trang_thai, which differ
                // from the "INS" and "1" that tkDotKeKhaiService uses.
                dotKeKhai.amnd_type = "1";
                dotKeKhai.so_ho_so_ao = Guid.NewGuid().ToString();
                dotKeKhai.trang_thai = "Có thể nộp";
                CreateNew(dotKeKhai);
                CommitTran(tran);
                return dotKeKhai;
            }
            catch (Exception ex)
            {
                // The transaction is rolled back and the exception rethrown, so nothing is
                // returned on failure.
                RolbackTran(tran);
                throw;
            }

        }

        /// <summary>
        /// Passing a tkDotKeKhai ID here marks every row linked to that batch through
        /// dot_ke_khai_id as state "1". Errors are logged to the Database log type and reported as
        /// false.
        /// </summary>
        public bool XoaDotKeKhai(string idDotKeKhai)
        {
            var tran = BeginTran();
            try
            {
                foreach (var item in Query.Where(x => x.ID == idDotKeKhai || x.dot_ke_khai_id == idDotKeKhai).ToList())
                {
                    item.amnd_type = "Xóa đợt kê khai";
                    item.amnd_state = "1";
                    Update(item);
                }
                CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.Database, "");
                return false;
            }
        }

        /// <summary>
        /// Physically deletes the children without starting or committing a transaction, so the
        /// caller's transaction decides whether the deletes persist.
        /// </summary>
        public void XoaDotKeKhaiCon(string dot_ke_khai_id, string toChucID, object tran)
        {
            foreach (var item in Query.Where(x => x.dot_ke_khai_id == dot_ke_khai_id && x.to_chuc_id == toChucID).ToList())
            {
                Delete(item);
            }
        }

        /// <summary>
        /// Finds or creates the single row for one ma_to_khai under a given tkDotKeKhai batch. The
        /// match uses the batch's organization, process, month, year and ID.
        /// </summary>
        public tkDotKeKhai_ToKhai TaoMoiDotKeKhai(string ma_to_khai, tkDotKeKhai tkDotKeKhai)
        {
            var getList = GetToChucID(tkDotKeKhai.to_chuc_id).Where(x => x.ma_quy_trinh == tkDotKeKhai.ma_quy_trinh && x.thang == tkDotKeKhai.thang && x.nam == tkDotKeKhai.nam && x.dot_ke_khai_id == tkDotKeKhai.ID && x.ma_to_khai == ma_to_khai);
            if (getList.Count() > 0)
            {
                return getList.FirstOrDefault();
            }
            var tran = BeginTran();
            try
            {
                // The new row starts as a copy of the batch made by ConvertOneParent. The lines
                // that follow then override the fields that must differ from the batch.
                var tsDotKeKhai = ConvertProcess.ConvertOneParent<tkDotKeKhai, tkDotKeKhai_ToKhai>(tkDotKeKhai);
                tsDotKeKhai.ma_to_khai = ma_to_khai;
                // A fresh ID gives the row its own key, and dot_ke_khai_id links it back to the
                // batch ID, which is what the earlier lookup matches on.
                tsDotKeKhai.ID = Guid.NewGuid().ToString();
                tsDotKeKhai.dot_ke_khai_id = tkDotKeKhai.ID;
                CreateNew(tsDotKeKhai);
                CommitTran(tran);
                return tsDotKeKhai;
            }
            catch (Exception ex)
            {
                RolbackTran(tran);
                throw;
            }
        }

    }
}
