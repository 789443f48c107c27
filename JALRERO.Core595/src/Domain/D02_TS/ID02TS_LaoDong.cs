/*
 * Describes a per-worker record for D02_TS. Its amounts are nullable doubles and ints that can be
 * left unset, and TuThang and DenThang are plain strings.
 */
namespace JALRERO.Core595.Domain.D02_TS
{
   public interface ID02TS_LaoDong
    {
        string HoTen { get; set; }
        string MasoJALRERO { get; set; }
        string ChucVu { get; set; }
        double? TienLuong {get; set;}
        double? PhuCapCV { get; set; }
        int? PhuCapTNVK { get; set; }
        int? PhuCapTNNghe { get; set; }
        int? PhuCapLuong { get; set; }
        double? PhuCapBosung { get; set; }
        string TuThang { get; set; }
        string DenThang { get; set; }
        string Ghichu { get; set; }
        string PA { get; set; }
        double? TyleDong { get; set; }
        /// <summary>
        /// TinhLai and DaCoSo are non-nullable ints, so an unset value reads as 0 rather than null.
        /// </summary>
        int TinhLai { get; set; }
        int DaCoSo { get; set; }
        double? MucHuong { get; set; }
        string MaPhongBan { get; set; }
        string MavungSS { get; set; }
        string MavungLTT { get; set; }
    }
}
