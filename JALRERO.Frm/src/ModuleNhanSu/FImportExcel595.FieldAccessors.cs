/*
 * Static one-line accessors used by the Excel import form to read and write fields on personnel
 * records (nsNhanSu), worker records (nsLaoDongBase) and payment-period records
 * (nsQuaTrinhDong595), plus thin wrappers over lookups, services and framework calls. The mapping
 * regions pair a getter on one record with a setter on another, so a caller copies a value by
 * reading it from nsNhanSu and writing it to nsLaoDongBase, then from nsLaoDongBase to
 * nsQuaTrinhDong595. Most getters return object, so callers must cast or convert the value before
 * passing it to a setter, which takes a typed argument. Each entity accessor dereferences its
 * first argument, so passing a null record throws NullReferenceException.
 */
using LORSANIA.Data;
using System;
using System.Globalization;
using System.Threading;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using JALRERO.Services.CacheLayer;
using JALRERO.Core595.Domain;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        #region Nhân sự - hộ khẩu, địa chỉ

        internal static void SetDiaChiChiTiet(nsNhanSu nhanSu, string value)
        {
            nhanSu.dia_chi_chi_tiet = value;
        }

        internal static object GetHoKhauChiTiet(nsNhanSu nhanSu)
        {
            return nhanSu.ho_khau_chi_tiet;
        }

        /// <summary>
        /// Passes value and option straight to StringUtil.UnsignString and returns its result boxed
        /// as object, so the caller must cast it back before storing it.
        /// </summary>
        internal static object UnsignString(string value, string option)
        {
            return StringUtil.UnsignString(value, option);
        }

        internal static void SetHoKhauMaTinhThanh(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ma_tinh_thanh = value;
        }

        internal static void SetHoKhauTenTinhThanh(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ten_tinh_thanh = value;
        }

        internal static void SetHoKhauMaQuanHuyen(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ma_quan_huyen = value;
        }

        internal static void SetHoKhauTenQuanHuyen(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ten_quan_huyen = value;
        }

        internal static void SetHoKhauMaPhuongXa(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ma_phuong_xa = value;
        }

        internal static void SetHoKhauTenPhuongXa(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_ten_phuong_xa = value;
        }

        internal static void SetHoKhauChiTiet(nsNhanSu nhanSu, string value)
        {
            nhanSu.ho_khau_chi_tiet = value;
        }

        #endregion

        #region Nơi đăng ký KCB

        internal static object GetKcbMaTinhThanh(nsNhanSu nhanSu)
        {
            return nhanSu.kcb_ma_tinh_thanh;
        }

        /// <summary>
        /// Forwards the code to TinhThanhCL.LayTheoMa without checking it, so an unmatched or null
        /// code gives whatever that lookup returns.
        /// </summary>
        internal static object LayTinhThanhTheoMa(string ma)
        {
            return TinhThanhCL.LayTheoMa(ma);
        }

        internal static void SetKcbTenTinhThanh(nsNhanSu nhanSu, string value)
        {
            nhanSu.kcb_ten_tinh_thanh = value;
        }

        /// <summary>
        /// Needs both the province code and the hospital code, because the lookup is keyed on the
        /// pair rather than on the hospital code alone.
        /// </summary>
        internal static object LayBenhVien(string maTinh, string maBenhVien)
        {
            return BenhVienCL.LayBenhVien(maTinh, maBenhVien);
        }

        internal static void SetKcbTenBenhVien(nsNhanSu nhanSu, string value)
        {
            nhanSu.kcb_ten_benh_vien = value;
        }

        #endregion

        #region Common

        /// <summary>
        /// Reads the static CurrentContext.ThongTinChung each time it is called, so it reflects
        /// whatever context is current at that moment rather than a value captured earlier.
        /// </summary>
        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        internal static object GetMaTinhThanh(ThongTin thongTin)
        {
            return thongTin.MaTinhThanh;
        }

        /// <summary>
        /// Returns the event's Message as object; callers pass it on to UpdateLoading, whose
        /// message parameter is a string.
        /// </summary>
        internal static object GetReadExcelMessage(ReadExcelEventArgs e)
        {
            return e.Message;
        }

        internal static void UpdateLoading(FLoading1 loading, string message)
        {
            loading.Update(message);
        }

        internal static void SetDisplayMember(DictonaryWriteExcel item, string value)
        {
            item.DisplayMember = value;
        }

        /// <summary>
        /// Returns the running thread as object, so a caller must cast it to Thread before passing
        /// it to SetCurrentCulture.
        /// </summary>
        internal static object GetCurrentThread()
        {
            return Thread.CurrentThread;
        }

        /// <summary>
        /// Changes culture-sensitive behaviour only on the given thread; int.Parse in ParseInt,
        /// string.Format in FormatString and date formatting on that thread all follow the new
        /// culture afterwards.
        /// </summary>
        internal static void SetCurrentCulture(Thread thread, CultureInfo culture)
        {
            thread.CurrentCulture = culture;
        }

        internal static object GetIdDonVi(ThongTin thongTin)
        {
            return thongTin.IdDonVi;
        }

        /// <summary>
        /// Returns whatever the service's BeginTran gives, boxed as object, so the caller keeps and
        /// casts it to end the transaction.
        /// </summary>
        internal static object BeginTran(IBaseService<nsLaoDong, Guid> service)
        {
            return service.BeginTran();
        }

        /// <summary>
        /// Uses placeholders {0} and {1} only; for example "{0} - {1}" with "A" and 3 gives "A -
        /// 3", a null argument becomes an empty string, and a placeholder such as {2} throws
        /// FormatException.
        /// </summary>
        internal static object FormatString(string format, object arg0, object arg1)
        {
            return string.Format(format, arg0, arg1);
        }

        internal static object GetDomainId(domain item)
        {
            return item.ID;
        }

        /// <summary>
        /// Forwards the worker code and the starting-month string unchanged; the service decides
        /// how tuThang is matched.
        /// </summary>
        internal static object LayQuaTrinhDong(InsQuaTrinhDongService service, string maSoJALRERO, string tuThang)
        {
            return service.LayQuaTrinhDong(maSoJALRERO, tuThang);
        }

        /// <summary>
        /// Produces a fresh random Guid on every call, so calling it twice for the same record
        /// gives two different IDs.
        /// </summary>
        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        internal static object GetToChucId(domain item)
        {
            return item.to_chuc_id;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end; for
        /// example Substring("abcdef", 2, 3) gives "cde", but Substring("abc", 2, 3) throws.
        /// </summary>
        internal static object Substring(string value, int startIndex, int length)
        {
            return value.Substring(startIndex, length);
        }

        /// <summary>
        /// Throws FormatException for non-numeric text such as "1.2", OverflowException beyond the
        /// int range, and ArgumentNullException on null; "12" gives 12.
        /// </summary>
        internal static int ParseInt(string value)
        {
            return int.Parse(value);
        }

        internal static bool IsNullString(string value)
        {
            return StringUtil.IsNull(value);
        }

        /// <summary>
        /// Returns local time with DateTimeKind.Local, read fresh on every call.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        #endregion

        #region Mapping nhân sự sang lao động

        /// <summary>
        /// Takes a Guid so that the value from NewGuid can be assigned without a cast.
        /// </summary>
        internal static void SetLaoDongId(nsLaoDongBase laoDong, Guid id)
        {
            laoDong.ID = id;
        }

        internal static void SetToChucID(nsLaoDongBase laoDong, string value)
        {
            laoDong.ToChucID = value;
        }

        internal static void SetHoTen(nsLaoDongBase laoDong, string value)
        {
            laoDong.HoTen = value;
        }

        internal static void SetNgaySinh(nsLaoDongBase laoDong, string value)
        {
            laoDong.NgaySinh = value;
        }

        /// <summary>
        /// Returns the gender as int rather than object, so the caller can branch on it without
        /// unboxing.
        /// </summary>
        internal static int GetGioiTinh(nsNhanSu nhanSu)
        {
            return nhanSu.gioi_tinh;
        }

        internal static object GetQuocTich(nsNhanSu nhanSu)
        {
            return nhanSu.quoc_tich;
        }

        internal static void SetQuocTich(nsLaoDongBase laoDong, string value)
        {
            laoDong.QuocTich = value;
        }

        internal static object GetDanToc(nsNhanSu nhanSu)
        {
            return nhanSu.dan_toc;
        }

        internal static void SetDanToc(nsLaoDongBase laoDong, string value)
        {
            laoDong.DanToc = value;
        }

        internal static object GetHoKhauMaTinhThanh(nsNhanSu nhanSu)
        {
            return nhanSu.ho_khau_ma_tinh_thanh;
        }

        internal static void SetMatinhKS(nsLaoDongBase laoDong, string value)
        {
            laoDong.Matinh_KS = value;
        }

        /// <summary>
        /// Reads back the value written by SetMatinhKS, so a caller can use the stored province
        /// code as the parent code in the district lookup below.
        /// </summary>
        internal static object GetMatinhKS(nsLaoDongBase laoDong)
        {
            return laoDong.Matinh_KS;
        }

        internal static object GetHoKhauMaQuanHuyen(nsNhanSu nhanSu)
        {
            return nhanSu.ho_khau_ma_quan_huyen;
        }

        /// <summary>
        /// Looks a district up by province code plus district code, so the province code must be
        /// known first; the result is boxed and read with GetMaDanhMuc.
        /// </summary>
        internal static object LayHuyenTheoMaCu(IdmHuyenService service, string maTinh, string maHuyen)
        {
            return service.LayTheoMaCu(maTinh, maHuyen);
        }

        /// <summary>
        /// Accepts any dmBase item, so the same accessor reads the ma code from district, ward or
        /// other catalogue results.
        /// </summary>
        internal static object GetMaDanhMuc(dmBase item)
        {
            return item.ma;
        }

        internal static void SetMahuyenKS(nsLaoDongBase laoDong, string value)
        {
            laoDong.Mahuyen_KS = value;
        }

        internal static object GetMahuyenKS(nsLaoDongBase laoDong)
        {
            return laoDong.Mahuyen_KS;
        }

        internal static object GetHoKhauMaPhuongXa(nsNhanSu nhanSu)
        {
            return nhanSu.ho_khau_ma_phuong_xa;
        }

        /// <summary>
        /// Needs the province, district and ward codes together, so the province and district codes
        /// must be resolved before the ward can be looked up.
        /// </summary>
        internal static object LayXaTheoMaCu(IdmXaService service, string maTinh, string maHuyen, string maXa)
        {
            return service.LayTheoMaCu(maTinh, maHuyen, maXa);
        }

        internal static void SetMaxaKS(nsLaoDongBase laoDong, string value)
        {
            laoDong.Maxa_KS = value;
        }

        internal static void SetDiachiNN(nsLaoDongBase laoDong, string value)
        {
            laoDong.Diachi_NN = value;
        }

        internal static object GetDiaChiMaTinhThanh(nsNhanSu nhanSu)
        {
            return nhanSu.dia_chi_ma_tinh_thanh;
        }

        internal static void SetMatinhNN(nsLaoDongBase laoDong, string value)
        {
            laoDong.Matinh_NN = value;
        }

        /// <summary>
        /// Reads back Matinh_NN so that it can feed the district lookup for the contact address, in
        /// the same way as the KS fields.
        /// </summary>
        internal static object GetMatinhNN(nsLaoDongBase laoDong)
        {
            return laoDong.Matinh_NN;
        }

        internal static object GetDiaChiMaQuanHuyen(nsNhanSu nhanSu)
        {
            return nhanSu.dia_chi_ma_quan_huyen;
        }

        internal static void SetMahuyenNN(nsLaoDongBase laoDong, string value)
        {
            laoDong.Mahuyen_NN = value;
        }

        /// <summary>
        /// Reads back Mahuyen_NN so that, together with Matinh_NN, it can feed the ward lookup.
        /// </summary>
        internal static object GetMahuyenNN(nsLaoDongBase laoDong)
        {
            return laoDong.Mahuyen_NN;
        }

        internal static object GetDiaChiMaPhuongXa(nsNhanSu nhanSu)
        {
            return nhanSu.dia_chi_ma_phuong_xa;
        }

        internal static void SetMaxaNN(nsLaoDongBase laoDong, string value)
        {
            laoDong.Maxa_NN = value;
        }

        internal static object GetChaMeNguoiGiamHo(nsNhanSu nhanSu)
        {
            return nhanSu.cha_me_nguoi_giam_ho;
        }

        internal static void SetTenChaMeGiamHo(nsLaoDongBase laoDong, string value)
        {
            laoDong.Ten_ChaMe_Giamho = value;
        }

        internal static object GetSoSoJalrero(nsNhanSu nhanSu)
        {
            return nhanSu.so_so_jalrero;
        }

        internal static void SetMasoJALRERO(nsLaoDongBase laoDong, string value)
        {
            laoDong.MasoJALRERO = value;
        }

        internal static object GetDienThoai(nsNhanSu nhanSu)
        {
            return nhanSu.dien_thoai;
        }

        internal static void SetDienthoaiLH(nsLaoDongBase laoDong, string value)
        {
            laoDong.Dienthoai_LH = value;
        }

        internal static object GetCmndSo(nsNhanSu nhanSu)
        {
            return nhanSu.cmnd_so;
        }

        internal static void SetCMND(nsLaoDongBase laoDong, string value)
        {
            laoDong.CMND = value;
        }

        internal static void SetMaTinhBenhVien(nsLaoDongBase laoDong, string value)
        {
            laoDong.MaTinhBenhVien = value;
        }

        internal static void SetMaBenhVien(nsLaoDongBase laoDong, string value)
        {
            laoDong.MaBenhVien = value;
        }

        internal static void SetNoidungThaydoi(nsLaoDongBase laoDong, string value)
        {
            laoDong.Noidung_Thaydoi = value;
        }

        internal static void SetHosoKemtheo(nsLaoDongBase laoDong, string value)
        {
            laoDong.HosoKemtheo = value;
        }

        internal static object GetChucVu(nsNhanSu nhanSu)
        {
            return nhanSu.chuc_vu;
        }

        internal static void SetChucVu(nsLaoDongBase laoDong, string value)
        {
            laoDong.ChucVu = value;
        }

        internal static object GetNhanSuTuThang(nsNhanSu nhanSu)
        {
            return nhanSu.tu_thang;
        }

        internal static void SetLaoDongTuThang(nsLaoDongBase laoDong, string value)
        {
            laoDong.TuThang = value;
        }

        internal static object GetNhanSuDenThang(nsNhanSu nhanSu)
        {
            return nhanSu.den_thang;
        }

        internal static void SetLaoDongDenThang(nsLaoDongBase laoDong, string value)
        {
            laoDong.DenThang = value;
        }

        internal static void SetGhichu(nsLaoDongBase laoDong, string value)
        {
            laoDong.Ghichu = value;
        }

        internal static object GetPhuongAn(nsNhanSu nhanSu)
        {
            return nhanSu.phuong_an;
        }

        internal static void SetLaoDongPA(nsLaoDongBase laoDong, string value)
        {
            laoDong.PA = value;
        }

        /// <summary>
        /// Returns the rate field boxed as object; its underlying type is whatever nsNhanSu
        /// declares, so the caller must convert it explicitly.
        /// </summary>
        internal static object GetTyLeDRAROLOR(nsNhanSu nhanSu)
        {
            return nhanSu.ty_le_DRAROLOR;
        }

        /// <summary>
        /// Takes an int rather than a string, unlike most setters in this region.
        /// </summary>
        internal static void SetTinhLai(nsLaoDongBase laoDong, int value)
        {
            laoDong.TinhLai = value;
        }

        internal static void SetDaCoSo(nsLaoDongBase laoDong, int value)
        {
            laoDong.DaCoSo = value;
        }

        internal static object GetMaPhongBan(nsNhanSu nhanSu)
        {
            return nhanSu.ma_phong_ban;
        }

        internal static void SetMaPhongBan(nsLaoDongBase laoDong, string value)
        {
            laoDong.MaPhongBan = value;
        }

        internal static object GetMaVung(nsNhanSu nhanSu)
        {
            return nhanSu.ma_vung;
        }

        /// <summary>
        /// MavungSS and MavungLTT have separate setters, so the same region code read by GetMaVung
        /// can be written to one or both fields.
        /// </summary>
        internal static void SetMavungSS(nsLaoDongBase laoDong, string value)
        {
            laoDong.MavungSS = value;
        }

        internal static void SetMavungLTT(nsLaoDongBase laoDong, string value)
        {
            laoDong.MavungLTT = value;
        }

        internal static void SetSoBienLai(nsLaoDongBase laoDong, string value)
        {
            laoDong.SoBienLai = value;
        }

        #endregion

        #region Quá trình đóng

        /// <summary>
        /// Takes a Guid, so the ID from NewGuid can be assigned directly.
        /// </summary>
        internal static void SetQuaTrinhDongId(nsQuaTrinhDong595 quaTrinhDong, Guid id)
        {
            quaTrinhDong.ID = id;
        }

        /// <summary>
        /// Stores the given DateTime as is; a value from GetNow keeps its local kind.
        /// </summary>
        internal static void SetNgayBatDau(nsQuaTrinhDong595 quaTrinhDong, DateTime value)
        {
            quaTrinhDong.NgayBatDau = value;
        }

        /// <summary>
        /// Returns Guid rather than object, so its result can go straight into SetNhanSuID to link
        /// the period record to the worker without a cast.
        /// </summary>
        internal static Guid GetLaoDongId(nsLaoDongBase laoDong)
        {
            return laoDong.ID;
        }

        internal static void SetNhanSuID(nsQuaTrinhDong595 quaTrinhDong, Guid value)
        {
            quaTrinhDong.NhanSuID = value;
        }

        /// <summary>
        /// The PA, TuThang and DenThang getters in this region return object, while the matching
        /// nsQuaTrinhDong595 setters take string, so each copied value must be cast on the way
        /// across.
        /// </summary>
        internal static object GetLaoDongPA(nsLaoDongBase laoDong)
        {
            return laoDong.PA;
        }

        internal static void SetQuaTrinhDongPA(nsQuaTrinhDong595 quaTrinhDong, string value)
        {
            quaTrinhDong.PA = value;
        }

        internal static object GetLaoDongTuThang(nsLaoDongBase laoDong)
        {
            return laoDong.TuThang;
        }

        internal static void SetQuaTrinhDongTuThang(nsQuaTrinhDong595 quaTrinhDong, string value)
        {
            quaTrinhDong.TuThang = value;
        }

        internal static object GetLaoDongDenThang(nsLaoDongBase laoDong)
        {
            return laoDong.DenThang;
        }

        internal static void SetQuaTrinhDongDenThang(nsQuaTrinhDong595 quaTrinhDong, string value)
        {
            quaTrinhDong.DenThang = value;
        }

        internal static object GetMasoJALRERO(nsLaoDongBase laoDong)
        {
            return laoDong.MasoJALRERO;
        }

        /// <summary>
        /// Looks a worker up by the two strings only; whether a missing match gives null or throws
        /// depends on the service.
        /// </summary>
        internal static object GetLaoDongByMaSoJALRERO(InsLaoDongService service, string maSoJALRERO, string toChucId)
        {
            return service.GetItem_ByMaSoJALRERO(maSoJALRERO, toChucId);
        }

        #endregion
    }
}
