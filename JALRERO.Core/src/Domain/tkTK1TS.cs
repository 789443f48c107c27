/*
 * Holds one TK1-TS declaration row as plain virtual properties on top of tkBase, which adds the
 * period id, the procedure code and a Clone based on MemberwiseClone. Every property here is a
 * string or a nullable double, so that shallow clone gives an independent copy of this row's
 * values. Places are stored twice, as codes and as display names: for hometown, registered
 * household, current address, KCB province and hospital, and the ID card issuer.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Tờ khai TK1-TS (đăng ký, điều chỉnh thông tin người tham gia), gắn với dòng nguồn qua reference_id.
    /// </summary>
    [Serializable]
    public class tkTK1TS : tkBase
    {
        public virtual string reference_id { get; set; }
        public virtual string so_dinh_danh { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string ngay_sinh { get; set; }
        public virtual string gioi_tinh { get; set; }
        public virtual string quoc_tich { get; set; }
        /// <summary>
        /// The code and the name of a place are separate properties, and nothing here derives one
        /// from the other. Whoever changes a ma_ value must also set the matching ten_ value, or
        /// the two will disagree.
        /// </summary>
        public virtual string que_quan_ma_tinh_thanh { get; set; }
        public virtual string que_quan_ma_quan_huyen { get; set; }
        public virtual string que_quan_ma_phuong_xa { get; set; }
        public virtual string que_quan_ten_tinh_thanh { get; set; }
        public virtual string que_quan_ten_quan_huyen { get; set; }
        public virtual string que_quan_ten_phuong_xa { get; set; }
        public virtual string cmnd_so { get; set; }
        public virtual string ho_khau_ma_tinh_thanh { get; set; }
        public virtual string ho_khau_ma_quan_huyen { get; set; }
        public virtual string ho_khau_ma_phuong_xa { get; set; }
        public virtual string ho_khau_ten_tinh_thanh { get; set; }
        public virtual string ho_khau_ten_quan_huyen { get; set; }
        public virtual string ho_khau_ten_phuong_xa { get; set; }
        public virtual string ho_khau_chi_tiet { get; set; }
        public virtual string dia_chi_ma_tinh_thanh { get; set; }
        public virtual string dia_chi_ma_quan_huyen { get; set; }
        public virtual string dia_chi_ma_phuong_xa { get; set; }
        public virtual string dia_chi_ten_tinh_thanh { get; set; }
        public virtual string dia_chi_ten_quan_huyen { get; set; }
        public virtual string dia_chi_ten_phuong_xa { get; set; }
        public virtual string dia_chi_chi_tiet { get; set; }
        public virtual string kcb_ma_tinh_thanh { get; set; }
        public virtual string kcb_ten_tinh_thanh { get; set; }
        public virtual string kcb_ma_benh_vien { get; set; }
        public virtual string kcb_ten_benh_vien { get; set; }
        /// <summary>
        /// Nullable: null means no amount was given, which is distinct from an amount of zero.
        /// </summary>
        public virtual double? muc_tien_dong { get; set; }
        public virtual string phuong_thuc_dong { get; set; }
        public virtual string noi_dung_thay_doi { get; set; }
        public virtual string tai_lieu_kem_theo { get; set; }
        public virtual string cmnd_ma_noi_cap { get; set; }
        public virtual string cmnd_ten_noi_cap { get; set; }
        /// <summary>
        /// Kept as text like ngay_sinh, with no format enforced here.
        /// </summary>
        public virtual string cmnd_ngay_cap { get; set; }
        public virtual string que_quan_chi_tiet { get; set; }
        public virtual string dan_toc { get; set; }
        /// <summary>
        /// A string rather than a bool; the values it may take are decided by the code that fills
        /// it.
        /// </summary>
        public virtual string chi_co_nam_sinh_Str { get; set; }
        public virtual string add_info_7 { get; set; }
        public virtual string add_info_8 { get; set; }
        public virtual string add_info_9 { get; set; }
        public virtual string add_info_10 { get; set; }
        public virtual string add_info_11 { get; set; }
        public virtual string add_info_12 { get; set; }
        public virtual string add_info_13 { get; set; }
        public virtual string add_info_14 { get; set; }
        public virtual string add_info_15 { get; set; }
    }
}
