/*
 * Describes a per-worker record for D05_TS. Every amount is a nullable int, so unset values read
 * as null rather than 0, and TuThang is a string.
 */
namespace JALRERO.Core595.Domain.D05_TS
{
   public interface ID05TS_LaoDong
    {
        string HoTen { get; set; }
        string MasoJALRERO { get; set; }
        int? MucTien { get; set; }
        string TuThang { get; set; }
        int? Sothang { get; set; }
        int? Tongtien { get; set; }
        int? TienTudong { get; set; }
        int? TienHotro { get; set; }
        string Ghichu { get; set; }
        string PA { get; set; }
        int? Tyle { get; set; }
        int? TyleNSNN { get; set; }
        int? Heso { get; set; }
        string StrPhuongthuc { get; set; }
    }
}
