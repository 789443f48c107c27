/*
 * Maps the TK3TS_NoiDung_595 entity to table tk595_TK3TS_NoiDung, with a caller-assigned ID and
 * each other listed property stored as a plain column.
 */
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
	public class TK3TS_NoiDung_595Map : ClassMap<JALRERO.Core595.Domain.TK3_TS.TK3TS_NoiDung_595>
	{
		public TK3TS_NoiDung_595Map()
		{
			Table("tk595_TK3TS_NoiDung");
			Id(x => x.ID).GeneratedBy.Assigned();
			// Stored as a raw value, so no related row is loaded through it.
			Map(e => e.dot_ke_khai_id);
			Map(e => e.MaDonVi);
			Map(e => e.TenDonVi);
			Map(e => e.MaSoThue);
			Map(e => e.DiaChi);
			Map(e => e.DiaChiDKKD);
			Map(e => e.LoaiHinh);
			Map(e => e.DienThoai);
			Map(e => e.Email);
			Map(e => e.SoQuyetDinh);
			Map(e => e.NoiCapQuyetDinh);
			Map(e => e.PhuongThucDong);
			Map(e => e.NoiDungs);
			Map(e => e.HoSoKemTheo);

		}
	}
}
