/*
 * Maps tkD07TS_Info to the fixed table name tkD07TS_Info, with ID as the identifier and each
 * listed property, add_info_1 to add_info_5 included, in a column of its own name by default.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkD07TS_InfoMap : ClassMap<tkD07TS_Info>
    {
        #region Constructor

        public tkD07TS_InfoMap()
        {
            Table("tkD07TS_Info");
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.don_so);
            Map(e => e.thang);
            Map(e => e.nam);
            Map(e => e.ngay);
            Map(e => e.add_info_1);
            Map(e => e.add_info_2);
            Map(e => e.add_info_3);
            Map(e => e.add_info_4);
            Map(e => e.add_info_5);
        }

        #endregion
    }
}
