/*
 * Maps GKTTL_NoiDung_595 onto the table tk595_GKTTL_NoiDung, each property in a column of its own
 * name, with no associations.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.GKTTL;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class GKTTL_NoiDung_595Map : ClassMap<GKTTL_NoiDung_595>
    {
        public GKTTL_NoiDung_595Map()
        {
            Table("tk595_GKTTL_NoiDung");
            // The lambda parameter is named x here instead of e, which does not change the
            // mapping. ID is still assigned by the caller and never generated.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // ID_C70a_595 and ID_C70a_595_Str are stored as plain values, so NHibernate does not
            // check them against any other table.
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.So);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.MaDanToc);
            Map(e => e.MaQuocTich);
            Map(e => e.SoDinhDanh);
            Map(e => e.GiayToTuyThan);
            Map(e => e.ThoiGianChet);
            Map(e => e.NoiChet);
            Map(e => e.NguyenNhanChet);
            Map(e => e.MaSoGiayBaoTu);
            Map(e => e.CoQuanCapGBT);
            Map(e => e.NgayCapGBT);
        }
    }
}
