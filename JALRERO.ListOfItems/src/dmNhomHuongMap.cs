/*
 * Maps the dmNhomHuong entity to the DM_NhomHuong table with FluentNHibernate, so each listed
 * property is read and written as a column.
 */
namespace JALRERO.ListOfItems
{
    using JALRERO.Core595.DanhMuc;
    using FluentNHibernate.Mapping;

    public class dmNhomHuongMap : ClassMap<dmNhomHuong>
    {
        public dmNhomHuongMap()
        {
            base.Table("DM_NhomHuong");
            // With an assigned generator, NHibernate never creates the key itself, so ID must be
            // set before a new record is saved.
            base.Id(x => x.ID).GeneratedBy.Assigned();
            base.Map(x => x.ma);
            base.Map(x => x.ten);
            base.Map(x => x.ma_che_do);
            base.Map(x => x.loai_nhom_huong);
            base.Map(x => x.ds_ma_cot_lien_quan);
            base.Map(x => x.tinh_trang);
            base.Map(x => x.thoi_diem);
            base.Map(x => x.tu_ngay);
            base.Map(x => x.den_ngay);
        }
    }
}
