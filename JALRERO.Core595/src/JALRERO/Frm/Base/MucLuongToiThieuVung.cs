/*
 * Holds the regional minimum wage table in memory. A static constructor fills one shared list with
 * four fixed regions, and each entry exposes its amount and start date as display strings for the
 * configuration grid. The list is built once, on first use of LstMucLuongToiThieuVung, and nothing
 * here reloads or checks it.
 */
using System;
using System.Collections.Generic;

namespace JALRERO.Frm.Base
{
    public class MucLuongToiThieuVung
    {
        public int ID { get; set; }

        public string MaVung { get; set; }

        public string TenVung { get; set; }

        public double Tien { get; set; }

        public DateTime HieuLucTuNgay { get; set; }

        /// <summary>
        /// Null means open-ended; none of the four built-in regions sets it.
        /// </summary>
        public DateTime? HieuLucDenNgay { get; set; }

        // Columns of the regional minimum wage list in the system configuration (JALRERO.Frm FCauHinhHeThong)
        public double SoTien { get { return Tien; } }

        /// <summary>
        /// No decimals and current-culture grouping, so 3980000 shows as 3,980,000 under an English
        /// culture.
        /// </summary>
        public string SoTienHienThi { get { return Tien.ToString("#,##0"); } }

        /// <summary>
        /// The slashes are the culture's date separator, so the invariant culture gives "Hiệu lực
        /// từ 01/01/2018".
        /// </summary>
        public string GhiChu { get { return "Hiệu lực từ " + HieuLucTuNgay.ToString("dd/MM/yyyy"); } }
    }

    public static class LstMucLuongToiThieuVung
    {
        /// <summary>
        /// Public and mutable, so any caller can change the entries for the whole process.
        /// </summary>
        public static List<MucLuongToiThieuVung> lstLuong;
        static LstMucLuongToiThieuVung()
        {
            MucLuongToiThieuVung mucLuong_v1, mucLuong_v2, mucLuong_v3, mucLuong_v4;
            // Assigned before the try so that, if building an entry throws, the list stays empty
            // rather than null.
            lstLuong = new List<MucLuongToiThieuVung>();
            try
            {
                mucLuong_v1 = new MucLuongToiThieuVung();
                mucLuong_v1.ID = 1;
                mucLuong_v1.TenVung = "Vùng I";
                mucLuong_v1.Tien = 3980000;
                mucLuong_v1.HieuLucTuNgay = new DateTime(2018, 01, 01);
                mucLuong_v1.MaVung = "VUNG1";

                mucLuong_v2 = new MucLuongToiThieuVung();
                mucLuong_v2.ID = 2;
                mucLuong_v2.TenVung = "Vùng II";
                mucLuong_v2.Tien = 3530000;
                mucLuong_v2.HieuLucTuNgay = new DateTime(2018, 01, 01);
                mucLuong_v2.MaVung = "VUNG2";

                mucLuong_v3 = new MucLuongToiThieuVung();
                mucLuong_v3.ID = 3;
                mucLuong_v3.TenVung = "Vùng III";
                mucLuong_v3.Tien = 3090000;
                mucLuong_v3.HieuLucTuNgay = new DateTime(2018, 01, 01);
                mucLuong_v3.MaVung = "VUNG3";

                mucLuong_v4 = new MucLuongToiThieuVung();
                mucLuong_v4.ID = 4;
                mucLuong_v4.TenVung = "Vùng IV";
                mucLuong_v4.Tien = 2760000;
                mucLuong_v4.HieuLucTuNgay = new DateTime(2018, 01, 01);
                mucLuong_v4.MaVung = "VUNG4";

                lstLuong = new List<MucLuongToiThieuVung>();
                lstLuong.Add(mucLuong_v1);
                lstLuong.Add(mucLuong_v2);
                lstLuong.Add(mucLuong_v3);
                lstLuong.Add(mucLuong_v4);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the type still initializes and callers
                // see whatever list was in place.
                LogFile.LogExceptionToFile(ex, LogFileType.BUG, "");
            }
        }
    }
}
