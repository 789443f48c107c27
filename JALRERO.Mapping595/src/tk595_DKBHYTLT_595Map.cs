/*
 * Maps tk595_DKBHYTLT to the table of the same name, with columns named after each property.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.DKBHYTLT;

namespace JALRERO.Mapping595
{
    public class tk595_DKBHYTLT_595Map : ClassMap<tk595_DKBHYTLT>
    {
        public tk595_DKBHYTLT_595Map()
        {
            Table("tk595_DKBHYTLT");
            // NHibernate generates no key here, so ID must be set before saving.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ho_ten);
            Map(e => e.so_so_jalrero);
            Map(e => e.tu_thang);
            Map(e => e.den_thang);
            Map(e => e.so_thang_lien_tuc);

        }
    }
}
