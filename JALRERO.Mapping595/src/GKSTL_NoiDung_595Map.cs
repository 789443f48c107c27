/*
 * Maps GKSTL_NoiDung_595 onto the table tk595_GKSTL_NoiDung with an assigned key and no
 * associations. Each column takes the name of its property.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.GKSTL;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class GKSTL_NoiDung_595Map : ClassMap<GKSTL_NoiDung_595>
    {
        public GKSTL_NoiDung_595Map()
        {
            Table("tk595_GKSTL_NoiDung");
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // The row points back only through the plain values ID_C70a_595 and ID_C70a_595_Str,
            // so any query that joins rows must compare these columns directly.
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.So);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.DanToc);
            Map(e => e.QuocTich);
            Map(e => e.NoiSinh);
            Map(e => e.QueQuan);
            Map(e => e.SoDinhDanh);
            Map(e => e.HoTenMe);
            // The mother's and father's fields are flat columns on the same row. A new field needs
            // both a property and its own Map call here, because this map stores only the
            // properties it lists.
            Map(e => e.NamSinhMe);
            Map(e => e.DanTocMe);
            Map(e => e.QuocTichMe);
            Map(e => e.NoiCuTruMe);
            Map(e => e.HoTenCha);
            Map(e => e.NamSinhCha);
            Map(e => e.DanTocCha);
            Map(e => e.QuocTichCha);
            Map(e => e.NoiCuTruCha);
        }
    }
}
