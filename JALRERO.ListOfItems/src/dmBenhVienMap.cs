/*
 * Maps dmBenhVien objects to the dmBenhVien table through FluentNHibernate, one column for each
 * listed property.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.ListOfItems
{
    public class dmBenhVienMap : ClassMap<dmBenhVien>
    {
        public dmBenhVienMap()
        {
            // setup the basic properties
            this.Table("dmBenhVien");
            // Assigned means NHibernate never generates the key, so the caller must set ID before
            // saving.
            this.Id(x => x.ID).GeneratedBy.Assigned();
            // With no column name given, each property maps to a column with the same name by
            // default.
            this.Map(x => x.ma);
            this.Map(x => x.ten);
            this.Map(x => x.viet_tat);
            this.Map(x => x.ma_tinh_thanh);
            this.Map(x => x.ma_quan_huyen);
            this.Map(x => x.ma_cap_tren);
            this.Map(x => x.tuyen);
            this.Map(x => x.ma_hanh_chinh);
            this.Map(x => x.dia_chi);
            this.Map(x => x.loai);

        }
    }
}
