/*
 * Reads and creates tkDotKeKhai_ToKhai records for one to_chuc_id, using the Query, transaction
 * and persistence calls of BaseService. Every read except the two delete methods starts from
 * GetToChucID, so it only sees "ACTIVED" rows of that organisation. A record is a parent when
 * dot_ke_khai_id is null or empty, and a child when dot_ke_khai_id holds a parent's ID. The named
 * LayDotKeKhai falls back to the first TaoMoiDotKeKhai to create a parent, and the second
 * TaoMoiDotKeKhai builds a child from a tkDotKeKhai. Writes run between BeginTran and CommitTran,
 * with RolbackTran on failure.
 */
namespace JALRERO.Service595.Implements
{

    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using LORSANIA.Data;
    using JALRERO.Interfaces595;
    using JALRERO.Core595.Domain;


    public class tkDotKeKhai_ToKhaiService
        : BaseService<tkDotKeKhai_ToKhai, string>, ItkDotKeKhai_ToKhaiService
    {
        /// <summary>
        /// Returns a deferred query, so the Where clauses that callers add are combined with this
        /// filter before anything runs.
        /// </summary>
        public IQueryable<tkDotKeKhai_ToKhai> GetToChucID(string toChucID)
        {
            return Query.Where(t=>t.to_chuc_id == toChucID && t.amnd_state == "ACTIVED");
        }

        /// <summary>
        /// Returns the parents for the organisation, process, month and year, newest amnd_date
        /// first; ten plays no part in this search. If no parent matches, it creates one and
        /// returns a one-item list, so the result is empty only if creation throws.
        /// </summary>
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi)
        {
            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && t.ma_quy_trinh == maQuyTrinh
                && t.thang == thang
                && t.nam == nam
                && (t.dot_ke_khai_id == null || t.dot_ke_khai_id == "")
            );
            // When rows exist, the query runs twice: once for the count and once for the sorted
            // list.
            if (ls != null && ls.ToList().Count > 0)
            {
                return ls.OrderByDescending(x => x.amnd_date).ToList();
            }

            tkDotKeKhai_ToKhai its = TaoMoiDotKeKhai(tenTK, toChucID, maQuyTrinh, thang, nam, ten, isHanoi);
            return new List<tkDotKeKhai_ToKhai>() { its };
        }

        /// <summary>
        /// Children of one parent, newest first; the list is empty when the parent has none.
        /// </summary>
        public List<tkDotKeKhai_ToKhai> LayDotKeKhaiCon(string dot_ke_khai_id, string toChucID, string maQuyTrinh, int thang, int nam)
        {

            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && t.ma_quy_trinh == maQuyTrinh
                && t.thang == thang
                && t.nam == nam
                && t.dot_ke_khai_id == dot_ke_khai_id
            );

            if (ls.Any())
            {
                return ls.OrderByDescending(x => x.amnd_date).ToList();
            }

            return new List<tkDotKeKhai_ToKhai>();
        }

        /// <summary>
        /// Keeps only rows whose hasdata flag is set and applies no sort, so the order is whatever
        /// the store returns.
        /// </summary>
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam)
        {
            
            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && t.ma_quy_trinh == maQuyTrinh
                && t.thang == thang
                && t.nam == nam
                && t.hasdata
            );
            
            return ls.ToList();
        }

        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh)
        {

            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && t.ma_quy_trinh == maQuyTrinh
            );
            return ls.ToList();
        }


        /// <summary>
        /// An empty quyTrinh array matches no rows.
        /// </summary>
        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string[] quyTrinh)
        {

            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && quyTrinh.Contains(t.ma_quy_trinh)
            );
            return ls.ToList();
        }

        public List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID)
        {
            return GetToChucID(toChucID).ToList();
        }

        /// <summary>
        /// The match uses ma, not ten; TaoMoiDotKeKhai derives ma from ten.
        /// </summary>
        public bool HasDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam, string ten, string ma)
        {
			return GetToChucID(toChucID).Where(t => t.ma_quy_trinh == maQuyTrinh
				&& t.thang == thang
				&& t.nam == nam
				&& t.ma == ma 
			).Count() > 0;
		}

        /// <summary>
        /// Returns the first existing parent with the same organisation, process, month, year and
        /// ten. Only when none exists does it insert a new one inside its own transaction.
        /// </summary>
        public tkDotKeKhai_ToKhai TaoMoiDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi = false)
        {
            // hàm LayDotKeKhaiCha
            var ls = GetToChucID(toChucID).Where(t => t.to_chuc_id == toChucID
                && t.ma_quy_trinh == maQuyTrinh
                && t.thang == thang
                && t.nam == nam
                && t.ten == ten
                && (t.dot_ke_khai_id == null || t.dot_ke_khai_id == "")
            );
            if (ls.Count() > 0) return ls.FirstOrDefault();

            object tr = this.BeginTran();
            try
            {
                tkDotKeKhai_ToKhai item = new tkDotKeKhai_ToKhai();
                item.ID = Guid.NewGuid().ToString();
                item.ma = ten.UnsignString("");
                item.to_chuc_id = toChucID;
                item.ma_quy_trinh = maQuyTrinh;
                item.ten = ten;
                item.thang = thang;
                item.nam = nam;
                item.amnd_date = DateTime.Now;
                item.amnd_state = "ACTIVED";
                item.amnd_officer = tenTK;
                item.amnd_type = "NEW";
                // so_ho_so_ao gets its own GUID, separate from ID.
                item.so_ho_so_ao = Guid.NewGuid().ToString();
                item.trang_thai = "ACTIVED";
                this.CreateNew(item);
                this.CommitTran(tr);
                return item;
            }
            catch (Exception)
            {
                this.RolbackTran(tr);
                // Rethrows after the rollback, so callers still receive the original exception.
                throw;
            }
        }

        /// <summary>
        /// Soft delete: the record and every child pointing at it are set to "DELETED" and updated
        /// in one transaction. Organisation and current state are not checked. On any error the
        /// transaction is rolled back, the error is logged and the method returns false instead of
        /// throwing.
        /// </summary>
        public bool XoaDotKeKhai(string idDotKeKhai)
        {
            object tr = this.BeginTran();
            try
            {
                foreach (var item in Query.Where(t => t.ID == idDotKeKhai ||  t.dot_ke_khai_id == idDotKeKhai).ToList())
                {
                    item.amnd_state = "DELETED";
                    item.amnd_type = "UNREADABLE_STRING";
                    this.Update(item);
                }
                this.CommitTran(tr);
                return true;
            }
            catch (Exception ex)
            {
                this.RolbackTran(tr);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Unlike XoaDotKeKhai, this removes rows with Delete instead of changing their state, and
        /// only children of the given parent within toChucID.
        /// </summary>
        public void XoaDotKeKhaiCon(string dot_ke_khai_id,string toChucID, object tran)
        {
            foreach (var item in Query.Where(t => t.dot_ke_khai_id == dot_ke_khai_id && t.to_chuc_id == toChucID).ToList())
            {
                this.Delete(item);
            }
        }

        /// <summary>
        /// Returns an existing active child with the same ma_to_khai, process, month, year and
        /// parent ID. Otherwise it builds a new child from the parent's fields through
        /// ConvertOneParent and inserts it.
        /// </summary>
        public tkDotKeKhai_ToKhai TaoMoiDotKeKhai(string ma_to_khai, tkDotKeKhai tkDotKeKhai)
        {
            var ls = GetToChucID(tkDotKeKhai.to_chuc_id).Where(t => t.ma_to_khai == ma_to_khai
                && t.ma_quy_trinh == tkDotKeKhai.ma_quy_trinh
                && t.thang == tkDotKeKhai.thang
                && t.nam == tkDotKeKhai.nam
                && t.dot_ke_khai_id == tkDotKeKhai.ID 
            );

            if (ls.Count() > 0) return ls.FirstOrDefault();

            object tr = this.BeginTran();
            try
            {
                tkDotKeKhai_ToKhai item = ConvertProcess.ConvertOneParent<tkDotKeKhai, tkDotKeKhai_ToKhai>(tkDotKeKhai);

                // A fresh ID keeps the child distinct from the parent, whose ID goes into
                // dot_ke_khai_id.
                item.ID = Guid.NewGuid().ToString();
                item.dot_ke_khai_id = tkDotKeKhai.ID;
                item.ma_to_khai = ma_to_khai;
                this.CreateNew(item);
                this.CommitTran(tr);
                return item;
            }
            catch (Exception)
            {
                this.RolbackTran(tr);
                throw;
            }
        }
    }
}
