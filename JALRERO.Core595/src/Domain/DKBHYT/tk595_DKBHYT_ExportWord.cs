/*
 * Holds the values for a Word export. Header fields are plain strings, including counts and dates.
 * Three separate lists of tk595_DKBHYT records sit alongside them, and the constructor is the only
 * code that fills them.
 */
using System.Collections.Generic;

namespace JALRERO.Core595.Domain.DKBHYT
{
    public class tk595_DKBHYT_ExportWord
    {
        /// <summary>
        /// Counts and dates are strings too, so callers must format them before assigning.
        /// </summary>
        public string TenDonVi { get; set; }
        public string MaDonVi { get; set; }
        public string ThangHienTai { get; set; }
        public string TongSoLaoDongCuaDonViQuanLy { get; set; }
        public string SoLaoDongKhongCapThe { get; set; }
        public string SoLaoDongDeNghiCapThe { get; set; }
        public string SoLaoDongNghiOmDaiNgay { get; set; }
        public string TuNgay { get; set; }
        public string DenNgay { get; set; }
        public string NguoiLapBieu { get; set; }

        public List<tk595_DKBHYT> ListLaoDongNghiOmDaiNgay { get; set; }
        public List<tk595_DKBHYT> ListLaoDongDeNghiKhongCapThe { get; set; }
        public List<tk595_DKBHYT> ListDieuChinhKhac { get; set; }
        /// <summary>
        /// Starts all three lists empty so records can be added without null checks. A setter can
        /// still replace a list with null later.
        /// </summary>
        public tk595_DKBHYT_ExportWord()
        {
            ListLaoDongNghiOmDaiNgay = new List<tk595_DKBHYT>();
            ListLaoDongDeNghiKhongCapThe = new List<tk595_DKBHYT>();
            ListDieuChinhKhac = new List<tk595_DKBHYT>();
        }
    }
}
