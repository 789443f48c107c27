/*
 * Fluent NHibernate mapping that binds dmThonXom to the dmThonXom table, with each listed property
 * stored in its own column.
 */
using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;

namespace ListOfItems {
    public class dmThonXomMap : ClassMap<dmThonXom> {
        public dmThonXomMap() {
            Table("dmThonXom");
            // NHibernate generates no key here, so ID must be set before saving.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ma);
            Map(x => x.ten);
            Map(x => x.ma_phuong_xa);
            Map(x => x.ma_hanh_chinh);
            Map(x => x.ma_quan_huyen);
            Map(x => x.ma_tinh_thanh);
        }
    }
}
