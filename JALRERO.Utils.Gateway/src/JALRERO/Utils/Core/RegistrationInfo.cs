/*
 * Holds one registration record as a flat set of public get/set auto-properties with no
 * constructor, validation or behaviour, so any caller can read or overwrite any field in any
 * order.
 */
using System;

namespace JALRERO.Utils.Core
{
    public class RegistrationInfo
    {
        /// <summary>
        /// This is the only DateTime property; as a value type it holds DateTime.MinValue, not
        /// null, until it is assigned.
        /// </summary>
        public DateTime amnd_date { get; set; }
        /// <summary>
        /// This and every other string property stay null until set, because nothing in the class
        /// assigns defaults.
        /// </summary>
        public string ID { get; set; }
        public string id_cong_ty { get; set; }
        public string ten_to_chuc { get; set; }
        public string ten_co_quan_ql { get; set; }
        public string ten_chu_the_cts { get; set; }
        public string ten_to_chuc_cks { get; set; }
        public string so_serial { get; set; }
        /// <summary>
        /// Kept as a plain string, so no format or range is checked when a value is assigned.
        /// </summary>
        public string thoi_han_tu_ngay { get; set; }
        public string thoi_han_den_ngay { get; set; }
        public string email { get; set; }
        public string so_dien_thoai { get; set; }
        public string ngay_dang_ky { get; set; }
        /// <summary>
        /// Defaults to false when the record is built without setting it.
        /// </summary>
        public bool dang_hoat_dong { get; set; }
        public string ly_do_ngung { get; set; }
        public string ngay_ngung_dich_vu { get; set; }
        public string ma_loi { get; set; }
        public string ten_loi { get; set; }
        public string duong_dan_file_nop { get; set; }
        public string duong_dan_file_ket_qua_gd { get; set; }
        /// <summary>
        /// These three are strings rather than bool or int, so any text is accepted and callers
        /// must parse them themselves.
        /// </summary>
        public string da_ky { get; set; }
        public string da_gui { get; set; }
        public string thoi_gian_gui_jalrero { get; set; }
        public string so_lan_gui { get; set; }
        public string loai_file { get; set; }
        public string email_nkk { get; set; }
        public string dia_chi_server_file_nop { get; set; }
        public string thu_muc_goc_luu_file { get; set; }
        public string thu_muc_file_nop { get; set; }
        public string ten_file_ho_so { get; set; }
        public string ma_don_vi { get; set; }
        public string ma_so_thue { get; set; }
        public string ma_co_quan_ql { get; set; }
        /// <summary>
        /// Defaults to 0, and any int is accepted because there is no range check.
        /// </summary>
        public int loai_giao_dich { get; set; }
        public string nguoi_giao_dich { get; set; }
        public string so_cmnd { get; set; }
        public string ngay_cap_cmnd { get; set; }
        public string noi_cap_cmnd { get; set; }

        /// <summary>
        /// ID phiên đăng ký ở Cổng HN
        /// </summary>
        public string reg_hn_id { get; set; }
        public string username { get; set; }
        public string mat_khau { get; set; }

        /// <summary>
        /// The five add_info properties are independent strings with no rule linking them.
        /// </summary>
        public string add_info_1 { get; set; }
        public string add_info_2 { get; set; }
        public string add_info_3 { get; set; }
        public string add_info_4 { get; set; }
        public string add_info_5 { get; set; }

        /// <summary>
        /// Tên đơn vị quận huyện
        /// </summary>
        public string district_name { get; set; }
    }
}
