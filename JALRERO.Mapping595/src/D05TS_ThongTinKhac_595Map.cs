/*
 * Maps D05TS_ThongTinKhac_595 to table tk595_D05TS_ThongTinKhac, with an application-assigned ID
 * plus two scalar columns named after their properties.
 */
using JALRERO.Core595.Domain.D05_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D05TS_ThongTinKhac_595Map : ClassMap<D05TS_ThongTinKhac_595>
    {
        public D05TS_ThongTinKhac_595Map()
        {
            Table("tk595_D05TS_ThongTinKhac");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.SoSoJALRERO);
        }
    }
}
