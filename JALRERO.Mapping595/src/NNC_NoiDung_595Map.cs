/*
 * Maps NNC_NoiDung_595 onto the table tk595_NNC_NoiDung with an ID the caller assigns. Each
 * property goes in a column of its own name.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.NNC;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class NNC_NoiDung_595Map : ClassMap<NNC_NoiDung_595>
    {
        public NNC_NoiDung_595Map()
        {
            Table("tk595_NNC_NoiDung");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // ID_C70a_595 and ID_C70a_595_Str are scalar columns without a References mapping, so
            // NHibernate loads and cascades no parent. The code that saves these rows must fill
            // them in.
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.NoiCapTrichLuc);
            Map(e => e.SoTrichLuc);
            Map(e => e.TenChaNuoi);
            Map(e => e.SoDinhDanhChaNuoi);
            Map(e => e.TenMeNuoi);
            Map(e => e.SoDinhDanhMeNuoi);
            Map(e => e.TenConNuoi);
            Map(e => e.NgaySinhConNuoi);
            Map(e => e.NoiDKNhanNuoi);
            Map(e => e.TrichLucTuSoDK);
            Map(e => e.NgayNhanCon);
        }
    }
}
