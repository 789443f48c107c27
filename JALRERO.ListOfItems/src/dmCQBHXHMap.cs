/*
 * Maps the dmCQBHXH entity onto the dmCQBHXH table with Fluent NHibernate, declaring one key and
 * fifteen plain columns.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.DanhMuc;
namespace JALRERO.ListOfItems
{
    public class dmCQBHXHMap : ClassMap<dmCQBHXH>
    {
        public dmCQBHXHMap()
        {
            this.Table("dmCQBHXH");
            // Assigned means NHibernate generates no key, so callers must set ID before saving.
            Id(x => x.ID).GeneratedBy.Assigned();
            // With no column given, each column takes its property's name.
            Map(x => x.ma);
            Map(x => x.ten);
            Map(x => x.ma_tinh);
            Map(x => x.ma_huyen);
            Map(x => x.ma_vung_hn);
            Map(x => x.ma_hanh_chinh);
            Map(x => x.ma_sms);
            Map(x => x.ma_cha);
            Map(x => x.ma_quan_ly);
            Map(x => x.ma_cu);
            Map(x => x.ten_tinh_viet_tat);
            Map(x => x.ten_dia_ban_hanh_chinh);
            Map(x => x.ky_hieu_thu);
            Map(x => x.ten_cq_jalrero_viet_tat);
            Map(x => x.dia_chi);
        }
    }
}
