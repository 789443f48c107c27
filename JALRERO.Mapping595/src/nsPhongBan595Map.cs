/*
 * Maps nsPhongBan595 to table nsPhongBan, whose name lacks the 595 suffix, with an assigned ID.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain;

namespace JALRERO.Mapping595
{
    public class nsPhongBan595Map : ClassMap<nsPhongBan595>
    {
        public nsPhongBan595Map()
        {
            Table("nsPhongBan");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.ten);
            Map(e => e.ma);
            Map(e => e.phong_ban_id);
            // parent_id is a plain value, not a mapped reference, so a parent row is not loaded
            // with it.
            Map(e => e.parent_id);
        }
    }
}
