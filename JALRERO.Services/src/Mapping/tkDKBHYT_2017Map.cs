/*
 * Maps tkDKBHYT_2017 to the table named after the class, keyed by ID. Columns are named after
 * their properties, except two.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
	public class tkDKBHYT_2017Map : ClassMap<tkDKBHYT_2017>
	{
		public tkDKBHYT_2017Map()
		{
			Table(typeof(tkDKBHYT_2017).Name);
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
			// Here and on the next line the property name differs from the column name. HQL and
			// criteria queries use so_dinh_danh and noi_dung_thay_doi, while raw SQL uses the
			// column names.
			Map(e => e.so_dinh_danh).Column("so_so_jalrero");
			Map(e => e.noi_dung_thay_doi).Column("noi_dung_de_nghi");
			Map(e => e.ghi_chu);
			Map(e => e.loai);
			Map(e => e.ma_phong_ban);
		}
	}
}
