/*
 * Maps tkD02TS_Info to a table named after the class, with ID as the identifier and each other
 * property in a column of the same name by default.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkD02TS_InfoMap : ClassMap<tkD02TS_Info>
    {
        #region Constructor

        public tkD02TS_InfoMap()
        {
            Table(typeof(tkD02TS_Info).Name);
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
            Map(e => e.tong_so_so_jalrero);
            Map(e => e.tong_so_the_drarolor);
            Map(e => e.thoi_han_cap_the_drarolor_tu);
            Map(e => e.thoi_han_cap_the_drarolor_den);
            // nguoi_lap_bieu and tinh_huyen are stored in add_info_1 and add_info_2, so only
            // add_info_3 to add_info_5 are mapped by name.
            Map(e => e.nguoi_lap_bieu).Column("add_info_1");
            Map(e => e.tinh_huyen).Column("add_info_2");
            Map(e => e.add_info_3);
            Map(e => e.add_info_4);
            Map(e => e.add_info_5);
        }

        #endregion
    }
}
