/*
 * Holds one record as a flat set of public auto-properties with no logic of its own. All of them
 * except so_luong_file are strings, so nothing checks format or range when a value is set.
 */
using System;

namespace DataObject
{
    /// <summary>
    /// The Serializable attribute is not inherited, so subclasses need their own. Runtime
    /// serialization of this type also requires BaseDomain to be serializable.
    /// </summary>
    [Serializable]
    public class TransactionInfoBase : BaseDomain, IPathSaveFileServerBase
    {
        /// <summary>
        /// Every property is virtual so derived types can override get or set. Each defaults to
        /// null except so_luong_file, which defaults to 0.
        /// </summary>
        public virtual string so_ho_so { get; set; }
        public virtual string so_ho_so_bs { get; set; }
        public virtual string ma_quy_trinh { get; set; }
        public virtual string ten_quy_trinh { get; set; }
        public virtual string ky_ke_khai { get; set; }
        public virtual string phuong_an { get; set; }
        /// <summary>
        /// so_luong_file is set on its own; nothing ties it to the file names stored below.
        /// </summary>
        public virtual int so_luong_file { get; set; }
        public virtual string ma_giao_dich { get; set; }
        public virtual string user_name { get; set; }
        public virtual string ma_don_vi { get; set; }
        public virtual string ma_so_thue { get; set; }
        public virtual string ma_co_quan_ql { get; set; }
        public virtual string ten_to_chuc { get; set; }
        /// <summary>
        /// thoi_gian_gui_ivan is a string, so any date or time stored here keeps whatever text
        /// format the writer used, and string comparison orders it by characters.
        /// </summary>
        public virtual string thoi_gian_gui_ivan { get; set; }
        public virtual string ma_loi { get; set; }
        public virtual string ten_loi { get; set; }
        public virtual string duong_dan_file_nop { get; set; }
        public virtual string ten_file_ho_so { get; set; }
        public virtual string dia_chi_server_file_nop { get; set; }
        public virtual string thu_muc_goc_luu_file { get; set; }
        public virtual string thu_muc_file_nop { get; set; }
        public virtual string loai_file { get; set; }
        public virtual string duong_dan_file_ket_qua_gd { get; set; }
        public virtual string da_ky { get; set; }
        public virtual string da_gui { get; set; }
        public virtual string thoi_gian_gui_jalrero { get; set; }
        public virtual string so_lan_gui { get; set; }
        public virtual string email_nkk { get; set; }
        public virtual string file_size { get; set; }
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string so_ho_so_ao { get; set; }
        public virtual string so_buoc { get; set; }
        public virtual string ma_ket_qua { get; set; }
        public virtual string mo_ta_ket_qua { get; set; }
        public virtual string trang_thai_quet { get; set; }
        public virtual string ngay_quet { get; set; }
        public virtual string add_info_9 { get; set; }
        public virtual string add_info_10 { get; set; }
        public virtual string dia_chi_server_file_ket_qua { get; set; }
        public virtual string thu_muc_goc_luu_file_ket_qua { get; set; }
        public virtual string thu_muc_file_nop_ket_qua { get; set; }
        public virtual string ten_file_ket_qua { get; set; }
        public virtual string ngay_cap_nhat { get; set; }
        public virtual string tinh_trang { get; set; }
        public virtual string tinh_trang_chung { get; set; }
        public virtual string noi_dung_loi { get; set; }
        /// <summary>
        /// system_version stays null until something sets it.
        /// </summary>
        public virtual string system_version { get; set; }
    }
}
