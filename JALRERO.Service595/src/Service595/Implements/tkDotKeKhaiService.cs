/*
 * Stores and looks up declaration batch rows (tkDotKeKhai) for one organization, keyed by process
 * code (ma_quy_trinh), month, year and name. A row with a null or empty dot_ke_khai_id is
 * top-level; a row whose dot_ke_khai_id holds another row's ID is a child of it. Active rows carry
 * amnd_state "0". Removal either marks a row amnd_state "1" or physically deletes child rows.
 * GetToChucID is the shared base filter that most lookups build on. The LayDotKeKhai overload that
 * takes a name uses TaoMoiDotKeKhai as a find-or-create fallback, and that method writes through
 * BeginTran, CommitTran and RolbackTran.
 */
using LORSANIA.Data;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Enum;
using System.Web.Script.Serialization;
using NHibernate;
using NHibernate.Linq;
using UltilsLog;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using JALRERO.Core595;

namespace JALRERO.Service595.Implements
{
    public class tkDotKeKhaiService : BaseService<JALRERO.Core595.Domain.tkDotKeKhai, string>, ItkDotKeKhaiService
    {
        public IQueryable<tkDotKeKhai> GetToChucID(string toChucID)
        {
            // Returns only active top-level rows of the organization. The result stays an
            // IQueryable, so later Where calls are combined into the same database query.
            return Query.Where(p => p.to_chuc_id == toChucID && (p.dot_ke_khai_id == null || p.dot_ke_khai_id == "") && p.amnd_state=="0");
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi)
        {
            var empl = GetToChucID(toChucID);
            // The match is on process, month and year only; the name ten is not compared, so any
            // active batch of that period counts.
            var list = empl.Where(p => p.to_chuc_id == toChucID && p.ma_quy_trinh == maQuyTrinh && p.thang == thang && p.nam == nam && (p.dot_ke_khai_id == null || p.dot_ke_khai_id == "")).ToList();
            if (list != null && list.ToList().Count > 0)
                return list.OrderByDescending(p => p.amnd_date).ToList();
            else {
                // If the period has no batch, one is created (or found by exact name), so the
                // result always holds at least one element.
                JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai = TaoMoiDotKeKhai( tenTK,  toChucID,  maQuyTrinh,  thang,  nam,  ten, isHanoi);
                return new List<JALRERO.Core595.Domain.tkDotKeKhai>() { tkDotKeKhai };
            }
                
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhaiCon(string dot_ke_khai_id, string toChucID, string maQuyTrinh, int thang, int nam)
        {
            // This does not reuse GetToChucID, because that filter would drop every row that has a
            // parent. Only active rows of the organization are kept here.
            var empl = Query.Where(p => p.to_chuc_id == toChucID && p.amnd_state == "0");
            var list = empl.Where(p => p.ma_quy_trinh == maQuyTrinh && p.thang == thang && p.nam == nam && p.dot_ke_khai_id == dot_ke_khai_id);
            // When the given parent has no children for that period, an empty list is returned
            // instead of null.
            if (list.Any())
                return list.OrderByDescending(p => p.amnd_date).ToList();
            else
                return new List<tkDotKeKhai>();
           
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam)
        {
            var empl = GetToChucID(toChucID);
            // Adds the hasdata flag, so only batches marked as holding data come back.
            return empl.Where(p => p.ma_quy_trinh == maQuyTrinh && p.thang == thang && p.nam == nam && p.hasdata).ToList();
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhai(string toChucID, string maQuyTrinh)
        {
            var empl = GetToChucID(toChucID);
            return empl.Where(p => p.ma_quy_trinh == maQuyTrinh).ToList();
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhai(string toChucID)
        {
            var empl = GetToChucID(toChucID);
            return empl.ToList();
        }
        public JALRERO.Core595.Domain.tkDotKeKhai LayDotKeKhaiBySoHoSo(string soHoSo)
        {
            var empl = base.Query;
            // Reads the unfiltered Query, so the lookup spans every organization and includes rows
            // already marked amnd_state "1". It returns null when no so_ho_so matches.
            return empl.Where(p => p.so_ho_so == soHoSo).FirstOrDefault();
        }
        public List<JALRERO.Core595.Domain.tkDotKeKhai> LayDotKeKhai(string toChucID, string[] quyTrinh)
        {
            var empl = GetToChucID(toChucID);
            // The LINQ provider turns the Contains call on the array into a set test inside the
            // query.
            return empl.Where(p => quyTrinh.Contains(p.ma_quy_trinh)).ToList();
        }
        public bool HasDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam, string ten, string ma)
        {
            var empls = GetToChucID(toChucID);
            // Existence is decided by the code ma together with process, month and year.
            return empls.Count(p => p.ma_quy_trinh == maQuyTrinh && p.thang == thang && p.nam == nam && p.ma == ma) > 0;
        }
        public JALRERO.Core595.Domain.tkDotKeKhai TaoMoiDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi = false)
        {
            var empls = GetToChucID(toChucID);
            // Looking up by exact name first makes repeated calls with the same arguments return
            // the stored row instead of inserting a duplicate.
            var list = empls.Where(p => p.to_chuc_id == toChucID && p.ma_quy_trinh == maQuyTrinh && p.thang == thang && p.nam == nam && p.ten == ten && (p.dot_ke_khai_id == null || p.dot_ke_khai_id == "")).ToList();
            if (list != null && list.Count > 0)
                return list.FirstOrDefault();
            else
            {
                object tran = BeginTran();
                try
                {
                    // The batch code ma comes from the name through StringUtil.UnsignString.
                    string maDot = StringUtil.UnsignString(ten, "");
                    tkDotKeKhai tkDotKeKhai = new tkDotKeKhai();
                    // ID and so_ho_so_ao each get their own fresh GUID, so the two values differ.
                    tkDotKeKhai.ID = Guid.NewGuid().ToString();
                    tkDotKeKhai.ma = maDot;
                    tkDotKeKhai.to_chuc_id = toChucID;
                    tkDotKeKhai.ma_quy_trinh = maQuyTrinh;
                    tkDotKeKhai.ten = ten;
                    tkDotKeKhai.thang = thang;
                    tkDotKeKhai.nam = nam;
                    tkDotKeKhai.amnd_date = DateTime.Now;
                    // State "0" makes the new row visible to GetToChucID. Because dot_ke_khai_id
                    // is not set, the row counts as top-level.
                    tkDotKeKhai.amnd_state = "0";
                    tkDotKeKhai.amnd_officer = tenTK;
                    tkDotKeKhai.amnd_type = "INS";
                    tkDotKeKhai.so_ho_so_ao = Guid.NewGuid().ToString();
                    tkDotKeKhai.trang_thai = "1";
                    CreateNew(tkDotKeKhai);
                    CommitTran(tran);
                    return tkDotKeKhai;
                }
                catch (Exception)
                {
                    // On any failure the transaction is rolled back and the exception is rethrown.
                    // The caller gets the error, not a partial row.
                    RolbackTran(tran);
                    throw;
                }
            }            
        }

        /// <summary>
        /// Soft-deletes a batch together with its direct children in one transaction. Failures are
        /// logged and reported as false rather than thrown.
        /// </summary>
        public bool XoaDotKeKhai(string idDotKeKhai)
        {
            object tran = BeginTran();
            try
            {
                var empls = base.Query;
                // ToList loads the matching rows before the loop, so the updates do not run
                // against an open query.
                foreach (var item in empls.Where(p => p.ID == idDotKeKhai || p.dot_ke_khai_id == idDotKeKhai).ToList())
                {
                    item.amnd_type = "DEL";
                    item.amnd_state = "1";
                    Update(item);
                }

                CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.SERVICE_EXCEPTION, "");
                return false;
            }
        }
        /// <summary>
        /// Physically deletes the parent's children in the organization, including rows already
        /// marked amnd_state "1". It neither begins nor commits a transaction, so committing is
        /// left to the caller.
        /// </summary>
        public void XoaDotKeKhaiCon(string dot_ke_khai_id, string toChucID, object tran)
        {
            var empls = base.Query;
            foreach (var item in empls.Where(p => p.dot_ke_khai_id == dot_ke_khai_id && p.to_chuc_id== toChucID).ToList())
            {
                Delete(item);
            }
        }
    }
}
