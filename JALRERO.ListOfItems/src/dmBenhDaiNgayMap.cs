/*
 * Maps the dmBenhDaiNgay entity to its table for FluentNHibernate, with an assigned identifier and
 * six mapped columns.
 */
using JALRERO.Core595.DanhMuc;
using FluentNHibernate;
using FluentNHibernate.Mapping;

namespace JALRERO.ListOfItems
{
    public class dmBenhDaiNgayMap : ClassMap<dmBenhDaiNgay>
    {
        public dmBenhDaiNgayMap()
        {
            Table("dmBenhDaiNgay");
            // Reveal.Member resolves members by name, including non-public ones. Assigned means
            // NHibernate generates no key, so ID must be set before saving.
            Id(Reveal.Member<dmBenhDaiNgay>("ID")).GeneratedBy.Assigned();
            Map(Reveal.Member<dmBenhDaiNgay>("ma"));
            Map(Reveal.Member<dmBenhDaiNgay>("ten"));
            Map(Reveal.Member<dmBenhDaiNgay>("ma_benh_icd10"));
            Map(Reveal.Member<dmBenhDaiNgay>("ma_benh_tt33"));
            Map(Reveal.Member<dmBenhDaiNgay>("ma_benh_tt34"));
            Map(Reveal.Member<dmBenhDaiNgay>("ma_benh_tt46"));
        }
    }
}
