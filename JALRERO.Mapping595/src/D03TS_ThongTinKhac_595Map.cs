/*
 * Maps D03TS_ThongTinKhac_595 to table tk595_D03TS_ThongTinKhac, with an assigned ID and four
 * scalar columns besides dot_ke_khai_id, each named after its property.
 */
using JALRERO.Core595.Domain.D03_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D03TS_ThongTinKhac_595Map : ClassMap<D03TS_ThongTinKhac_595>
    {
        public D03TS_ThongTinKhac_595Map()
        {
            Table("tk595_D03TS_ThongTinKhac");

            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.LuongCoSo);
            Map(e => e.LoaiDoiTuong);
            Map(e => e.HinhThucTinh);
        }
    }
}
