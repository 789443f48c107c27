/*
 * Maps the XNDT_NoiDung_595 entity to table tk595_XNDT_NoiDung; every column it maps besides ID
 * also appears in the GCN2 mapping.
 */
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class XNDT_NoiDung_595Map : ClassMap<JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595>
    {
        public XNDT_NoiDung_595Map()
        {
            Table("tk595_XNDT_NoiDung");
            // The caller assigns this key, so NHibernate does not generate it on insert.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.DonViLamViec);
            Map(e => e.ChanDoan);
            Map(e => e.SoNgayNghi);
            Map(e => e.TuNgay);
            Map(e => e.DenNgay);
        }
    }
}
