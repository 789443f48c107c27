/*
 * Maps tkDK04_Info to the table with the same name. The amnd_ and id fields, dot, thang, nam and
 * the next three properties use columns with the same names. Five more properties are stored in
 * generic add_info columns.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tkDK04_InfoMap : ClassMap<tkDK04_Info>
    {
        public tkDK04_InfoMap()
        {
            Table(typeof(tkDK04_Info).Name);

            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);

            Map(e => e.dot);
            Map(e => e.thang);
            Map(e => e.nam);

            Map(e => e.doi_tuong_tham_gia);
            Map(e => e.luong_co_so);
            Map(e => e.ty_le_nsnn_ho_tro);

            Map(e => e.nhan_vien_thu).Column("add_info_1");
            // Line order does not matter here: autoTinhMucTienDong is bound to add_info_3 and
            // Str_so_HSSV_da_co_the to add_info_2, whichever line comes first.
            Map(e => e.autoTinhMucTienDong).Column("add_info_3");
            Map(e => e.Str_so_HSSV_da_co_the).Column("add_info_2");
            Map(e => e.Str_tong_so_hoc_sinh).Column("add_info_4");
            Map(e => e.Str_so_HSSV_xin_cap_the).Column("add_info_5");
        }
    }
}
