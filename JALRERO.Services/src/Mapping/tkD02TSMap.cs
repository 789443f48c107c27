/*
 * Tells NHibernate, through FluentNHibernate, how to store tkD02TS objects. The constructor
 * registers the table, the identifier and one column for each listed property, and NHibernate
 * reads this when the session factory is built from the mapping classes. A property mapped without
 * a Column call takes a column named after itself by default. Four properties are redirected into
 * generic add_info columns instead.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkD02TSMap : ClassMap<tkD02TS>
    {
        #region Constructor

        public tkD02TSMap()
        {
            // The table name comes from the entity class name, so renaming tkD02TS also changes
            // the table this mapping reads and writes.
            Table(typeof(tkD02TS).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.reference_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.phuong_an);
            Map(e => e.stt);
            Map(e => e.ho_ten);
            Map(e => e.nguoi_lao_dong_id);
            Map(e => e.so_so_jalrero);
            Map(e => e.so_the_drarolor);
            Map(e => e.chuc_vu);
            Map(e => e.dau_ky_muc_luong);
            Map(e => e.dau_ky_he_so);
            Map(e => e.dau_ky_he_so_chuc_vu);
            Map(e => e.dau_ky_tham_nien_vuot_khung);
            Map(e => e.dau_ky_tham_nien_nghe);
            Map(e => e.dau_ky_phu_cap_khac);
            Map(e => e.dau_ky_cac_khoan_bo_sung);
            Map(e => e.cuoi_ky_muc_luong);
            Map(e => e.cuoi_ky_he_so);
            Map(e => e.cuoi_ky_he_so_chuc_vu);
            Map(e => e.cuoi_ky_tham_nien_vuot_khung);
            Map(e => e.cuoi_ky_tham_nien_nghe);
            Map(e => e.cuoi_ky_phu_cap_khac);
            Map(e => e.cuoi_ky_cac_khoan_bo_sung);
            Map(e => e.tu_thang_nam);
            Map(e => e.den_thang_nam);
            Map(e => e.ghi_chu);
            Map(e => e.tra_the);
            Map(e => e.ngay_tra_the);
            Map(e => e.ty_le_dong);
            Map(e => e.tinh_lai);
            Map(e => e.da_co_so);
            Map(e => e.ma_vung_luong_toi_thieu);
            Map(e => e.ma_vung_sinh_song);
            Map(e => e.muc_huong_drarolor);
            Map(e => e.chi_co_nam_sinh);
            Map(e => e.loai_bao_cao);
            // These four properties occupy add_info_1 to add_info_4, which is why only add_info_5
            // onward are mapped by their own names below. A new field should take a column that is
            // not already listed, because one column mapped twice in the same entity is rejected
            // by NHibernate.
            Map(e => e.phu_cap_luong_String).Column("add_info_1");
            Map(e => e.phuong_thuc_nhap).Column("add_info_2");
            Map(e => e.dau_ky_phu_cap_luong_String).Column("add_info_3");
            Map(e => e.ma_phong_ban).Column("add_info_4");
            Map(e => e.add_info_5);
            Map(e => e.add_info_6);
            Map(e => e.add_info_7);
            Map(e => e.add_info_8);
            Map(e => e.add_info_9);
            Map(e => e.add_info_10);
            Map(e => e.add_info_11);
            Map(e => e.add_info_12);
            Map(e => e.add_info_13);
            Map(e => e.add_info_14);
            Map(e => e.add_info_15);
        }

        #endregion
    }
}
