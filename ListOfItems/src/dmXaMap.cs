/*
 * Fluent NHibernate mapping of dmXa to the dmXa table, with each listed property in its own
 * column, including the ma_cu and ma_quan_huyen_cu fields.
 */
using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;

namespace ListOfItems {
    public class dmXaMap : ClassMap<dmXa> {
        public dmXaMap() {
            Table("dmXa");
            // The key is assigned rather than generated, so the code must set ID before saving a
            // dmXa.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ma);
            Map(x => x.ma_cu);
            Map(x => x.ten);
            Map(x => x.khu_vuc);
            Map(x => x.he_so_khu_vuc);
            Map(x => x.ma_hanh_chinh);
            Map(x => x.ma_quan_huyen);
            Map(x => x.ma_quan_huyen_cu);
            Map(x => x.ma_tinh_thanh);
        }
    }
}
