/*
 * Maps cfgThongTinChung to a table named after the class, with columns named after each mapped
 * property.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain;

namespace JALRERO.Mapping595
{
    public class cfgThongTinChungMap : ClassMap<cfgThongTinChung>
    {
        public cfgThongTinChungMap()
        {
            // typeof(...).Name ties the table to the class name, so renaming the class changes
            // which table NHibernate queries.
            Table(typeof(cfgThongTinChung).Name);
            // The ID column is named explicitly, and its value must be assigned before saving.
            Id(x => x.ID).GeneratedBy.Assigned().Column("ID");
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(x => x.cach_tinh_luong);
            Map(x => x.ma_vung);
            Map(x => x.muc_luong_co_so);
            Map(x => x.phuong_thuc_nhap);
            Map(x => x.ma_nghanh_nghe);
            Map(x=>x.SoTaiKhoan);
            Map(x => x.MoTai);
            Map(x => x.ChiNhanh);
            Map(x => x.LuuLoaiD03);

        }
    }
}
