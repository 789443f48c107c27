/*
 * Maps tkDK05 entities to a table named after the class. Most properties use columns with the same
 * names, but several are redirected with Column() to columns whose names differ from the property.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tkDK05Map : ClassMap<tkDK05>
    {
        public tkDK05Map()
        {
            Table(typeof(tkDK05).Name);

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

            Map(e => e.stt);
            Map(e => e.ho_ten);
            Map(e => e.nguoi_lao_dong_id);
            // The property so_so_jalrero is stored in the column so_dinh_danh, so SQL that reads
            // this table finds the value under so_dinh_danh.
            Map(e => e.so_so_jalrero).Column("so_dinh_danh");
            Map(e => e.ngay_sinh);
            Map(e => e.gioi_tinh);
            Map(e => e.ngay_tham_gia);
            Map(e => e.so_thang_dong);

            Map(e => e.kcb_ma_tinh_thanh);
            Map(e => e.kcb_ten_tinh_thanh);
            Map(e => e.kcb_ma_benh_vien);
            Map(e => e.kcb_ten_benh_vien);

            Map(e => e.ghi_chu); 

            Map(e => e.ma_xa_phuong_thitran);
            Map(e => e.ten_xa_phuong_thitran); 
            Map(e => e.ma_thon_ban_todanpho);
            Map(e => e.ten_thon_ban_todanpho);

            Map(e => e.phuong_an);
            Map(e => e.muc_huong_drarolor);
            Map(e => e.chi_co_nam_sinh);
            Map(e => e.mavungss);
            Map(e => e.chame); 

            // Three renamed properties take the slots add_info_10 to add_info_12. The slots
            // add_info_13 to add_info_15 follow, mapped under their own names. No line here maps
            // add_info_1 to add_info_9.
            Map(e => e.loai_bao_cao).Column("add_info_10");
            Map(e => e.tra_the_Str).Column("add_info_11");
            Map(e => e.so_the_drarolor).Column("add_info_12");
            Map(e => e.add_info_13);
            Map(e => e.add_info_14); 

            Map(e => e.add_info_15);
        }
    }  
}
