/*
 * Maps tk595_DKBHYTLT_Info to its same-named table. The caller supplies ID, and dot_ke_khai_id is
 * stored as a plain column with no mapped link.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.DKBHYTLT;

namespace JALRERO.Mapping595
{
    public class tk595_DKBHYTLT_Info_595Map : ClassMap<tk595_DKBHYTLT_Info>
    {
        public tk595_DKBHYTLT_Info_595Map()
        {
            Table("tk595_DKBHYTLT_Info");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.nguoi_lap_bieu);
            Map(e => e.ten_don_vi);
            Map(e => e.ma_don_vi);
        }
    }
}
