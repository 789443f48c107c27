/*
 * Holds the base per-worker properties that each C70aHD sub-interface inherits. IC70aHD_595
 * reaches this interface through several paths, so an implementing class defines each member only
 * once.
 */
namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Mẫu C70aHD
    /// </summary>
    public interface IBase_LaoDong_C70aHD
    {
        /// <summary>
        /// Loại đề nghị
        /// </summary>
        string LoaiDeNghi { get; set; }
        string LoaiCheDo { get; set; }
        /// <summary>
        /// This is a string, unlike the Guid ID_C70a_595 in IC70aHD_ID, so any conversion between
        /// the two is left to implementers.
        /// </summary>
        string ID_C70a_595_Str { get; set; }
        int STT { get; set; }
        string HoTen { get; set; }
        string MaNhomHuong { get; set; }
        string SoSoJALREROHienCo { get; set; }
        string SoCMND { get; set; }
        string DotBoSung { get; set; }
        string DuyetSai { get; set; }
        string HinhThucNhan { get; set; }
        string SoTaiKhoan { get; set; }
        string TenChuTaiKhoan { get; set; }
        string MaTinh { get; set; }
        string MaNganHang { get; set; }
        string MaNhanVien { get; set; }
        string Ghichu { get; set; }
        string ThoiDiemTinh { get; set; }
    }
}
