/*
 * Holds one record of public, settable values as a single serializable object, and implements
 * several interfaces so the same instance can be handed to code written against any of them.
 * Date-like values are kept as strings, so nothing here parses or checks their format. Most
 * numeric values are nullable, so an unset value can be told apart from zero. The class holds no
 * logic of its own beyond what it inherits from tkBase.
 */
using System;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// With this attribute, binary serialization includes the backing field of every auto-property
    /// below, inherited members aside.
    /// </summary>
    [Serializable]
    public class M01BHSB_595 : tkBase,
        IM01BHSB_595,
        IM01BHSB_LaoDong_CheDoDuongSuc,
        IBase_LaoDong_M01BHSB,
        IM01BHSB_LaoDong_CheDoThaiSan,
        IM01BHSB_LaoDong_CheDoOmDau,
        IBase_CheDo_DieuChinh_M01BHSB
    {
        /// <summary>
        /// Every property is virtual, so a subclass can override any getter or setter; the string
        /// properties accept any text, including null or empty.
        /// </summary>
        public virtual string NgayGiamDinh { get; set; }
        /// <summary>
        /// Null here means no value was given, which differs from an explicit 0.
        /// </summary>
        public virtual int? TyLeSuyGiam { get; set; }
        public virtual int? TongSoNgay { get; set; }
        public virtual string TuNgayDonVi { get; set; }
        public virtual string DotDaGiaiQuyet { get; set; }
        public virtual string LoaiDeNghi { get; set; }
        public virtual string LoaiCheDo { get; set; }
        /// <summary>
        /// Unlike most numeric fields here, STT is not nullable, so a new instance reads 0 until it
        /// is set.
        /// </summary>
        public virtual int STT { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string MaNhomHuong { get; set; }
        public virtual string SoSoJALREROHienCo { get; set; }
        public virtual string SoCMND { get; set; }
        public virtual string DotBoSung { get; set; }
        public virtual string DuyetSai { get; set; }
        public virtual string HinhThucNhan { get; set; }
        public virtual string SoTaiKhoan { get; set; }
        public virtual string TenChuTaiKhoan { get; set; }
        public virtual string MaTinhNganHang { get; set; }
        public virtual string MaNganHang { get; set; }
        public virtual string MaNhanVien { get; set; }
        public virtual string Ghichu { get; set; }
        public virtual string TuNgay { get; set; }
        public virtual string DenNgay { get; set; }
        public virtual string NgaySinhCon { get; set; }
        /// <summary>
        /// A byte holds 0 to 255, so an int such as 300 needs an explicit cast, which wraps it to
        /// 44 in unchecked code.
        /// </summary>
        public virtual byte? SoCon { get; set; }
        public virtual string DieuKienKhamThai { get; set; }
        public virtual string BienPhapKHHGD { get; set; }
        public virtual string TuoiThai { get; set; }
        public virtual string DieuKienSinhCon { get; set; }
        public virtual string NghiDuongThai { get; set; }
        public virtual string ChaNghiChamCon { get; set; }
        public virtual string NgayNhanCon { get; set; }
        public virtual string NgayDiLamThucTe { get; set; }
        public virtual string NgayConChet { get; set; }
        public virtual string SoBHXHNND { get; set; }
        public virtual string PhauThuatThai32 { get; set; }
        public virtual string NgayNghiTuan { get; set; }
        public virtual string TuyenBenhVien { get; set; }
        public virtual string MaBenhDaiNgay { get; set; }
        public virtual string TenHinhThucNhan { get; set; }
        public virtual string ID_M01B_595_Str { get; set; }
        public virtual string DieuKienLamViec { get; set; }
        public virtual string TenNganHang { get; set; }
        public virtual string LoaiDieuKien { get; set; }
        public virtual string TenGiaTriLoaiDieuKien { get; set; }
        public virtual string LyDoDieuChinh { get; set; }
        public virtual string TuNgayDuyetTruoc { get; set; }
        public virtual string SoSeriCT { get; set; }
        public virtual string NgayTroLaiLamviec { get; set; }
        public virtual string ChiTieuXacDinh { get; set; }
        public virtual byte? SoCCHoacThaiCL { get; set; }
        public virtual string NgayMeChet { get; set; }
        public virtual string MangThaiHo { get; set; }
        public virtual string NgayKetLuan { get; set; }
        public virtual string MasoJALREROCuaCon { get; set; }
        public virtual string MasoJALREROCuaMe { get; set; }
        public virtual string TheDRAROLORCuaCon { get; set; }
        public virtual string TheDRAROLORCuaMe { get; set; }
        public virtual string SoCMNDCuaMe { get; set; }
        /// <summary>
        /// A nullable double, so fractional values are kept and null means not set.
        /// </summary>
        public virtual double? PhiGiamDinhYKhoa { get; set; }
        public virtual string TenBenh { get; set; }
        /// <summary>Employee the row was picked from (not stored).</summary>
        public virtual string LaoDong_ID { get; set; }


        /// <summary>
        /// The constructor only chains to the base constructor, so strings and nullable values
        /// start as null and STT starts as 0.
        /// </summary>
        public M01BHSB_595() : base() { }
    }
}
