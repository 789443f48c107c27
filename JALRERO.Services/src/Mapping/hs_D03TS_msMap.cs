/*
 * Maps hs_D03TS_ms to a table named after the class, keyed by ID, with each listed property stored
 * in a column of the same name.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;
using System.Data.SqlTypes;

namespace JALRERO.Services.Mapping
{
	public class hs_D03TS_msMap : ClassMap<hs_D03TS_ms>
	{
		public hs_D03TS_msMap()
		{
			Table(typeof(hs_D03TS_ms).Name);
			Id(e => e.ID);
			Map(e => e.amnd_date);
			Map(e => e.amnd_state);
			Map(e => e.amnd_officer);
			Map(e => e.amnd_prev);
			Map(e => e.amnd_type);
			Map(e => e.to_chuc_id);
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ma_quy_trinh);
			Map(e => e.IdRef);
			// The amendment and owner columns above appear in every map of this folder; the ones
			// from here on belong to this entity alone.
			Map(e => e.Dot);
			Map(e => e.ThangTinhThue);
			Map(e => e.NamTinhThue);
			Map(e => e.DoiTuongThamGia);
			Map(e => e.LuongToiThieu);
			Map(e => e.TyLeNSHoTro);
			Map(e => e.DKChung);
			Map(e => e.DKDuongDan);
			Map(e => e.HoSoId);
			Map(e => e.LoaiHoSo);
			Map(e => e.IdCongTy);
			Map(e => e.ModifiedDate);
			Map(e => e.ModifiedBy);
			Map(e => e.Loai);
		}
	}
}
