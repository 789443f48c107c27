/*
 * Maps the GCS_NoiDung_595 entity to table tk595_GCS_NoiDung with Fluent NHibernate. Each Map call
 * binds a property to a column of the same name, because no Column override is given.
 */
using JALRERO.Core595.Domain.GCS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class GCS_NoiDung_595Map : ClassMap<GCS_NoiDung_595>
    {
        public GCS_NoiDung_595Map()
        {
            Table("tk595_GCS_NoiDung");

            // Assigned means NHibernate generates no key, so every entity needs its ID set before
            // it is saved.
            Id(x => x.ID)
                .GeneratedBy.Assigned();

            // These three columns open each of the four tk595 content maps and are stored as plain
            // values, not associations.
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);

            Map(e => e.MaTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.So);
            Map(e => e.Quyen);
            Map(e => e.HoTenMe);
            Map(e => e.NamSinh);
            Map(e => e.DiaChiThuongTru);
            Map(e => e.SoCMND);
            Map(e => e.MaDanToc);
            Map(e => e.ThoiGianSinh);
            Map(e => e.SoConSinh);
            Map(e => e.HinhThucSinh);
            Map(e => e.GioiTinhCon);
            Map(e => e.CanNangCon);
            Map(e => e.TenConDuKien);
            Map(e => e.GhiChu);
            Map(e => e.HoTenCha);
        }
    }
}
