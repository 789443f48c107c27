/*
 * Holds one record as a serializable class: it derives from tkBase and exposes each field as a
 * public virtual auto-property, grouped in regions named after interfaces, so one object can be
 * passed to code typed against any interface the class lists. No logic runs on get or set, and
 * values are stored as assigned; date-like fields such as NgayGiamDinh are plain strings, so no
 * date format is checked here.
 */
using System;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Runtime serialization needs every base type to be serializable too, so tkBase must also be
    /// marked, or serializing an instance throws.
    /// </summary>
    [Serializable]
    public class C70aHD_595 : tkBase, IC70aHD_595, IC70aHD_LaoDong_CheDoDuongSuc, IBase_LaoDong_C70aHD, IC70aHD_LaoDong_CheDoThaiSan, IC70aHD_LaoDong_CheDoOmDau, IBase_CheDo_DieuChinh_C70aHD
    {
        #region IC70aHD_LaoDong_CheDoDuongSuc
        public virtual string NgayGiamDinh { get; set; }
        /// <summary>
        /// Nullable, so null (no value set) stays distinct from an explicit 0.
        /// </summary>
        public virtual int? TyLeSuyGiam { get; set; }
        public virtual int? SoNgayDonViDeNghi { get; set; }
        public virtual string TuNgayDonViDeNghi { get; set; }
        public virtual string DienGiaiNoiDung { get; set; }
        public virtual string LyDo { get; set; }
        public virtual string LoaiDeNghi { get; set; }
        public virtual string LoaiCheDo { get; set; }
        #endregion

        #region IBase_LaoDong_C70aHD
        /// <summary>
        /// Non-nullable, so an instance that never sets it reads 0, unlike the nullable numeric
        /// fields, which read null.
        /// </summary>
        public virtual int STT { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string MaNhomHuong { get; set; }
        public virtual string SoSoJALREROHienCo { get; set; }
        public virtual string SoCMND { get; set; }
        #endregion

        #region IC70aHD_LaoDong_CheDoThaiSan
        public virtual string DotBoSung { get; set; }
        public virtual string DuyetSai { get; set; }
        public virtual string HinhThucNhan { get; set; }
        public virtual string SoTaiKhoan { get; set; }
        public virtual string TenChuTaiKhoan { get; set; }
        public virtual string MaTinh { get; set; }
        public virtual string MaNganHang { get; set; }
        public virtual string MaNhanVien { get; set; }
        public virtual string Ghichu { get; set; }
        public virtual string TuNgayBacSi { get; set; }
        public virtual string DenNgayBacSi { get; set; }
        public virtual string NgaySinhCon { get; set; }
        /// <summary>
        /// A Byte holds only 0 to 255 when set; assigning a larger int needs an explicit cast,
        /// which wraps unchecked or throws in a checked context.
        /// </summary>
        public virtual Byte? SoCon { get; set; }
        public virtual string DieuKienKhamThai { get; set; }
        public virtual string BienPhapKHHGD { get; set; }
        public virtual string TuoiThai { get; set; }
        public virtual string DieuKienSinhCon { get; set; }
        public virtual string NghiDuongThai { get; set; }
        public virtual string ChaNghiChamCon { get; set; }
        public virtual string NgayNhanNuoi { get; set; }
        public virtual string NgayDiLamThucTe { get; set; }
        public virtual string NgayConChet { get; set; }
        public virtual string SoBHXHNND { get; set; }
        public virtual string PhauThuatThai32 { get; set; }
        public virtual string NgayNghiTuan { get; set; }
        #endregion

        #region IC70aHD_LaoDong_CheDoOmDau
        public virtual string TuyenBenhVien { get; set; }
        public virtual string MaBenhDaiNgay { get; set; }
        public virtual string TinhTrang_DKTinhHuong { get; set; }
        public virtual string ThoiDiem_DKTinhHuong { get; set; }
        #endregion

        #region IBase_CheDo_DieuChinh_C70aHD
        public virtual string TenHinhThucNhan { get; set; }
        public virtual string ID_C70a_595_Str { get; set; }
        #endregion



        #region IC70aHD_BHTNLD
        /// <summary>
        /// Unlike the regions above, this region's name is not among the interfaces the class
        /// declaration lists.
        /// </summary>
        public virtual string ThoiDiemTinh { get; set; }
        public virtual string DieuKienLamViec { get; set; }
        public virtual string TenNganHang { get; set; }
        public virtual string DenNgayDonViDeNghi { get; set; }
        public virtual string LoaiDieuKien { get; set; }
        public virtual string TenGiaTriLoaiDieuKien { get; set; }
        #endregion
    }
}
