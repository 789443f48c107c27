using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.TK1_TS
{
    /// <summary>
    /// Mẫu TK1_TS
    /// </summary>
    public interface ITK1TS_LaoDong:IBase_HoTen,IBase_BV,IBase_KS,IBase_NN
    {
        /// <summary>
        /// Ngày sinh
        /// </summary>
        string NgaySinh { get; set; }
        /// <summary>
        /// Giới
        /// </summary>
        int? GioiTinh { get; set; }
        /// <summary>
        /// Quốc tich
        /// </summary>
        string QuocTich { get; set; }
        /// <summary>
        /// Dân tộc
        /// </summary>
        string DanToc { get; set; }
        /// <summary>
        /// Địa chỉ chỗ ở hiện tại
        /// </summary>
        string Diachi_NN { get; set; }
        /// <summary>
        /// Họ tên bố mẹ
        /// </summary>
        string Ten_ChaMe_Giamho { get; set; }
        /// <summary>
        /// Số JALRERO
        /// </summary>
        string MasoJALRERO { get; set; }
        /// <summary>
        /// Điện thoại liên hệ
        /// </summary>
        string Dienthoai_LH { get; set; }
        /// <summary>
        /// CMND
        /// </summary>
        string CMND { get; set; }
        /// <summary>
        /// Mã hộ gia đình
        /// </summary>
        string Maho_Giadinh { get; set; }
        /// <summary>
        /// Mức đóng
        /// </summary>
        int? Mucdong { get; set; }
        /// <summary>
        /// Phương thức đóng
        /// </summary>
        int? Phuongthuc { get; set; }
        /// <summary>
        /// Phương thức đóng
        /// </summary>
        string StrPhuongthuc { get; set; }
        /// <summary>
        /// Nội dung thay đổi
        /// </summary>
        string Noidung_Thaydoi { get; set; }
        /// <summary>
        /// Hồ sơ kèm theo
        /// </summary>
        string HosoKemtheo { get; set; }
        /// <summary>
        /// Đơn vị đóng chuyển
        /// </summary>
        int? CCNS { get; set; }
        /// <summary>
        /// ID To khai chi tiết
        /// </summary>
        string ID_TK1TS_STR { get; set; }
        /// <summary>
        /// Tên quốc tịch
        /// </summary>
        string TenQuocTich { get; set; }
        /// <summary>
        /// Tên dân tộc
        /// </summary>
        string TenDanToc { get; set; }
        /// <summary>
        /// Tên Tỉnh - Nơi khai sinh
        /// </summary>
        string TenTinh_KS { get; set; }
        /// <summary>
        /// Tên Huyện - Nơi khai sinh
        /// </summary>
        string TenHuyen_KS { get; set; }
        /// <summary>
        /// Tên Xã, Phường - Nơi khai sinh
        /// </summary>
        string TenXa_KS { get; set; }
        /// <summary>
        /// Tên Tỉnh - Nơi ở hiện tại
        /// </summary>
        string TenTinh_NN { get; set; }
        /// <summary>
        /// Tên Huyện - Nơi ở hiện tại
        /// </summary>
        string TenHuyen_NN { get; set; }
        /// <summary>
        /// Tên Xã, Phường - Nơi ở hiện tại
        /// </summary>
        string TenXa_NN { get; set; }
        /// <summary>
        /// Tên Tỉnh Bệnh viện
        /// </summary>
        string TenTinhBenhVien { get; set; }
        /// <summary>
        /// Tên Bệnh viện
        /// </summary>
        string TenBenhVien { get; set; }
        /// <summary>
        /// Là chủ hộ
        /// </summary>
        bool LaChuHo { get; set; }
    }
}
