/*
 * Maps tkTK1TS_Detail to a table named after the class, with ID as identifier and each property in
 * a same-named column.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkTK1TS_DetailMap : ClassMap<tkTK1TS_Detail>
    {
        public tkTK1TS_DetailMap()
        {
            Table(typeof(tkTK1TS_Detail).Name);
            Id(e => e.ID);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            // tk1_id, to_chuc_id and dot_ke_khai_id are plain value columns. No relation to other
            // mapped entities is declared, so related rows must be matched by these values in
            // queries.
            Map(e => e.tk1_id);
            Map(e => e.tu_thang_nam);
            Map(e => e.den_thang_nam);
            Map(e => e.dien_giai);
            Map(e => e.can_cu_dong);
            Map(e => e.ty_le_dong_jalrero);
            Map(e => e.ty_le_dong_drarolor);
            Map(e => e.add_info_1);
            Map(e => e.add_info_2);
            Map(e => e.add_info_3);
            Map(e => e.add_info_4);
            Map(e => e.add_info_5);
        }
    }
}
