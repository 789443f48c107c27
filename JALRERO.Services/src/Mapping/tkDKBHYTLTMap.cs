/*
 * Maps tkDKBHYTLT to the table of the same name, keyed by ID, with every listed property stored in
 * a column named after it.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
	public class tkDKBHYTLTMap : ClassMap<tkDKBHYTLT>
	{
		public tkDKBHYTLTMap()
		{
			Table(typeof(tkDKBHYTLT).Name);
			Id(e => e.ID);
			Map(e => e.amnd_date);
			Map(e => e.amnd_state);
			Map(e => e.amnd_officer);
			Map(e => e.amnd_prev);
			Map(e => e.amnd_type);
			Map(e => e.to_chuc_id);
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ma_quy_trinh);
			Map(e => e.ho_ten);
			Map(e => e.so_so_jalrero);
			Map(e => e.tu_thang);
			Map(e => e.den_thang);
			Map(e => e.so_thang_lien_tuc);
		}
	}
}
