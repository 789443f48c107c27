/*
 * Describes a per-worker record for D03_TS. The System import supplies DateTime for the
 * NgayBienLai and Tungay properties.
 */
using System;

namespace JALRERO.Core595.Domain.D03_TS
{
   public interface ID03TS_LaoDong
    {
        string HoTen { get; set; }
        string MasoJALRERO { get; set; }
        /// <summary>
        /// NgaySinh is a string, while NgayBienLai and Tungay are DateTime?, so callers must handle
        /// both forms.
        /// </summary>
        string NgaySinh { get; set; }
        int? GioiTinh { get; set; }
        string MaTinhBenhVien { get; set; }
        string MaBenhVien { get; set; }
        DateTime? NgayBienLai { get; set; }
        string SoBienLai { get; set; }
        double? Tiendong { get; set; }
        int? TyleNSNN { get; set; }
        DateTime? Tungay { get; set; }
        int? Sothang { get; set; }
        string Ghichu { get; set; }
        int? CCNS { get; set; }
        string PA { get; set; }
        string MavungSS { get; set; }
        int? Loai { get; set; }
        double? MucHuong { get; set; }
        string MaPhongBan { get; set; }
    }
}
