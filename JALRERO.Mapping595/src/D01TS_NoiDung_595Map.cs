/*
 * Maps the D01TS_NoiDung_595 entity to table tk595_D01TS_NoiDung, with an application-assigned key
 * and three plain columns named after their properties.
 */
using JALRERO.Core595.Domain.D01_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D01TS_NoiDung_595Map : ClassMap<D01TS_NoiDung_595>
    {
        public D01TS_NoiDung_595Map()
        {
            Table("tk595_D01TS_NoiDung");

            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.TenBangKe);
            Map(e => e.KemTheo);

        }
    }
}
