/*
 * Maps tkDKBHYTLT_Info to a table of the same name, keyed by ID. Besides the shared amendment
 * columns, it stores only nguoi_lap_bieu.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
	public class tkDKBHYTLT_InfoMap : ClassMap<tkDKBHYTLT_Info>
	{
		public tkDKBHYTLT_InfoMap()
		{
			Table(typeof(tkDKBHYTLT_Info).Name);
			Id(e => e.ID);
			Map(e => e.amnd_date);
			Map(e => e.amnd_state);
			Map(e => e.amnd_officer);
			Map(e => e.amnd_prev);
			Map(e => e.amnd_type);
			Map(e => e.to_chuc_id);
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ma_quy_trinh);
			Map(e => e.nguoi_lap_bieu);
		}
	}
}
