/*
 * Maps the dmThonXom entity to the DM_ThonXom table with FluentNHibernate; each listed property
 * becomes a column.
 */
namespace JALRERO.ListOfItems
{
    using JALRERO.Core595.DanhMuc;
    using FluentNHibernate.Mapping;

    public class dmThonXomMap : ClassMap<dmThonXom>
    {
        public dmThonXomMap()
        {
            base.Table("DM_ThonXom");
            // The caller assigns the key, so ID must be set before a new record is saved.
            base.Id(x => x.ID).GeneratedBy.Assigned();
            base.Map(x => x.ma);
            base.Map(x => x.ten);
            base.Map(x => x.ma_phuong_xa);
            base.Map(x => x.ma_hanh_chinh);
            base.Map(x => x.ma_quan_huyen);
            base.Map(x => x.ma_tinh_thanh);
        }
    }
}
