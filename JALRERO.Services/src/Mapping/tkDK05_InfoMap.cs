/*
 * Maps tkDK05_Info to the table with the same name. The amnd_ and id fields, so, thang, nam,
 * doi_tuong_tham_gia and luong_co_so use columns with the same names.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tkDK05_InfoMap : ClassMap<tkDK05_Info>
    {
        public tkDK05_InfoMap()
        {
            Table(typeof(tkDK05_Info).Name);

            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);

            Map(e => e.so);
            Map(e => e.thang);
            Map(e => e.nam);

            Map(e => e.doi_tuong_tham_gia);
            Map(e => e.luong_co_so);

            // tinh_thanhpho through thay_mat_don_vi are stored in add_info_1 to add_info_5 in the
            // order shown. Another property of this map must not take any of those five columns.
            Map(e => e.tinh_thanhpho).Column("add_info_1");
            Map(e => e.quan_huyen).Column("add_info_2");
            Map(e => e.xa_phuong).Column("add_info_3");
            Map(e => e.nguoi_lap_bieu).Column("add_info_4");
            Map(e => e.thay_mat_don_vi).Column("add_info_5");
        }
    }
}
