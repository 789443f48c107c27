/*
 * Maps TK1TS_ThanhVien_595Syn to the tk595_TK1TS_ThanhVien_Syn table. Its columns match the
 * ThanhVien map up to SoSoJALRERO but leave out ID_ThanhVien_In_DB, ID_LaoDong_Binding and
 * IDServer.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;

namespace JALRERO.Mapping595
{
    public class TK1TS_ThanhVien_595SynMap : ClassMap<TK1TS_ThanhVien_595Syn>
    {
        public TK1TS_ThanhVien_595SynMap()
        {
            Table("tk595_TK1TS_ThanhVien_Syn");
            // NHibernate inserts the ID the object already holds, so the caller supplies it, and
            // saving two objects with the same ID conflicts on the primary key.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_PhuLuc_595);
            Map(e => e.ID_LaoDong_595);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.Matinh_KS);
            Map(e => e.TenTinh_KS);
            Map(e => e.Mahuyen_KS);
            Map(e => e.TenHuyen_KS);
            Map(e => e.Maxa_KS);
            Map(e => e.TenXa_KS);
            Map(e => e.MoiQuanHe);
            Map(e => e.TenMoiQuanHe);
            Map(e => e.CMND);
            Map(e => e.Ghichu);
            Map(e => e.CCNS);
            Map(e => e.NguoiThamGia);
            Map(e => e.SoSoJALRERO);
        }
    }
}
