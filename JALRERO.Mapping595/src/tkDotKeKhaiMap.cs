/*
 * Maps tkDotKeKhai to a table named after the class. Unlike the other maps here, it gives no
 * explicit Id generator.
 */
using JALRERO.Core595.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class tkDotKeKhaiMap : ClassMap<tkDotKeKhai>
    {
        public tkDotKeKhaiMap()
        {
            // typeof(...).Name yields the class name, so the table is tkDotKeKhai, and renaming
            // the class renames the table.
            Table(typeof(tkDotKeKhai).Name);
            // With no GeneratedBy, Fluent NHibernate chooses the generator from its default for
            // the ID's type.
            Id(e => e.ID);

            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);

            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ma_to_khai);
            Map(e => e.ma);
            Map(e => e.ten);
            Map(e => e.thang);
            Map(e => e.nam);
            Map(e => e.so_ho_so);
            Map(e => e.da_gui);
            Map(e => e.da_ky);
            Map(e => e.folder_ket_xuat);
            Map(e => e.hasdata);
            Map(e => e.so_ho_so_ao);
            Map(e => e.trang_thai);
        }
    }
}
