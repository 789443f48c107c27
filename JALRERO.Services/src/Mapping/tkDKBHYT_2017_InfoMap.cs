/*
 * Maps tkDKBHYT_2017_Info to a table named after the class, keyed by ID, with each property in a
 * column of the same name.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
	public class tkDKBHYT_2017_InfoMap : ClassMap<tkDKBHYT_2017_Info>
	{
		public tkDKBHYT_2017_InfoMap()
		{
			Table(typeof(tkDKBHYT_2017_Info).Name);
			Id(e => e.ID);
			Map(e => e.amnd_date);
			Map(e => e.amnd_state);
			Map(e => e.amnd_officer);
			Map(e => e.amnd_prev);
			Map(e => e.amnd_type);
			Map(e => e.to_chuc_id);
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ma_quy_trinh);
			Map(e => e.tong_so_lao_dong_cong_ty);
			Map(e => e.tong_so_lao_dong_de_nghi_cap_the);
			// Both validity dates are mapped as plain columns, and nothing in this map keeps the
			// start date before the end date.
			Map(e => e.gia_tri_su_dung_tu_ngay);
			Map(e => e.gia_tri_su_dung_den_ngay);
			Map(e => e.nguoi_lap_bieu);
		}
	}
}
