/*
 * Maps TTBA_NoiDung_595 to table tk595_TTBA_NoiDung. Each Map call uses the property name as the
 * column name.
 */
using JALRERO.Core595.Domain.TTBA;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class TTBA_NoiDung_595Map : ClassMap<TTBA_NoiDung_595>
    {
        public TTBA_NoiDung_595Map()
        {
            Table("tk595_TTBA_NoiDung");

            // Assigned keys are never generated by NHibernate, so saving an entity whose ID is
            // unset stores whatever default the property holds.
            Id(e => e.ID)
                .GeneratedBy.Assigned();

            // These are mapped as simple values, so any join to the rows they name must be written
            // by the caller.
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);

            Map(e => e.MaTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.HoTen);
            Map(e => e.GioiTinh);
            Map(e => e.DanToc);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.NgheNghiep);
            Map(e => e.NoiCongTac);
            Map(e => e.DiaChi);
            Map(e => e.NgayGioVaoVien);
            Map(e => e.NgayGioRaVien);
            Map(e => e.ChanDoanLucVao);
            Map(e => e.ChanDoanLucRa);
            Map(e => e.TomTatBenhAn);
            Map(e => e.GhiChu);
            Map(e => e.TenBenhVien);
        }
    }
}
