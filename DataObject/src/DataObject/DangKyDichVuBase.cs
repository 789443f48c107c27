/*
 * A serializable record of one service registration and its filing: who registered and their
 * certificate details, contact data, paths of the submitted and result files, sign/send flags,
 * result codes, and the extra fields of the change and stop screens. It extends BaseDomain and
 * implements IPathSaveFileServerBase, and it has no logic of its own. Every property is a virtual
 * auto-property, so derived types can override any of them. Most dates are plain strings, while
 * the later screen fields use nullable DateTime.
 */
using Newtonsoft.Json;
using System;


namespace DataObject
{
    /// <summary>
    /// With auto-properties, runtime serialization writes the compiler-generated backing fields, so
    /// renaming a property changes the serialized shape.
    /// </summary>
    [Serializable]
    public class DangKyDichVuBase: BaseDomain, IPathSaveFileServerBase
    {
        /// <summary>
        /// The key is a string and nothing here assigns it, so a new instance starts with a null
        /// ID.
        /// </summary>
        public virtual string ID { get; set; }

        public virtual string ten_to_chuc { get; set; }
        public virtual string ten_chu_the_cts { get; set; }

        public virtual string ten_to_chuc_cks { get; set; }

        public virtual string so_serial { get; set; }

        /// <summary>
        /// Stored as free text: no date format is enforced here, so any code that compares these
        /// dates must parse them first.
        /// </summary>
        public virtual string thoi_han_tu_ngay { get; set; }

        public virtual string thoi_han_den_ngay { get; set; }

        public virtual string email { get; set; }

        public virtual string so_dien_thoai { get; set; }

        public virtual string ngay_dang_ky { get; set; }

        /// <summary>
        /// A bool defaults to false, so a newly built instance reads as not active until this is
        /// set.
        /// </summary>
        public virtual bool dang_hoat_dong { get; set; }
        public virtual string ly_do_ngung { get; set; }
        public virtual string ngay_ngung_dich_vu { get; set; }
        /// <summary>
        /// mã lỗi
        /// </summary>
        public virtual string ma_loi { get; set; }
        /// <summary>
        /// tên lỗi
        /// </summary>
        public virtual string ten_loi { get; set; }
        /// <summary>
        /// đường dẫn chi tiết file nộp lên server
        /// </summary>
        public virtual string duong_dan_file_nop { get; set; }
        /// <summary>
        /// đường dẫn chi tiết file kết quả gd
        /// </summary>
        public virtual string duong_dan_file_ket_qua_gd { get; set; }

        /// <summary>
        /// 0/1. 0 là chưa ký, 1 là đã ký.
        /// </summary>
        public virtual string da_ky { get; set; }
        /// <summary>
        /// 0/1. 0 là chưa gửi, 1 là đã gửi.
        /// </summary>
        public virtual string da_gui { get; set; }
        public virtual string thoi_gian_gui_jalrero { get; set; }
        /// <summary>
        /// The send count is a string, so code that increments it must parse it and handle null.
        /// </summary>
        public virtual string so_lan_gui { get; set; }
        public virtual string email_nkk { get; set; }
        public virtual string loai_file { get; set; }
        public virtual string dia_chi_server_file_nop { get; set; }
        public virtual string thu_muc_goc_luu_file { get; set; }
        public virtual string thu_muc_file_nop { get; set; }
        public virtual string ten_file_ho_so { get; set; }
        public virtual string ma_don_vi { get; set; }
        public virtual string ma_so_thue { get; set; }
        public virtual string ma_co_quan_ql { get; set; }
        /// <summary>
        /// An int defaults to 0, so 0 cannot be told apart from a value that was never set.
        /// </summary>
        public virtual int loai_giao_dich { get; set; }
        public virtual string dia_chi_dang_ky { get; set; }
        public virtual string dia_chi_lien_he { get; set; }
        public virtual string nhan_ket_qua { get; set; }
        public virtual string so_ho_so_ao { get; set; }
        public virtual string so_ho_so { get; set; }
        public virtual string ngay_cap_nhat { get; set; }
        public virtual string so_buoc { get; set; }
        public virtual string ma_ket_qua { get; set; }
        public virtual string mo_ta_ket_qua { get; set; }
        public virtual string trang_thai_quet { get; set; }
        /// <summary>
        /// thông tin token
        /// </summary>
        public virtual string token_info { get; set; }
        public virtual string masoquanlydonvi { get; set; }
        public virtual string lastupdated_by { get; set; }

        // Fields of the 595 change and stop screens (ModuleGiaoDichDienTu595).
        public virtual string dia_chi { get; set; }
        /// <summary>
        /// This is a separate property from so_dien_thoai, and setting one does not fill the other.
        /// </summary>
        public virtual string dien_thoai { get; set; }
        public virtual string noi_dung_thay_doi { get; set; }
        public virtual string so_giay_phep { get; set; }
        public virtual string nguoi_dai_dien { get; set; }
        public virtual string chuc_vu { get; set; }
        public virtual string dien_thoai_nguoi_dai_dien { get; set; }
        public virtual string loai_doi_tuong { get; set; }
        public virtual string ten_chu_the { get; set; }
        public virtual string nha_cung_cap { get; set; }
        public virtual string ma_dang_ky { get; set; }
        public virtual string nguoi_lien_he { get; set; }
        public virtual string so_di_dong { get; set; }
        public virtual string loai_ngung { get; set; }
        public virtual string ten_co_quan { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string so_cmnd { get; set; }
        /// <summary>
        /// This is independent of so_serial, so each screen reads whichever property it writes.
        /// </summary>
        public virtual string serial { get; set; }
        public virtual string ho_ten_nlh_cd { get; set; }
        public virtual string loai_dv { get; set; }
        /// <summary>
        /// Null here means no date was given, unlike the string dates above, where an empty or
        /// malformed value is also accepted.
        /// </summary>
        public virtual DateTime? ngay_cap { get; set; }
        public virtual DateTime? ngay_lap { get; set; }
        public virtual DateTime? tu_ngay { get; set; }
        public virtual DateTime? den_ngay { get; set; }
        /// <summary>
        /// This date is kept apart from the string ngay_ngung_dich_vu, so the two can disagree.
        /// </summary>
        public virtual DateTime? ngay_ngung { get; set; }
        public virtual DateTime? ngay_batdau_bb { get; set; }
        public virtual DateTime? ngay_ketthuc_bb { get; set; }
    }
}
