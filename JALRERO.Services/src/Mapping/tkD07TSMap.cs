/*
 * Maps tkD07TS to the tkD07TS table for NHibernate, with ID as the identifier and every other
 * listed property in a column named after it by default. Unlike the tkD02TS mapping, no property
 * is redirected to another column, so all fifteen add_info properties keep columns of their own
 * names. Properties left out of this constructor are not persisted through this mapping.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkD07TSMap : ClassMap<tkD07TS>
    {
        #region Constructor

        public tkD07TSMap()
        {
            // The table name is a fixed string here, so renaming the class leaves the table
            // unchanged, and pointing at another table needs an edit on this line.
            Table("tkD07TS");
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ho_ten);
            Map(e => e.nguoi_lao_dong_id);
            Map(e => e.so_so_jalrero);
            Map(e => e.so_the_drarolor);
            Map(e => e.noi_dung_thay_doi);
            Map(e => e.thong_tin_the_cu);
            Map(e => e.thong_tin_the_moi);
            Map(e => e.tu_thang_nam);
            Map(e => e.den_thang_nam);
            Map(e => e.can_cu_dieu_chinh);
            Map(e => e.ngay_sinh);
            Map(e => e.gioi_tinh);
            Map(e => e.ghi_chu);
            Map(e => e.kcb_ma_tinh_thanh);
            Map(e => e.kcb_ma_benh_vien);
            Map(e => e.tien_luong_huu_tro_cap);
            Map(e => e.ngay_tham_gia);
            Map(e => e.so_thang_dong);
            Map(e => e.add_info_1);
            Map(e => e.add_info_2);
            Map(e => e.add_info_3);
            Map(e => e.add_info_4);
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
