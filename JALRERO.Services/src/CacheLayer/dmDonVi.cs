/*
 * Holds one unit's general information as plain properties with no logic. Every member is a
 * string, including the date, year and ID members, so any date or number is kept as text.
 */
namespace JALRERO.Services.CacheLayer
{
    /// <summary>
    /// Thông tin đơn vị mà màn hình thông tin chung (ThongTinChung) hiện và sửa
    /// </summary>
    public class dmDonVi
    {
        public string ID { get; set; }
        public string ConnectID { get; set; }
        public string MaDonVi { get; set; }
        public string TenDonVi { get; set; }
        public string MaDonViQuanLy { get; set; }
        public string LoaiQuanLy { get; set; }
        public string MaSoThue { get; set; }
        public string MaCapDonVi { get; set; }
        public string MaQuanHuyen { get; set; }
        /// <summary>
        /// This is stored as text, and no date format is enforced here.
        /// </summary>
        public string NgayThamGiaJALRERO { get; set; }
        public string DiaChi { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string NguoiLienHe { get; set; }
        public string SoTaiKhoan { get; set; }
        public string NganHang { get; set; }
        public string SoGiayPhep { get; set; }
        public string NamTaiChinh { get; set; }
        public string TinhID { get; set; }
        public string LoaiDonViID { get; set; }
        public string CoQuanBHXHID { get; set; }
    }
}
