/*
 * Maps the nsNhanSu entity to a database table with FluentNHibernate. The table name is taken from
 * the class name. The key ID is assigned by the application, not generated by the database. Each
 * listed property maps to a column; with no name given, FluentNHibernate uses the property's own
 * name.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class nsNhanSuMap : ClassMap<nsNhanSu>
    {
        public nsNhanSuMap()
        {
            // The table name comes from the type, so renaming the class also changes the table it
            // maps to.
            Table(typeof(nsNhanSu).Name);
            // With Assigned, ID must be set before the entity is saved; NHibernate will not create
            // one.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.ma_so);
            Map(e => e.ho_ten);
            Map(e => e.ngay_sinh);
            Map(e => e.gioi_tinh);
            Map(e => e.dan_toc);
            Map(e => e.dinh_danh);
            Map(e => e.ma_so_the);
            Map(e => e.ma_phong_ban);
            Map(e => e.chuc_vu);
            Map(e => e.email);
            Map(e => e.dt_lien_he);
            Map(e => e.dia_chi_ma_tinh);
            Map(e => e.dia_chi_ma_huyen);
            Map(e => e.dia_chi_ma_xa);
            Map(e => e.dia_chi_chi_tiet);
            Map(e => e.dia_chi_lien_he);
            Map(e => e.ma_tinh);
            Map(e => e.ma_kv);
            Map(e => e.ma_cs_kcb);
            Map(e => e.ten_cs_kcb);
            Map(e => e.cv_noi_tl);
            Map(e => e.tinh_noi_tl);
            Map(e => e.huyen_noi_tl);
            Map(e => e.xa_noi_tl);
            Map(e => e.tu_thang);
            Map(e => e.den_thang);
            Map(e => e.ty_le_dong);
            Map(e => e.muc_dong_drarolor);
        }
    }
}
