/*
 * Maps TDGDT_NoiDung_595 to table tk595_TDGDT_NoiDung. Each property is stored in a column of the
 * same name.
 */
using JALRERO.Core595.Domain.TDGDT;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class TDGDT_NoiDung_595Map : ClassMap<TDGDT_NoiDung_595>
    {
        public TDGDT_NoiDung_595Map()
        {
            Table("tk595_TDGDT_NoiDung");

            // With an Assigned key the caller must supply ID, because NHibernate creates none on
            // save.
            Id(x => x.ID)
                .GeneratedBy.Assigned();

            // dot_ke_khai_id is a plain column, so NHibernate neither loads nor checks any row it
            // may refer to.
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);

            Map(e => e.TenVoNMTH);
            Map(e => e.CMNDVoNMTH);
            Map(e => e.TenChongNMTH);
            Map(e => e.CMNDChongNMTH);
            Map(e => e.TenVoMTH);
            Map(e => e.CMNDVoMTH);
            Map(e => e.TenChongMTH);
            Map(e => e.CMNDChongMTH);
            Map(e => e.TenDuaTre);
            Map(e => e.NgaySinhDuaTre);
            Map(e => e.NoiBanGiao);
        }
    }
}
