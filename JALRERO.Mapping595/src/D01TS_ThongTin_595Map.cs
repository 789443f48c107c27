/*
 * Maps D01TS_ThongTin_595 to table tk595_D01TS_ThongTin, with every property as a scalar column
 * named after it and no NHibernate relationships.
 */
using JALRERO.Core595.Domain.D01_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D01TS_ThongTin_595Map : ClassMap<D01TS_ThongTin_595>
    {
        public D01TS_ThongTin_595Map()
        {
            Table("tk595_D01TS_ThongTin");

            // Because the key is Assigned, NHibernate never generates it, so code must set ID to a
            // unique value before saving.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.TenLoaiVanBan);
            Map(e => e.DuongDanFile);
            Map(e => e.SoVanBan);
            Map(e => e.NgayBanHanh);
            Map(e => e.NgayHieuLuc);
            Map(e => e.CoQuanBanHanh);
            Map(e => e.TrichYeu);
            Map(e => e.NoiDungThamDinh);
            Map(e => e.ID_LaoDong_595);
        }
    }
}
