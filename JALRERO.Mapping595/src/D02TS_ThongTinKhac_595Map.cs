/*
 * Maps D02TS_ThongTinKhac_595 to table tk595_D02TS_ThongTinKhac, with one scalar column per
 * property under an ID that callers assign before saving.
 */
using JALRERO.Core595.Domain.D02_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D02TS_ThongTinKhac_595Map : ClassMap<D02TS_ThongTinKhac_595>
    {
        public D02TS_ThongTinKhac_595Map()
        {
            Table("tk595_D02TS_ThongTinKhac");

            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.SoToBiaSoJALRERO);
            Map(e => e.SoToRoiSoJALRERO);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.NguoiLapBieu);
        }
    }
}
