/*
 * Extends the worker row NsLaoDongModel with the period and case details of a benefit claim: days,
 * from and to dates, the adjustment reason, the certificate serial, child and mother data, and a
 * medical assessment fee. Dates are kept as plain strings with no format check.
 */
using System;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class NsLaoDongModel_M01bHSB : NsLaoDongModel
    {
        public int? TongSoNgay { get; set; }

        public string TuNgayDonVi { get; set; }
        public string DotDaGiaiQuyet { get; set; }
        public string TuNgay { get; set; }
        public string DenNgay { get; set; }
        public string NgayNhanCon { get; set; }
        public string LyDoDieuChinh { get; set; }
        public string SoSeriCT { get; set; }
        public string NgayTroLaiLamviec { get; set; }
        public string ChiTieuXacDinh { get; set; }
        /// <summary>
        /// Being a nullable byte, this count can only range from 0 to 255.
        /// </summary>
        public byte? SoCCHoacThaiCL { get; set; }
        public string NgayMeChet { get; set; }
        public string MangThaiHo { get; set; }
        public string NgayKetLuan { get; set; }
        public string MasoJALREROCuaCon { get; set; }
        public string MasoJALREROCuaMe { get; set; }
        public string TheDRAROLORCuaCon { get; set; }
        public string TheDRAROLORCuaMe { get; set; }
        public string SoCMNDCuaMe { get; set; }
        public double? PhiGiamDinhYKhoa { get; set; }
        public string TenBenh { get; set; }
    }
}
