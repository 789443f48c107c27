using JALRERO.Utils.View;
using System.Collections.Generic;

namespace JALRERO.Utils.Core
{
    public class TransactionInfo
    {
        public string id { get; set; }
        public string so_ho_so { get; set; }
        public string so_ho_so_bs { get; set; }
        public string ma_quy_trinh { get; set; }
        public string ten_quy_trinh { get; set; }
        public string ky_ke_khai { get; set; }
        public string phuong_an { get; set; }
        public int so_luong_file { get; set; }
        public string ten_file_ho_so { get; set; }
        public string ma_giao_dich { get; set; }
        public string user_name { get; set; }
        public string ma_don_vi { get; set; }
        public string ma_so_thue { get; set; }
        public string ma_co_quan_ql { get; set; }
        public string ten_co_quan_ql { get; set; }
        public string to_chuc_id { get; set; }
        public string ten_to_chuc { get; set; }
        public string loai_file { get; set; }
        /// <summary>
        /// Email nhận thông báo kết quả hồ sơ HN (email này lấy từ WorkFlow-QuyTrinhService)
        /// </summary>
        public string email_nkk { get; set; }
        public string file_size { get; set; }
        /// <summary>
        /// Danh sách các file của giao dịch phi tiền mặt cần xuất
        /// </summary>
        public string xuat_file { get; set; }
        /// <summary>
        /// Tên hệ thống thông quan điện tử
        /// </summary>
        public string system_version { get; set; }
        /// <summary>
        /// Thông tin dự phòng 6: tên đơn vị trao đổi database
        /// </summary>
        public string add_info_6 { get; set; }
        /// <summary>
        /// Tên file đính kèm kết quả HN
        /// </summary>
        public string ten_file_ket_qua { get; set; }

        /// <summary>
        /// Thời gian gửi YC hoàn nguyên cho HQ
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string thoi_gian_gui_ivan { get; set; }
        /// <summary>
        /// Gói thông tin đã được gửi yêu cầu hoàn nguyên chưa --> đã gửi yêu cầu hoàn nguyên là 1, ngược lại là 0
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string da_gui { get; set; }
        /// <summary>
        /// Thời gian gửi thông báo kết quả HN về cho JALRERO
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string thoi_gian_gui_jalrero { get; set; }
        /// <summary>
        /// Mã lỗi nếu có lỗi xảy ra
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string ma_loi { get; set; }
        /// <summary>
        /// Tên mã lỗi nếu có lỗi xảy ra
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string ten_loi { get; set; }
        /// <summary>
        /// Nội dung câu lệnh HQ trả về nếu có lỗi xảy ra
        /// </summary>
        public string noi_dung_loi { get; set; }
        /// <summary>
        /// Thông tin dự phòng 1: Trạng thái chung
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public string add_info_1 { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public string ngay_cap_nhat { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public string tinh_trang_chung { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public List<EmailKquaHN_AttachFileView> list_attach { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TransactionInfo() { }
    }
}
