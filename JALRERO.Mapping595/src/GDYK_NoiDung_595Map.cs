/*
 * Maps GDYK_NoiDung_595 onto the table tk595_GDYK_NoiDung, storing each property in a column of
 * its own name.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.GDYK;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class GDYK_NoiDung_595Map : ClassMap<GDYK_NoiDung_595>
    {
        public GDYK_NoiDung_595Map()
        {
            Table("tk595_GDYK_NoiDung");
            // The caller supplies ID, because NHibernate generates none for these rows.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // ID_C70a_595 and ID_C70a_595_Str are scalar columns, not a References mapping.
            // NHibernate therefore neither loads nor cascades to a parent row, and the saving code
            // has to set both values itself.
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.SoGDYK);
            Map(e => e.HDGDYK);
            Map(e => e.NgayGDYK);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.DiaChi);
            Map(e => e.DinhDanh);
            Map(e => e.SoSoJALREROHienCo);
            Map(e => e.NguoiDeNghi);
            Map(e => e.VanBanDeNghi);
            Map(e => e.KhamGiamDinh);
            Map(e => e.BenhCanGiamDinh);
            Map(e => e.DangHuongCheDo);
            Map(e => e.KetLuanGiamDinh);
            Map(e => e.TyLeSuyGiam);
            Map(e => e.DeNghi);
        }
    }
}
