/*
 * Maps TTMTH_NoiDung_595 to table tk595_TTMTH_NoiDung, with a column of the same name for each
 * property.
 */
using JALRERO.Core595.Domain.TTMTH;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class TTMTH_NoiDung_595Map : ClassMap<TTMTH_NoiDung_595>
    {
        public TTMTH_NoiDung_595Map()
        {
            Table("tk595_TTMTH_NoiDung");

            // The ID is Assigned and must be set by the caller before saving.
            Id(x => x.ID)
                .GeneratedBy.Assigned();

            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);

            Map(e => e.NgayLap);
            Map(e => e.ChungThuc);
            // These eight name and CMND properties have the same names as in TDGDT_NoiDung_595Map.
            Map(e => e.TenVoNMTH);
            Map(e => e.CMNDVoNMTH);
            Map(e => e.TenChongNMTH);
            Map(e => e.CMNDChongNMTH);
            Map(e => e.TenVoMTH);
            Map(e => e.CMNDVoMTH);
            Map(e => e.TenChongMTH);
            Map(e => e.CMNDChongMTH);
        }
    }
}
