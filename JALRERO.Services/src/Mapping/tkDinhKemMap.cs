/*
 * Maps tkDinhKem to a table named after the class, with ID as the identifier. The listed
 * properties are stored in columns of their own names by default, except four that reuse the
 * generic add_info columns.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkDinhKemMap : ClassMap<tkDinhKem>
    {
        #region Constructor

        public tkDinhKemMap()
        {
            Table(typeof(tkDinhKem).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.loai);
            Map(e => e.duong_dan);
            Map(e => e.ten_dinh_kem);
            Map(e => e.so_hieu_van_ban);
            Map(e => e.ngay_ban_hanh);
            Map(e => e.co_quan_ban_hanh);
            Map(e => e.trich_yeu_van_ban);
            Map(e => e.to_khai);
            // These four properties fill add_info_1 to add_info_4, which is why the by-name
            // mappings start at add_info_5.
            Map(e => e.noi_dung_lap_ban_ke).Column("add_info_1");
            // pageSize and pageIndex are persisted like any other field, in add_info_2 and
            // add_info_3, so values set on an entity are written to its row when it is saved.
            Map(e => e.pageSize).Column("add_info_2");
            Map(e => e.pageIndex).Column("add_info_3");
            Map(e => e.ho_so_gui_kem).Column("add_info_4");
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
