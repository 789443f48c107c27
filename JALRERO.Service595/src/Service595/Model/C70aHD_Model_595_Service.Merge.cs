/*
 * Answers questions about the C70aHD_595_Model entries held in ds: whether another row on the same
 * PhieuGhiNhan already fills the same LoaiDeNghi/LoaiCheDo/MaNhomHuong slot, what STT a new row
 * should get, and which stored rows belong to a ticket or to a group. Most lookups read LoaiDeNghi
 * and MaNhomHuong as comma-separated lists, so one row can match several codes at once. Rows with
 * STT 0 are left out of the numbering and out of most result sets. Every list-returning method
 * except C70aHD_LoadData_All wraps each match in a new C70aHD_595_Model built from it.
 * C70aHD_LoadData_All returns the stored entries themselves. Lookups that start from one anchor
 * row return null when that row is missing or not eligible, and an empty list when nothing else
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Interfaces595;
using JALRERO.ConstUpdate;
using NHibernate;
using JALRERO.Core595.Model;
using JALRERO.ConnectGateway;
using JALRERO.Utils;
using UltilsLog;
using SoapGateway595.FTP;
using System.Xml.Serialization;
using JALRERO.Core595.Domain;
using System.Web.Script.Serialization;
using VerifyFileXML;
using System.Security.Cryptography;
using XMLToJALRERO;
using JALRERO.Core595.Extensions;
using JALRERO.Core595.Domain.C70aHD;
using Ionic.Zip;
using JALRERO.Enum;
namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Returns false at once when StringUtil.IsNull holds for MaSoJALRERO, HoTen and NgayBatDau
        /// together, so a row with none of these filled is never reported as a clash.
        /// </summary>
        public bool HasData(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            if (StringUtil.IsNull(item.MaSoJALRERO) && StringUtil.IsNull(item.HoTen) && StringUtil.IsNull(item.NgayBatDau))
                return false;
            // Looks for a different row (a.ID != item.ID stops a row from clashing with its own
            // stored copy) on the same PhieuGhiNhan. Because && binds tighter than ||, the test
            // is: same LoaiDeNghi and LoaiCheDo; or a's LoaiDeNghi list contains item's with the
            // same LoaiCheDo; or a's MaNhomHuong list contains item's whatever the LoaiCheDo.
            // Example: a.LoaiDeNghi "1,2", item.LoaiDeNghi "2", both LoaiCheDo "1" gives true.
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().AsParallel().Any(a => a.PhieuGhiNhan != null && a.PhieuGhiNhan.ID == item.PhieuGhiNhan.ID && a.ID != item.ID && ((a.LoaiDeNghi == item.LoaiDeNghi && a.LoaiCheDo == item.LoaiCheDo) || a.LoaiDeNghi.Split(',').Contains(item.LoaiDeNghi) && a.LoaiCheDo == item.LoaiCheDo || a.MaNhomHuong.Split(',').Contains(item.MaNhomHuong)));
        }
        /// <summary>
        /// Tim kiem HD khi ky phieu ma hop dong da ky
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        /// 
        public bool HasData(JALRERO.Core595.Model.C70aHD_595_Model item, int loaiDN)
        {
            // True when another row with a different ID on the same PhieuGhiNhan has a ticket
            // whose LoaiPhieu, read through Convert.ToInt32, equals loaiDN. Unlike the overload
            // above, it ignores LoaiDeNghi, LoaiCheDo and MaNhomHuong and has no early exit for
            // empty rows.
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().AsParallel().Any(a => a.PhieuGhiNhan != null && a.PhieuGhiNhan.ID == item.PhieuGhiNhan.ID && a.ID != item.ID && Convert.ToInt32(a.PhieuGhiNhan.LoaiPhieu).Equals(loaiDN));

        }

        public bool CheckNoiDungHopLe(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            return true;
        }
        /// <summary>
        /// Sinh mã hop dong
        /// </summary>
        /// <param name="c70aHD_595_Model"></param>
        public void GenerateMaHD(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            // Each linked NNC/TTBA/TTMTH/XNDT reference is replaced by the stored entry with the
            // same ID. It becomes null when no such entry exists or its MaHoSo_HD is the empty
            // string; a null MaHoSo_HD still passes the != "" test.
            if (c70aHD_595_Model.NNC_NoiDung_595 != null)
                c70aHD_595_Model.NNC_NoiDung_595 = ds.OfType<JALRERO.Core595.Domain.NNC.NNC_NoiDung_595>().FirstOrDefault(a => a.ID == c70aHD_595_Model.NNC_NoiDung_595.ID && a.MaHoSo_HD != "");
            if (c70aHD_595_Model.TTBA_NoiDung_595 != null)
                c70aHD_595_Model.TTBA_NoiDung_595 = ds.OfType<JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595>().FirstOrDefault(a => a.ID == c70aHD_595_Model.TTBA_NoiDung_595.ID && a.MaHoSo_HD != "");
            if (c70aHD_595_Model.TTMTH_NoiDung_595 != null)
                c70aHD_595_Model.TTMTH_NoiDung_595 = ds.OfType<JALRERO.Core595.Domain.TTMTH.TTMTH_NoiDung_595>().FirstOrDefault(a => a.ID == c70aHD_595_Model.TTMTH_NoiDung_595.ID && a.MaHoSo_HD != "");
            if (c70aHD_595_Model.XNDT_NoiDung_595 != null)
                c70aHD_595_Model.XNDT_NoiDung_595 = ds.OfType<JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595>().FirstOrDefault(a => a.ID == c70aHD_595_Model.XNDT_NoiDung_595.ID && a.MaHoSo_HD != "");
            // Only a row left with none of the four references gets a number; otherwise STT and
            // STT_Str keep the values they had.
            if(c70aHD_595_Model.NNC_NoiDung_595 == null && c70aHD_595_Model.TTBA_NoiDung_595 == null && c70aHD_595_Model.TTMTH_NoiDung_595 == null && c70aHD_595_Model.XNDT_NoiDung_595 == null)
            {
                // Counts numbered rows (STT != 0) in the same group. A row belongs to the group if
                // it has the same LoaiDeNghi and LoaiCheDo, or its LoaiDeNghi list contains the
                // item's with the same LoaiCheDo. It also belongs if it has LoaiCheDo "1" and its
                // MaNhomHuong list contains the item's, or if the two MaNhomHuong comma lists
                // share any entry.
                int _STT = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Count(
                   a => a.STT != 0
                   && (a.LoaiDeNghi == c70aHD_595_Model.LoaiDeNghi && a.LoaiCheDo == c70aHD_595_Model.LoaiCheDo || a.LoaiDeNghi.Split(',').Contains(c70aHD_595_Model.LoaiDeNghi) && a.LoaiCheDo == c70aHD_595_Model.LoaiCheDo || a.LoaiCheDo == "1" && a.MaNhomHuong.Split(',').Contains(c70aHD_595_Model.MaNhomHuong) || a.MaNhomHuong.Split(',').ToList().Any(b => c70aHD_595_Model.MaNhomHuong.Split(',').ToList().Contains(b)))
                   );
                // The number follows the count: with 3 matching numbered rows, STT becomes 4 and
                // STT_Str "4".
                c70aHD_595_Model.STT = _STT + 1;
                c70aHD_595_Model.STT_Str = c70aHD_595_Model.STT + "";

            }
        }
        #region Cong phieu: 5
        /// <summary>
        /// Gen mang ban ghi de cong phieu
        /// </summary>
        /// <returns></returns>
        public IList<JALRERO.Core595.Model.C70aHD_595_Model> C70aHD_LoadData_All(Guid PhieuGhiNhanId, int loaiDN)
        {
            // A row of the ticket is kept if it is numbered (STT != 0) or if its
            // PhieuGhiNhan.LoaiPhieu, through Convert.ToInt32, equals loaiDN. The stored entries
            // are returned as they are, not rebuilt.
            var item = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.PhieuGhiNhan != null && a.PhieuGhiNhan.ID == PhieuGhiNhanId && (a.STT != 0 || Convert.ToInt32(a.PhieuGhiNhan.LoaiPhieu).Equals(loaiDN))).ToList();
            return item;
        }
        #endregion

        #region Cong phieu: 4
        /// <summary>
        /// Lay ra HD thai san dieu chinh hoac nhan ban dc chon
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> TSDC_HDTSGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            // Re-reads the chosen row by ID and checks its C70aHD_595 against item. Its LoaiDeNghi
            // list must contain "1" and its LoaiCheDo and MaNhomHuong must equal item's; otherwise
            // the result is null.
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi.Split(',').Contains("1") == false || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            // Picks the item._Num-th numbered row, counted from 1 and ordered by ID, among rows
            // with LoaiDeNghi exactly "1" and the same LoaiCheDo and MaNhomHuong. _Num 2 skips one
            // row and takes the second. _Num 0 or less skips nothing, because Skip treats a
            // negative count as zero, and takes the first. A _Num past the end yields an empty
            // list rather than null.
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "1" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        /// <summary>
        /// Lay ra HD om dau hoac nhan ban dc chon
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> ODDC_HDODGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Same check and pick as TSDC_HDTSGoc, with code "2".
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi.Split(',').Contains("2") == false || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "2" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        /// <summary>
        /// Lay ra HD dsuc phuc hoi suc khoe hoac nhan ban dc chon
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> DS_HDDSGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Same check and pick as TSDC_HDTSGoc, with code "3".
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi.Split(',').Contains("3") == false || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "3" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        /// <summary>
        /// Lay ra HD thai san kem om dau
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> TSKODDC_HDTSKODGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Here the stored LoaiDeNghi must equal "4" exactly, so a combined value such as "4,5"
            // returns null.
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi != "4" || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "4" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        /// <summary>
        /// Lay ra HD thai san kem dsuc
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> TSKDS_HDTSKDSGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Exact-match variant for code "5"; the pick below also needs LoaiDeNghi to be exactly
            // "5".
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi != "5" || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "5" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }

        /// <summary>
        /// Lay ra HD odau keme dsuc
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> ODKDS_HDODKDSGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Exact-match variant for code "6".
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi != "6" || c70aHD_595_Model.C70aHD_595.LoaiCheDo != item.LoaiCheDo || c70aHD_595_Model.C70aHD_595.MaNhomHuong != item.MaNhomHuong) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi == "6" && a.LoaiCheDo == c70aHD_595_Model.C70aHD_595.LoaiCheDo && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        /// <summary>
        /// Lay ra HD 3 odau que ba
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private IList<JALRERO.Core595.Model.C70aHD_595_Model> CBCoTheBangTS_HDCBPhieuTSGoc(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            var c70aHD_595_Model = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == item.ID);
            // Unlike the other pickers, LoaiCheDo is not checked, and item.MaNhomHuong only has to
            // be one entry of the stored comma list.
            if (c70aHD_595_Model == null || c70aHD_595_Model.C70aHD_595.LoaiDeNghi.Split(',').Contains("7") == false || c70aHD_595_Model.C70aHD_595.MaNhomHuong.Split(',').Contains(item.MaNhomHuong) == false) return null;
            // The pick then compares MaNhomHuong against the whole stored string. With
            // C70aHD_595.MaNhomHuong "A,B" and item "A", only rows whose MaNhomHuong is exactly
            // "A,B" are candidates, while LoaiDeNghi is tested as a list containing "7".
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiDeNghi.Split(',').Contains("7") && a.MaNhomHuong == c70aHD_595_Model.C70aHD_595.MaNhomHuong).OrderBy(a => a.ID).Skip(item._Num - 1).Take(1).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        #endregion
        
        #region Unit Test
        public IList<JALRERO.Core595.Model.C70aHD_595_Model> C70aHD_Merge(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            // Matching runs the other way from HasData: a row's single LoaiDeNghi must be one
            // entry of item's comma list. So item "1,2" picks rows holding "1" or "2" but not a
            // row holding "1,2". LoaiCheDo and MaNhomHuong must be equal.
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && a.LoaiCheDo == item.LoaiCheDo && System.Linq.Enumerable.Contains(item.LoaiDeNghi.Split(','), a.LoaiDeNghi) && a.MaNhomHuong == item.MaNhomHuong).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        public IList<JALRERO.Core595.Model.C70aHD_595_Model> C70aHD_DieuChinhNghiViec(JALRERO.Core595.Model.C70aHD_595_Model item)
        {
            // Compares an effective LoaiCheDo on both sides, falling back to
            // PhieuGhiNhan.ThaiSan.CheDoThaiSan when LoaiCheDo is null or empty. Example: a row
            // with LoaiCheDo "" and CheDoThaiSan "2" matches an item with LoaiCheDo "2".
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a => a.STT != 0 && (System.String.IsNullOrEmpty(a.LoaiCheDo) ? a.PhieuGhiNhan.ThaiSan.CheDoThaiSan : a.LoaiCheDo) == (System.String.IsNullOrEmpty(item.LoaiCheDo) ? item.PhieuGhiNhan.ThaiSan.CheDoThaiSan : item.LoaiCheDo)).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        public IList<JALRERO.Core595.Model.C70aHD_595_Model> C70aHD_DataForTest(Guid id, int vn)
        {
            // The anchor must have a PhieuGhiNhan, and the result is null when no such row has the
            // ID. Otherwise it lists every row on that ticket, the anchor included.
            var item = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.PhieuGhiNhan != null && a.ID == id);
            if (item == null) return null;
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(a =>
                 a.PhieuGhiNhan != null && a.PhieuGhiNhan.ID == item.PhieuGhiNhan.ID).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }

        public IList<JALRERO.Core595.Model.C70aHD_595_Model> C70aHD_DataForTest_DC(Guid id)
        {
          
            var item = ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().FirstOrDefault(a => a.ID == id);
            if (item == null) return null;
            Func<JALRERO.Core595.Model.C70aHD_595_Model, bool> where;
            // For LoaiCheDo "1", the sample is narrowed to numbered rows whose LoaiDeNghi list
            // lacks "1" and whose MaNhomHuong matches. Other kinds take any numbered row of the
            // same LoaiCheDo.
            if(item.LoaiCheDo == "1")
            {
                where = a => a.STT != 0 && a.LoaiDeNghi.Split(',').Contains("1") == false && a.MaNhomHuong == item.MaNhomHuong &&
               a.LoaiCheDo == item.LoaiCheDo;
            }
            else
            {
                where = a => a.STT != 0 && a.LoaiCheDo == item.LoaiCheDo;
            }    
            // Returns at most three rows, lowest IDs first. Because where is a Func, the filter
            // runs through Enumerable.Where over the enumerated entries.
            return ds.OfType<JALRERO.Core595.Model.C70aHD_595_Model>().Where(where).OrderBy(a => a.ID).Take(3).AsParallel().Select(a => new JALRERO.Core595.Model.C70aHD_595_Model(a)).ToList();
        }
        #endregion
    }
}
