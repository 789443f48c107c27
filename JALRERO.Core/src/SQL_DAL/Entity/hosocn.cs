/*
 * Holds one employee row of a unit list as plain properties, mostly strings. Unlike the Domain
 * classes, it is not serializable and its properties are not virtual. The amount fields
 * tien_luong, he_so_luong and pc1 to pc5 are non-nullable decimals, so an absent value reads as 0
 * and cannot be told from a real zero.
 */
namespace SQL_DAL.Entity
{
    /// <summary>One employee of the Hà Nội unit list the gateway returns as "#"-separated fields (NsLaoDongModel_Service.GetHoSoCN_HN).</summary>
    public class hosocn
    {
        public string ma_don_vi { get; set; }
        public string ma_tinh { get; set; }
        public string ma_huyen { get; set; }
        public string so_dinh_danh { get; set; }
        public string ho_ten { get; set; }
        /// <summary>
        /// Dates are kept as text with no format check here, like ngay_cap_cmtnd and the contract
        /// dates below.
        /// </summary>
        public string ngay_sinh { get; set; }
        public string gioi_tinh { get; set; }
        public string ma_dan_toc { get; set; }
        public string chuc_vu { get; set; }
        public string ma_xa_gks { get; set; }
        public string ma_huyen_gks { get; set; }
        public string ma_tinh_gks { get; set; }
        public string cha_me { get; set; }
        public string than_nhan { get; set; }
        public string so_cmtnd { get; set; }
        public string ngay_cap_cmtnd { get; set; }
        public string noi_cap_cmtnd { get; set; }
        public string dia_chi_thuong_tru { get; set; }
        public string ma_xa_thuong_tru { get; set; }
        public string ten_xa_thuong_tru { get; set; }
        public string ma_huyen_thuong_tru { get; set; }
        public string ten_huyen_thuong_tru { get; set; }
        public string ma_tinh_thuong_tru { get; set; }
        public string dia_chi_tam_tru { get; set; }
        public string ma_xa_tam_tru { get; set; }
        /// <summary>
        /// ten_xa_thuong_tru1 and ten_huyen_thuong_tru1 sit among the tam_tru fields and are
        /// separate properties from ten_xa_thuong_tru and ten_huyen_thuong_tru, so refer to them by
        /// their exact names.
        /// </summary>
        public string ten_xa_thuong_tru1 { get; set; }
        public string ma_huyen_tam_tru { get; set; }
        public string ten_huyen_thuong_tru1 { get; set; }
        public string so_dien_thoai_lh { get; set; }
        public string email_lh { get; set; }
        public string ma_tinh_bv { get; set; }
        public string ma_bv { get; set; }
        public string so_hop_dong { get; set; }
        public string ngay_ky_hop_dong { get; set; }
        public string ngay_hieu_luc_hop_dong { get; set; }
        public string loai_hop_dong { get; set; }
        public string so_jalrero { get; set; }
        public string so_kcb { get; set; }
        public string ma_dt { get; set; }
        /// <summary>
        /// Each of these is 0 on a new instance, so a caller that needs to know whether a value
        /// arrived has to track that outside this class.
        /// </summary>
        public decimal tien_luong { get; set; }
        public decimal he_so_luong { get; set; }
        public decimal pc1 { get; set; }
        public decimal pc2 { get; set; }
        public decimal pc3 { get; set; }
        public decimal pc4 { get; set; }
        public decimal pc5 { get; set; }
        public string ma_qt { get; set; }
        public string pa { get; set; }
        public string id_sms { get; set; }
        /// <summary>
        /// add_info_1 to add_info_10 have no meaning fixed in this class.
        /// </summary>
        public string add_info_1 { get; set; }
        public string add_info_2 { get; set; }
        public string add_info_3 { get; set; }
        public string add_info_4 { get; set; }
        public string add_info_5 { get; set; }
        public string add_info_6 { get; set; }
        public string add_info_7 { get; set; }
        public string add_info_8 { get; set; }
        public string add_info_9 { get; set; }
        public string add_info_10 { get; set; }
    }
}
