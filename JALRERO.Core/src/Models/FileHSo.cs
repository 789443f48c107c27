using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
    /// <summary>
    /// H.ӦS
    /// </summary>
    public class FileHSo
    {
        public string id { get; set; }

        /// <summary>
        /// S Ԑ lm
        /// </summary>
        public string so_ho_so { get; set; }

        /// <summary>
        /// S Ԑ b sung
        /// </summary>
        public string so_ho_so_bs { get; set; }

        /// <summary>
        /// Mã quy trình
        /// </summary>
        public string ma_quy_trinh { get; set; }

        /// <summary>
        /// Tên quy trình
        /// </summary>
        public string ten_quy_trinh { get; set; }

        /// <summary>
        /// K k khai
        /// </summary>
        public string ky_ke_khai { get; set; }

        /// <summary>
        /// phuong án
        /// </summary>
        public string phuong_an { get; set; }

        /// <summary>
        /// S. file
        /// </summary>
        public int so_luong_file { get; set; }

        /// <summary>
        /// Tên  Ԑ
        /// </summary>
        public string ten_file_ho_so { get; set; }

        /// <summary>
        /// Mã giao V
        /// </summary>
        public string ma_giao_dich { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        public string user_name { get; set; }

        /// <summary>
        /// Mã Vvi
        /// </summary>
        public string ma_don_vi { get; set; }

        /// <summary>
        /// C thu
        /// </summary>
        public string ma_so_thue { get; set; }

        /// <summary>
        /// C quan Kthu
        /// </summary>
        public string ma_co_quan_ql { get; set; }

        /// <summary>
        /// Tchc thu id
        /// </summary>
        public string to_chuc_id { get; set; }

        /// <summary>
        /// Tên Ttc thu
        /// </summary>
        public string ten_to_chuc { get; set; }

        /// <summary>
        ///  vT gian gi ivan
        /// </summary>
        public string thoi_gian_gui_ivan { get; set; }

        /// <summary>
        /// MMã li
        /// </summary>
        public string ma_loi { get; set; }

        /// <summary>
        /// Tên li
        /// </summary>
        public string ten_loi { get; set; }

        /// <summary>
        /// Do d file no
        /// </summary>
        public string duong_dan_file_nop { get; set; }

        /// <summary>
        /// Do d file kt qu gi dch
        /// </summary>
        public string duong_dan_file_ket_qua_gd { get; set; }

        /// <summary>
        /// da k
        /// </summary>
        public string da_ky { get; set; }

        /// <summary>
        /// da gi
        /// </summary>
        public string da_gui { get; set; }

        /// <summary>
        /// vthi gian gi jalrero 
        /// </summary>
        public string thoi_gian_gui_jalrero { get; set; }

        /// <summary>
        /// S li gi
        /// </summary>
        public string so_lan_gui { get; set; }

        /// <summary>
        /// loi file
        /// </summary>
        public string loai_file { get; set; }

        /// <summary>
        /// email nk
        /// </summary>
        public string email_nkk { get; set; }

        #region B sung
        public string add_info_1 { get; set; }
        public string add_info_2 { get; set; }
        public string add_info_3 { get; set; }
        public string add_info_4 { get; set; }
        public string add_info_5 { get; set; }
        #endregion
        public FileHSo() { }
    }
}
