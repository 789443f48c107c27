using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;


namespace JALRERO.ListOfItems
{
    public class dmHuyenMap : ClassMap<dmHuyen>
    {
        public dmHuyenMap()
        {
            Table("dmHuyen");
            Id(Reveal.Member<dmHuyen, int>("ID")).GeneratedBy.Assigned();
            Map(Reveal.Member<dmHuyen, string>("ma"));
            Map(Reveal.Member<dmHuyen, string>("ma_cu"));
            Map(Reveal.Member<dmHuyen, string>("ten"));
            Map(Reveal.Member<dmHuyen, string>("ma_tinh_thanh"));
            Map(Reveal.Member<dmHuyen, string>("ma_hanh_chinh"));
        }
    }
}
