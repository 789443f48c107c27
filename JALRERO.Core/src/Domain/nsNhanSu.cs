/*
 * Holds one staff record as a flat set of virtual auto-properties, serializable and derived from
 * domain, with no behaviour of its own. Almost every value is a string, dates and months included,
 * so no format or range is checked here. muc_dong_drarolor is the only number and is nullable, so
 * null means no amount was set. The properties are virtual, so a subclass or runtime proxy can
 * override them.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Nhân sự của đơn vị (thế hệ cũ, bảng nsNhanSu); nsPhongBan đổi ma_phong_ban của các dòng này.
    /// </summary>
    [Serializable]
    public class nsNhanSu : domain
    {
        public virtual string ma_so { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string ho { get; set; }
        public virtual string ten { get; set; }
        /// <summary>
        /// Stored as text, like tu_thang and den_thang below, so any date format the caller writes
        /// is kept as is. Sorting or comparing these values as strings follows calendar order only
        /// if that format allows it.
        /// </summary>
        public virtual string ngay_sinh { get; set; }
        public virtual string gioi_tinh { get; set; }
        public virtual string dan_toc { get; set; }
        public virtual string dinh_danh { get; set; }
        public virtual string ma_so_the { get; set; }
        public virtual string ma_phong_ban { get; set; }
        public virtual string chuc_vu { get; set; }
        public virtual string email { get; set; }
        public virtual string dt_lien_he { get; set; }
        /// <summary>
        /// Two address code sets coexist: dia_chi_ma_tinh/huyen/xa here and
        /// dia_chi_ma_tinh_thanh/quan_huyen/phuong_xa further down. Nothing in this class keeps
        /// them in step, so code that writes one set must decide whether the other needs the same
        /// values.
        /// </summary>
        public virtual string dia_chi_ma_tinh { get; set; }
        public virtual string dia_chi_ma_huyen { get; set; }
        public virtual string dia_chi_ma_xa { get; set; }
        public virtual string dia_chi_chi_tiet { get; set; }
        public virtual string dia_chi_lien_he { get; set; }
        public virtual string ma_tinh { get; set; }
        public virtual string ma_kv { get; set; }
        public virtual string ma_cs_kcb { get; set; }
        public virtual string ten_cs_kcb { get; set; }
        public virtual string cv_noi_tl { get; set; }
        public virtual string tinh_noi_tl { get; set; }
        public virtual string huyen_noi_tl { get; set; }
        public virtual string xa_noi_tl { get; set; }
        public virtual string tu_thang { get; set; }
        public virtual string den_thang { get; set; }
        public virtual string ty_le_dong { get; set; }
        public virtual double? muc_dong_drarolor { get; set; }
        public virtual string quoc_tich { get; set; }
        public virtual string ho_khau_ma_tinh_thanh { get; set; }
        public virtual string ho_khau_ma_quan_huyen { get; set; }
        public virtual string ho_khau_ma_phuong_xa { get; set; }
        public virtual string dia_chi_ma_tinh_thanh { get; set; }
        public virtual string dia_chi_ma_quan_huyen { get; set; }
        public virtual string dia_chi_ma_phuong_xa { get; set; }
        public virtual string cha_me_nguoi_giam_ho { get; set; }
        public virtual string so_so_jalrero { get; set; }
        public virtual string dien_thoai { get; set; }
        /// <summary>
        /// Separate from dinh_danh and ma_so_the above; setting one does not fill the others.
        /// </summary>
        public virtual string cmnd_so { get; set; }
        public virtual string kcb_ma_tinh_thanh { get; set; }
        public virtual string kcb_ma_benh_vien { get; set; }
        public virtual string phuong_an { get; set; }
        public virtual string ty_le_DRAROLOR { get; set; }
        public virtual string ma_vung { get; set; }
    }
}
