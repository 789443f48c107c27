/*
 * Holds the base per-worker properties that each M01BHSB sub-interface inherits. IM01BHSB_595
 * reaches this interface through several paths, so an implementer defines each member only once.
 */
namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Mẫu M01BHSB
    /// </summary>
    public interface IBase_LaoDong_M01BHSB
    {
        /// <summary>
        /// Loại đề nghị
        /// </summary>
        string LoaiDeNghi { get; set; }
        string LoaiCheDo { get; set; }
        string ID_M01B_595_Str { get; set; }
        /// <summary>
        /// STT is a non-nullable int, so it defaults to 0 when never set.
        /// </summary>
        int STT { get; set; }
        string HoTen { get; set; }
        string MaNhomHuong { get; set; }
        string SoSoJALREROHienCo { get; set; }
        string SoCMND { get; set; }
        string HinhThucNhan { get; set; }
        string SoTaiKhoan { get; set; }
        string TenChuTaiKhoan { get; set; }
        string MaTinhNganHang { get; set; }
        string MaNganHang { get; set; }
        string MaNhanVien { get; set; }
        string Ghichu { get; set; }
    }
}
