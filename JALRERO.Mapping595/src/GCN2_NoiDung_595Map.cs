/*
 * Tells Fluent NHibernate how to persist the GCN2_NoiDung_595 entity: it names the table, uses a
 * key the application assigns, and maps each remaining property as a simple column.
 */
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class GCN2_NoiDung_595Map : ClassMap<JALRERO.Core595.Domain.GCN2.GCN2_NoiDung_595>
    {
        public GCN2_NoiDung_595Map()
		{
            Table("tk595_GCN2_NoiDung");
			// Assigned means NHibernate never generates this key, so callers must set ID before
			// saving.
			Id(e => e.ID).GeneratedBy.Assigned();
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ID_C70a_595);
			Map(e => e.ID_C70a_595_Str);
			Map(e => e.MaTinhBenhVien);
			Map(e => e.MaBenhVien);
            Map(e => e.SoKCB);
            Map(e => e.SoLuuTru);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.GioiTinh);
            Map(e => e.DonViLamViec);
            Map(e => e.ChanDoan);
			Map(e => e.SoNgayNghi);
			Map(e => e.TuNgay);
			Map(e => e.DenNgay);
			Map(e => e.HoTenCha);
			Map(e => e.HoTenMe);
            Map(e => e.TenBenhVien);
        }
    }
}
