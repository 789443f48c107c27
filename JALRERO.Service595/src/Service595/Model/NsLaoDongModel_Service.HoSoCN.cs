/*
 * Imports worker records for one organisation from a gateway and turns province, district and
 * commune codes into a readable address. Both import methods fetch a Base64 payload, decode it,
 * map each record onto an NsLaoDongModel and copy that into an nsLaoDong entity. The entity is
 * inserted, or it updates the existing row with the same insurance code under id_don_vi. That
 * worker's payment-process rows are then replaced by one new row built from the entity. Writes run
 * in dsInsLaoDongService transactions committed every 100 records, so a failure rolls back only
 * the current batch and the exception is rethrown.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using SQL_DAL.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        #region "Convert địa chỉ"
        /// <summary>
        /// Returns how many address levels were resolved: 0 when the province is unknown, 1 for
        /// province only, 2 for province and district, 3 when the commune is also found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvertDiaChi_byTinhHuyenXa_Ten(out string diachi, string maTinh, string maHuyen, string maXa)
        {
            // The names start empty so that any level left unresolved drops out when
            // ChuanHoaDiaChi removes empty parts.
            string xa = "";
            string huyen = "";
            string tinh = "";
            int result = 0;
            dmTinh _Tinh = null;
            dmHuyen _Huyen = null;
            dmXa _Xa = null;

            // Each lookup runs only when the level above was found, because the district and
            // commune lookups are keyed by their parent codes. A missing district therefore leaves
            // the commune empty even when maXa is valid.
            _Tinh = dmTinhService.GetByMa(maTinh);
            if (_Tinh != null)
            {
                tinh = _Tinh.ten;
                result = 1;
                _Huyen = dmHuyenService.LayTheoMa(maTinh, maHuyen);
                if (_Huyen != null)
                {
                    huyen = _Huyen.ten;
                    result = 2;
                    _Xa = dmXaService.LayTheoMa(maTinh, maHuyen, maXa);
                    if (_Xa != null)
                    {
                        xa = _Xa.ten;
                        result = 3;
                    }
                }
            }
            // Example: the province is found but the district is not, giving ", , " plus the
            // province name. ChuanHoaDiaChi reduces that to the province name alone, and the
            // method returns 1.
            diachi = string.Concat(xa, ", ", huyen, ", ", tinh);
            diachi = diachi.ChuanHoaDiaChi();
            return result;
        }
        #endregion "Convert địa chỉ"
        /// <summary>
        /// Imports records whose payload deserialises to HosoCnExcel objects and returns the mapped
        /// models in source order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<NsLaoDongModel> GetHoSoCN(string user, string passwordMD5, string id_don_vi, string ma_tinh_thanh)
        {
            List<NsLaoDongModel> Model_Data = new List<NsLaoDongModel>();
            // The transaction is opened before the gateway call, so a failure while fetching or
            // decoding also goes through the rollback path.
            object ItemGlobalObject = dsInsLaoDongService.BeginTran();
            try
            {
                var data_json = JALRERO.Utils.ConnectGateway.GetStringJson_LaoDong(user, passwordMD5, id_don_vi);
                var data_extra = System.StringUtil.Base64Decode(data_json);
                // A null or empty list skips the loop. The empty transaction is then committed and
                // an empty list is returned.
                List<DataObject.HosoCnExcel> data = data_extra.GetFromString<DataObject.HosoCnExcel>();

                int count = 0;
                if (data != null && data.Count > 0)
                {
                    foreach (var item in data)
                    {
                        NsLaoDongModel model = new NsLaoDongModel();
                        model.MasoJALRERO = item.so_jalrero;
                        // A null ho_ten throws here, which rolls back the current batch.
                        model.HoTen = item.ho_ten.Trim();
                        // Isfemale returns true only for a recognised female value, so empty or
                        // unrecognised input maps to 1.
                        model.GioiTinh = Isfemale(item.gioi_tinh) ? 0 : 1;
                        model.DanToc = item.ma_dan_toc;
                        model.QuocTich = item.ma_quoc_tich;
                        model.ChucVu = item.ma_chuc_vu;
                        model.CMND = item.cmnd_so;
                        model.Ten_ChaMe_Giamho = item.cha_me;
                        // Only the separators change and the part order is kept: "05/09/1990"
                        // becomes "05-09-1990".
                        model.NgaySinh = !string.IsNullOrEmpty(item.ngay_sinh) ? item.ngay_sinh.Replace("/", "-") : "";
                        string hu, xa;
                        string mvc = "";

                        // The residence address text is resolved into province, district and
                        // commune codes for the _NN fields.
                        SearchMa.ConvertDiaChi_byTinhHuyenXa(item.dia_chi, out mvc, out hu, out xa, "");
                        model.Matinh_NN = mvc;
                        model.Mahuyen_NN = hu;
                        model.Maxa_NN = xa;
                        string hu_n;
                        string xa_n;
                        string mvc_n = "";

                        // The birth-registration place goes through the same resolver and fills
                        // the _KS fields.
                        SearchMa.ConvertDiaChi_byTinhHuyenXa(item.noi_khai, out mvc_n, out hu_n, out xa_n, "");
                        model.Matinh_KS = mvc_n;
                        model.Mahuyen_KS = hu_n;
                        model.Maxa_KS = xa_n;
                        // When the record has no hospital province, the ma_tinh_thanh argument is
                        // used instead. The hospital code is copied either way.
                        if (string.IsNullOrEmpty(item.ma_tinh_bv))
                        {
                            model.MaTinhBenhVien = ma_tinh_thanh;
                            model.MaBenhVien = item.ma_bv;
                        }
                        else
                        {
                            model.MaTinhBenhVien = item.ma_tinh_bv;
                            model.MaBenhVien = item.ma_bv;
                        }

                        // tu_thang is read as yyyyMM and turned into the first day of that month:
                        // "202403" gives "01-03-2024". Any other length leaves TuThang unset, and
                        // six non-digit characters make int.Parse throw.
                        if (item.tu_thang.IsNotNull() && item.tu_thang.Length == 6)
                        {
                            model.TuThang = new DateTime(int.Parse(item.tu_thang.Substring(0, 4)), int.Parse(item.tu_thang.Substring(4, 2)), 1).ToString("dd-MM-yyyy");
                        }
                        if (item.den_thang.IsNotNull() && item.den_thang.Length == 6)
                        {
                            model.DenThang = new DateTime(int.Parse(item.den_thang.Substring(0, 4)), int.Parse(item.den_thang.Substring(4, 2)), 1).ToString("dd-MM-yyyy");
                        }
                        // A wage is taken only when exactly one of the two values is positive. For
                        // example, 5,000,000 and 0 gives 5,000,000, while 0 and 2.34 gives 2.34.
                        // If both are positive, or neither is, TienLuong keeps the model's
                        // default.
                        float tien_luong = item.tien_luong;
                        float he_so_luong = item.he_so_luong;
                        if (tien_luong > 0 && he_so_luong <= 0)
                        {
                            model.TienLuong = tien_luong;
                        }
                        else if (tien_luong <= 0 && he_so_luong > 0)
                        {
                            model.TienLuong = he_so_luong;
                        }
                        // MucTien prefers muc_luong_dong_drarolor and falls back to muc_luong_y_te
                        // only while it is still 0. The int casts drop fractions, so 1490000.7
                        // becomes 1490000.
                        if (item.muc_luong_dong_drarolor > 0)
                        {
                            model.MucTien = (int)item.muc_luong_dong_drarolor;
                        }
                        if (model.MucTien == 0 && item.muc_luong_y_te > 0)
                        {
                            model.MucTien = (int)item.muc_luong_y_te;
                        }
                        if (item.muc_luong_bo_sung > 0)
                        {
                            model.PhuCapBosung = (int)item.muc_luong_bo_sung;
                        }
                        // Unlike PhuCapBosung, PhuCapLuong is assigned even when the source value
                        // is zero or negative.
                        model.PhuCapLuong = (int)item.muc_luong_phu_cap;
                        model.PhuCapCV = item.pc1;
                        model.PhuCapTNVK_ = item.pc2;
                        model.PhuCapTNNghe_ = item.pc3;

                        // ChuyenDoiDonVi runs before the copy, so whatever it changes on the model
                        // is carried into the entity.
                        model.ChuyenDoiDonVi();
                        nsLaoDong item_lao_dong = new nsLaoDong();
                        nsQuaTrinhDong595 item_qt = new nsQuaTrinhDong595();
                        // An empty exclusion array is passed. ToChucID is then set to id_don_vi
                        // whatever the conversion produced.
                        ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(model, item_lao_dong, new string[0]);
                        item_lao_dong.ToChucID = id_don_vi;
                        // Without an insurance code no lookup is made, so every import of such a
                        // record inserts a new row.
                        nsLaoDong ITEM_UPDATE = string.IsNullOrEmpty(item_lao_dong.MasoJALRERO) ? null : dsInsLaoDongService.GetItem_ByMaSoJALRERO(item_lao_dong.MasoJALRERO, id_don_vi);
                        if (ITEM_UPDATE == null)
                        {
                            item_lao_dong.ID = Guid.NewGuid();
                            dsInsLaoDongService.CreateNew(item_lao_dong);
                        }
                        else
                        {
                            // Reusing the existing ID makes Update target the stored row. Deleting
                            // its payment rows means the worker is left with only the row created
                            // below.
                            item_lao_dong.ID = ITEM_UPDATE.ID;
                            dsInsLaoDongService.Update(item_lao_dong);
                            dsInsQuaTrinhDong595Service.Delete_ByNhanSuID(ITEM_UPDATE.ID);
                        }
                        // The payment row copies wage and period fields from the entity, so it
                        // reflects ChuyenDoiDonVi and the conversion. NgayBatDau is the import
                        // time.
                        item_qt.ID = Guid.NewGuid();
                        item_qt.NgayBatDau = DateTime.Now;
                        item_qt.NhanSuID = item_lao_dong.ID;
                        item_qt.TienLuong = item_lao_dong.TienLuong;
                        item_qt.PhuCapCV = item_lao_dong.PhuCapCV;
                        item_qt.PhuCapTNVK = item_lao_dong.PhuCapTNVK;
                        item_qt.PhuCapTNNghe = item_lao_dong.PhuCapTNNghe;
                        item_qt.PhuCapLuong = item_lao_dong.PhuCapLuong;
                        item_qt.PhuCapBosung = item_lao_dong.PhuCapBosung;
                        item_qt.PA = item_lao_dong.PA;
                        item_qt.TuThang = item_lao_dong.TuThang;
                        item_qt.DenThang = item_lao_dong.DenThang;
                        dsInsQuaTrinhDong595Service.CreateNew(item_qt);
                        count++;
                        // Example with 250 records: commits happen after records 100 and 200, and
                        // the final commit covers the rest. With exactly 100 records, count is not
                        // less than data.Count, so only the final commit runs. Batches already
                        // committed stay in place if a later record fails.
                        if (count % 100 == 0 && count < data.Count)
                        {
                            dsInsLaoDongService.CommitTran(ItemGlobalObject);
                            ItemGlobalObject = dsInsLaoDongService.BeginTran();
                        }

                        // The returned model does not hold the generated ID, which is set only on
                        // the entity.
                        Model_Data.Add(model);
                    }
                }
                dsInsLaoDongService.CommitTran(ItemGlobalObject);
            }
            catch (Exception ex)
            {
                // Only the open transaction is rolled back. The exception is logged and rethrown
                // with its original stack.
                dsInsLaoDongService.RolbackTran(ItemGlobalObject);
                ex.LogExceptionToFile();
                throw;
            }
            return Model_Data;
        }
        /// <summary>
        /// Imports text records for the unit ma_don_vi. Records are separated by "@" and fields by
        /// "#", and every row is stored under id_don_vi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<NsLaoDongModel> GetHoSoCN_HN(string user, string passwordMD5, string id_don_vi, string ma_don_vi)
        {
            string split = "@";
            string split2 = "#";
            List<NsLaoDongModel> Model_Data = new List<NsLaoDongModel>();
            object ItemGlobalObject = dsInsLaoDongService.BeginTran();
            try
            {
                var data_json = JALRERO.Utils.ConnectGateway.GetStringJson_LaoDong_HN(user, passwordMD5, ma_don_vi);
                var data_extra = System.StringUtil.Base64Decode(data_json);

                int count = 0;
                // Text lacking either separator is not parsed. The empty transaction is committed
                // and an empty list is returned.
                if (data_extra.Contains(split2) && data_extra.Contains(split))
                {
                    string[] lines = data_extra.Split(char.Parse(split));

                    foreach (var line in lines)
                    {
                        // Segments without "#" are skipped, for example an empty one after a
                        // trailing "@". They still count in lines.Count() for the batch check
                        // below.
                        if (line.Contains(split2))
                        {
                            string[] item_detail = line.Split(char.Parse(split2));
                            hosocn row = new hosocn();
                            // Fields are positional and a row needs at least 59 of them, indexes 0
                            // to 58. A shorter row throws IndexOutOfRangeException and rolls back
                            // the current batch.
                            row.ma_don_vi = item_detail[0];
                            row.ma_tinh = item_detail[1];
                            row.ma_huyen = item_detail[2];
                            row.so_dinh_danh = item_detail[3];
                            row.ho_ten = item_detail[4];
                            row.ngay_sinh = item_detail[5];
                            row.gioi_tinh = item_detail[6];
                            row.ma_dan_toc = item_detail[7];
                            row.chuc_vu = item_detail[8];
                            row.ma_xa_gks = item_detail[9];
                            row.ma_huyen_gks = item_detail[10];
                            row.ma_tinh_gks = item_detail[11];
                            row.cha_me = item_detail[12];
                            row.than_nhan = item_detail[13];
                            row.so_cmtnd = item_detail[14];
                            row.ngay_cap_cmtnd = item_detail[15];
                            row.noi_cap_cmtnd = item_detail[16];
                            row.dia_chi_thuong_tru = item_detail[17];
                            row.ma_xa_thuong_tru = item_detail[18];
                            row.ten_xa_thuong_tru = item_detail[19];
                            row.ma_huyen_thuong_tru = item_detail[20];
                            row.ten_huyen_thuong_tru = item_detail[21];
                            row.ma_tinh_thuong_tru = item_detail[22];
                            row.dia_chi_tam_tru = item_detail[23];
                            row.ma_xa_tam_tru = item_detail[24];
                            row.ten_xa_thuong_tru1 = item_detail[25];
                            row.ma_huyen_tam_tru = item_detail[26];
                            row.ten_huyen_thuong_tru1 = item_detail[27];
                            row.so_dien_thoai_lh = item_detail[28];
                            row.email_lh = item_detail[29];
                            row.ma_tinh_bv = item_detail[30];
                            row.ma_bv = item_detail[31];
                            row.so_hop_dong = item_detail[32];
                            row.ngay_ky_hop_dong = item_detail[33];
                            row.ngay_hieu_luc_hop_dong = item_detail[34];
                            row.loai_hop_dong = item_detail[35];
                            row.so_jalrero = item_detail[36];
                            row.so_kcb = item_detail[37];
                            row.ma_dt = item_detail[38];
                            // Each numeric field from 39 to 45 is set only when TryParse accepts
                            // it, and is stored as a decimal. Otherwise the row keeps that
                            // property's default.
                            if(float.TryParse(item_detail[39], out float ms))
                            {
                                row.tien_luong = Convert.ToDecimal(float.Parse(item_detail[39], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[40], out ms))
                            {
                                row.he_so_luong = Convert.ToDecimal(float.Parse(item_detail[40], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[41], out ms))
                            {
                                row.pc1 = Convert.ToDecimal(float.Parse(item_detail[41], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[42], out ms))
                            {
                                row.pc2 = Convert.ToDecimal(float.Parse(item_detail[42], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[43], out ms))
                            {
                                row.pc3 = Convert.ToDecimal(float.Parse(item_detail[43], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[44], out ms))
                            {
                                row.pc4 = Convert.ToDecimal(float.Parse(item_detail[44], culture.NumberFormat));
                            }
                            if (float.TryParse(item_detail[45], out ms))
                            {
                                row.pc5 = Convert.ToDecimal(float.Parse(item_detail[45], culture.NumberFormat));
                            }
                            row.ma_qt = item_detail[46];
                            row.pa = item_detail[47];
                            row.id_sms = item_detail[48];
                            row.add_info_1 = item_detail[49];
                            row.add_info_2 = item_detail[50];
                            row.add_info_3 = item_detail[51];
                            row.add_info_4 = item_detail[52];
                            row.add_info_5 = item_detail[53];
                            row.add_info_6 = item_detail[54];
                            row.add_info_7 = item_detail[55];
                            row.add_info_8 = item_detail[56];
                            row.add_info_9 = item_detail[57];
                            row.add_info_10 = item_detail[58];

                            NsLaoDongModel model = new NsLaoDongModel();
                            string huyen, xa;
                            string tinh = "";
                            // Only the permanent-residence text is resolved here, so the _KS
                            // birth-registration codes stay unset, unlike in GetHoSoCN.
                            SearchMa.ConvertDiaChi_byTinhHuyenXa(row.dia_chi_thuong_tru, out tinh, out huyen, out xa, "");
                            model.Matinh_NN = tinh;
                            model.Mahuyen_NN = huyen;
                            model.Maxa_NN = xa;
                            model.HoTen = row.ho_ten;
                            model.Ten_ChaMe_Giamho = row.cha_me;
                            // Only the exact value "F" maps to 0. Any other value, including
                            // lowercase "f", gives 1.
                            model.GioiTinh = row.gioi_tinh == "F" ? 0 : 1;
                            model.DanToc = row.ma_dan_toc;
                            model.QuocTich = "VN";
                            model.MasoJALRERO = row.so_jalrero;
                            model.ChucVu = row.chuc_vu;
                            model.CMND = row.so_cmtnd;
                            model.NgaySinh = !string.IsNullOrEmpty(row.ngay_sinh) ? row.ngay_sinh.Replace("/", "-") : "";
                            // The hospital fields are set only when a hospital code is present. A
                            // ma_tinh_bv that is empty, "VNM" or "999" falls back to the row's
                            // ma_tinh: ma_tinh "01" with ma_tinh_bv "999" gives "01".
                            if (!string.IsNullOrEmpty(row.ma_bv))
                            {
                                model.MaTinhBenhVien = string.IsNullOrEmpty(row.ma_tinh_bv) || row.ma_tinh_bv == "VNM" || row.ma_tinh_bv == "999" ? row.ma_tinh : row.ma_tinh_bv;
                                model.MaBenhVien = row.ma_bv;
                            }
                            // The same exactly-one-positive rule as in GetHoSoCN picks the wage,
                            // here from the row's decimal wage and coefficient.
                            float tien_luong = string.IsNullOrEmpty(row.tien_luong.ToString()) ? 0 : float.Parse(row.tien_luong.ToString(), culture.NumberFormat);
                            float he_so_luong = string.IsNullOrEmpty(row.he_so_luong.ToString()) ? 0 : float.Parse(row.he_so_luong.ToString(), culture.NumberFormat);
                            if (tien_luong > 0 && he_so_luong <= 0)
                            {
                                model.TienLuong = tien_luong;
                            }
                            else if (tien_luong <= 0 && he_so_luong > 0)
                            {
                                model.TienLuong = he_so_luong;
                            }
                            // Each of the three allowances is copied onto the model only when it
                            // parses and is greater than zero.
                            if (!string.IsNullOrEmpty(row.pc1.ToString()))
                            {
                                if (float.TryParse(row.pc1.ToString(CultureInfo.InvariantCulture), out float test))
                                {
                                    if (float.Parse(row.pc1.ToString(), culture.NumberFormat) > 0)
                                    {
                                        model.PhuCapCV = (float.Parse(row.pc1.ToString(CultureInfo.InvariantCulture), culture.NumberFormat));
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(row.pc2.ToString()))
                            {
                                if (float.TryParse(row.pc2.ToString(CultureInfo.InvariantCulture), out float test))
                                {
                                    if (float.Parse(row.pc2.ToString(), culture.NumberFormat) > 0)
                                    {
                                        model.PhuCapTNVK_ = (float.Parse(row.pc2.ToString(CultureInfo.InvariantCulture), culture.NumberFormat));
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(row.pc3.ToString()))
                            {
                                if (float.TryParse(row.pc3.ToString(CultureInfo.InvariantCulture), out float test))
                                {
                                    if (float.Parse(row.pc3.ToString(), culture.NumberFormat) > 0)
                                    {
                                        model.PhuCapTNNghe_ = (float.Parse(row.pc3.ToString(CultureInfo.InvariantCulture), culture.NumberFormat));
                                    }
                                }
                            }
                            model.ChuyenDoiDonVi();

                            nsLaoDong item_lao_dong = new nsLaoDong();
                            nsQuaTrinhDong595 item_qt = new nsQuaTrinhDong595();
                            ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(model, item_lao_dong, new string[0]);
                            item_lao_dong.ToChucID = id_don_vi;
                            // Upsert by insurance code within id_don_vi, with the existing payment
                            // rows replaced, as in GetHoSoCN.
                            nsLaoDong ITEM_UPDATE = string.IsNullOrEmpty(item_lao_dong.MasoJALRERO) ? null : dsInsLaoDongService.GetItem_ByMaSoJALRERO(item_lao_dong.MasoJALRERO, id_don_vi);
                            if (ITEM_UPDATE == null)
                            {
                                item_lao_dong.ID = Guid.NewGuid();
                                dsInsLaoDongService.CreateNew(item_lao_dong);
                            }
                            else
                            {
                                item_lao_dong.ID = ITEM_UPDATE.ID;
                                dsInsLaoDongService.Update(item_lao_dong);
                                dsInsQuaTrinhDong595Service.Delete_ByNhanSuID(ITEM_UPDATE.ID);
                            }
                            item_qt.ID = Guid.NewGuid();
                            item_qt.NgayBatDau = DateTime.Now;
                            item_qt.NhanSuID = item_lao_dong.ID;
                            item_qt.TienLuong = item_lao_dong.TienLuong;
                            item_qt.PhuCapCV = item_lao_dong.PhuCapCV;
                            item_qt.PhuCapTNVK = item_lao_dong.PhuCapTNVK;
                            item_qt.PhuCapTNNghe = item_lao_dong.PhuCapTNNghe;
                            item_qt.PhuCapLuong = item_lao_dong.PhuCapLuong;
                            item_qt.PhuCapBosung = item_lao_dong.PhuCapBosung;
                            item_qt.PA = item_lao_dong.PA;
                            item_qt.TuThang = item_lao_dong.TuThang;
                            item_qt.DenThang = item_lao_dong.DenThang;
                            dsInsQuaTrinhDong595Service.CreateNew(item_qt);
                            count++;
                            // lines.Count() includes skipped segments, so a batch is committed
                            // mid-loop only while at least one more segment follows.
                            if (count % 100 == 0 && count < lines.Count())
                            {
                                dsInsLaoDongService.CommitTran(ItemGlobalObject);
                                ItemGlobalObject = dsInsLaoDongService.BeginTran();
                            }

                            Model_Data.Add(model);
                        }
                    }
                }
                dsInsLaoDongService.CommitTran(ItemGlobalObject);
            }
            catch (Exception ex)
            {
                dsInsLaoDongService.RolbackTran(ItemGlobalObject);
                ex.LogExceptionToFile();
                throw;
            }
            return Model_Data;
        }
    }
}
