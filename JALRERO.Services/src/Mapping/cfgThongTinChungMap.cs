/*
 * Maps the cfgThongTinChung entity with FluentNHibernate, storing each listed property in a column
 * of the same name.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class cfgThongTinChungMap : ClassMap<cfgThongTinChung>
    {
        public cfgThongTinChungMap()
        {
            // The table name comes from the class name, so renaming the class changes the table.
            Table(typeof(cfgThongTinChung).Name);
            // Assigned means NHibernate makes no key, so callers must set ID before saving.
            Id(x => x.ID).GeneratedBy.Assigned().Column("ID");
            Map(x => x.amnd_date);
            Map(x => x.amnd_state);
            Map(x => x.amnd_officer);
            Map(x => x.amnd_prev);
            Map(x => x.amnd_type);
            Map(x => x.to_chuc_id);
            Map(x => x.cach_tinh_luong);
            Map(x => x.ma_vung);
            Map(x => x.muc_luong_co_so);
            Map(x => x.phuong_thuc_nhap);
            Map(x => x.ma_nghanh_nghe);
        }
    }
}
