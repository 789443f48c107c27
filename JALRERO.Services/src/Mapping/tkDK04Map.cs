/*
 * Maps tkDK04 entities to a table named after the class. The first two blocks map properties to
 * columns with the same names. From so_the_drarolor onward, properties with their own names are
 * stored in the generic columns add_info_1 to add_info_18, while add_info_19 and add_info_20 keep
 * their own names.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tkDK04Map : ClassMap<tkDK04>
    {
        public tkDK04Map()
        {
            Table(typeof(tkDK04).Name); 

            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.reference_id);

            Map(e => e.phuong_an);
            Map(e => e.stt_nguoi_tham_gia);
            Map(e => e.stt_ho_gia_dinh);
            Map(e => e.ma_ho_gia_dinh);
            Map(e => e.ten_ho_gia_dinh);
            Map(e => e.ho_ten);
            Map(e => e.dia_chi_ma_thon_xom);
            Map(e => e.dia_chi_ten_thon_xom);
            Map(e => e.so_dinh_danh);
            Map(e => e.ngay_sinh);
            Map(e => e.ngay_thu_tien);
            Map(e => e.so_thang_dong);
            Map(e => e.so_tien_dong);
            Map(e => e.noi_dang_ky_kcb);
            Map(e => e.ghi_chu);

            Map(e => e.ma_vung);
            Map(e => e.ma_vung_sinh_song);
            Map(e => e.muc_huong_drarolor);
            Map(e => e.chi_co_nam_sinh);

            // Column() overrides the default column name, so so_the_drarolor is stored in
            // add_info_1. Raw SQL against this table must use the add_info names, while HQL and
            // criteria queries still use the property names.
            Map(e => e.so_the_drarolor).Column("add_info_1");
            Map(e => e.nam_sinh).Column("add_info_2");
            Map(e => e.ma_phong_ban).Column("add_info_3");
            Map(e => e.ma_dt).Column("add_info_4");
            Map(e => e.tu_ngay).Column("add_info_5");
            Map(e => e.tu_thang).Column("add_info_6");
            Map(e => e.den_thang).Column("add_info_7");
            Map(e => e.ty_le).Column("add_info_8");
            Map(e => e.ty_le_nsnn).Column("add_info_9");
            Map(e => e.ty_le_dong).Column("add_info_10");
            Map(e => e.muc_luong_dk).Column("add_info_11");
            Map(e => e.he_so_luong_dk).Column("add_info_12");
            Map(e => e.muc_luong).Column("add_info_13");
            Map(e => e.he_so_luong).Column("add_info_14");
            Map(e => e.tam_tru).Column("add_info_15");
            Map(e => e.so_bl).Column("add_info_16");
            Map(e => e.ngay_bl).Column("add_info_17");
            Map(e => e.ngay_tham_gia).Column("add_info_18");
            // These two lines complete the slots add_info_1 to add_info_20. NHibernate rejects a
            // mapping in which two writable properties claim the same column, so any new property
            // needs a slot that no other line here already uses.
            Map(e => e.add_info_19);
            Map(e => e.add_info_20);
        }
    }
}
