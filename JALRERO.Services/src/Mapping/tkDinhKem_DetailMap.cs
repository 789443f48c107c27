/*
 * Maps tkDinhKem_Detail to a table named after the class, with ID as the identifier and each
 * listed property in a column of the same name by default.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkDinhKem_DetailMap : ClassMap<tkDinhKem_Detail>
    {
        #region Constructor

        public tkDinhKem_DetailMap()
        {
            Table(typeof(tkDinhKem_Detail).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.reference_id);
            // dinh_kem_id is mapped as a plain value, not as a reference, so NHibernate treats it
            // only as a column value and loads no related object through it.
            Map(e => e.dinh_kem_id);
            Map(e => e.ho_ten);
            Map(e => e.so_dinh_danh);
            Map(e => e.add_info_1);
            Map(e => e.add_info_2);
            Map(e => e.add_info_3);
            Map(e => e.add_info_4);
            Map(e => e.add_info_5);
        }

        #endregion
    }
}
