/*
 * Maps dmHuyen to table dmHuyen with FluentNHibernate, reaching members by name through
 * Reveal.Member.
 */
using JALRERO.Core595.DanhMuc;
using FluentNHibernate;
using FluentNHibernate.Mapping;


namespace JALRERO.ListOfItems
{
    public class dmHuyenMap : ClassMap<dmHuyen>
    {
        public dmHuyenMap()
        {
            Table("dmHuyen");
            // With Assigned, the caller must set ID before saving, because NHibernate does not
            // generate it.
            Id(Reveal.Member<dmHuyen>("ID")).GeneratedBy.Assigned();
            Map(Reveal.Member<dmHuyen>("ma"));
            Map(Reveal.Member<dmHuyen>("ma_cu"));
            Map(Reveal.Member<dmHuyen>("ten"));
            Map(Reveal.Member<dmHuyen>("ma_tinh_thanh"));
            Map(Reveal.Member<dmHuyen>("ma_hanh_chinh"));
        }
    }
}
