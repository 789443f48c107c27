/*
 * Holds a flat set of auto-properties with no logic, mostly strings plus five DateTime values, one
 * bool and one int; nothing here checks them or keeps them consistent.
 */
namespace JALRERO.Utils
{
    public class dangky_dichvu
    {
        public string ID { get; set; }
        public string IdCongTy { get; set; }
        /// <summary>
        /// MaDonVi and madonvi differ only in case, so C# treats them as two separate properties
        /// that must each be set.
        /// </summary>
        public string MaDonVi { get; set; }
        public string CoQuanJALREROQuanLy { get; set; }
        public string TenChuTheCTS { get; set; }
        public string TenToChucCKS { get; set; }
        public string SoSerialCTS { get; set; }
        /// <summary>
        /// DateTime is a value type, so any date left unset reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public System.DateTime ThoiHanTuNgay { get; set; }
        public System.DateTime ThoiHanDenNgay { get; set; }
        public string Email { get; set; }
        public string SoDienThoai { get; set; }
        public System.DateTime NgayDangKy { get; set; }
        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        public bool DangHoatDong { get; set; }
        public string LyDoNgung { get; set; }
        public System.DateTime NgayNgungDichVu { get; set; }

        public string tenfilehoso { get; set; }
        public string madonvi { get; set; }
        public string masothue { get; set; }
        public string macoquanql { get; set; }
        public string UserHaNoi { get; set; }
        public string DangKyID { get; set; }
        public string TenCongTy { get; set; }
        public string TenCoQuanJALRERO { get; set; }
        public string NguoiGiaoDich { get; set; }
        public string SoCMND { get; set; }
        public System.DateTime NgayCapCMND { get; set; }
        public string TenTinhCapCMND { get; set; }
        /// <summary>
        /// Defaults to 0 when unset.
        /// </summary>
        public int TinhCapCMNDID { get; set; }
        public string DiaChiLHE { get; set; }
        public string DiaChi { get; set; }
        public string NhanKetQua { get; set; }
        public string masoquanlydonvi { get; set; }
        /// <summary>
        /// Stored as a string, so no date parsing happens here.
        /// </summary>
        public string lastupdated_at { get; set; }
        public string lastupdated_by { get; set; }
    }
}
