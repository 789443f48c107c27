/*
 * Maps TK1TS_PhuLuc_595 to the tk595_TK1TS_PhuLuc table, with columns named after their properties
 * and an ID the caller assigns.
 */
using JALRERO.Core595.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class TK1TS_PhuLuc_595Map : ClassMap<TK1TS_PhuLuc_595>
    {
        public TK1TS_PhuLuc_595Map()
        {
            Table("tk595_TK1TS_PhuLuc");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_LaoDong_595);

            Map(e => e.Hoten_Chuho);
            Map(e => e.DienThoai);
            Map(e => e.SoGiayTo);
            Map(e => e.LoaiGiayTo);
            Map(e => e.MaTinh);
            Map(e => e.TenTinh);
            Map(e => e.MaHuyen);
            Map(e => e.TenHuyen);
            Map(e => e.MaXa);
            Map(e => e.TenXa);
            Map(e => e.MaThon);
            Map(e => e.TenThon);
            // IDServer is the one column this map has that the Syn map lacks; every other column
            // matches it name for name.
            Map(e => e.IDServer); // id của phụ lục server trả về
        }
    }
}
