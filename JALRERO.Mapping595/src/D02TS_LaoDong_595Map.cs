/*
 * Maps D02TS_LaoDong_595 rows to table tk595_D02TS_LaoDong as a flat set of scalar columns, each
 * named after its property. These cover name, position, salary and allowance amounts, month range,
 * rates, region codes and identifiers. No relationships are mapped, so links to other tables exist
 * only as plain values.
 */
using JALRERO.Core595.Domain.D02_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D02TS_LaoDong_595Map : ClassMap<D02TS_LaoDong_595>
    {
        public D02TS_LaoDong_595Map()
        {
            Table("tk595_D02TS_LaoDong");

            Id(e => e.ID).GeneratedBy.Assigned();
            // dot_ke_khai_id is mapped as a plain value, not a reference, so NHibernate never
            // loads a related row from it, and any join on it has to be written in queries.
            Map(e => e.dot_ke_khai_id);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.ChucVu);
            Map(e => e.TienLuong);
            Map(e => e.PhuCapCV);
            Map(e => e.PhuCapTNVK);
            Map(e => e.PhuCapTNNghe);
            Map(e => e.PhuCapLuong);
            Map(e => e.PhuCapBosung);
            Map(e => e.TuThang);
            Map(e => e.DenThang);
            Map(e => e.Ghichu);
            Map(e => e.PA);
            Map(e => e.TyleDong);
            Map(e => e.TinhLai);
            Map(e => e.DaCoSo);
            Map(e => e.MucHuong);
            Map(e => e.MaPhongBan);
            Map(e => e.MavungSS);
            Map(e => e.MavungLTT);
            Map(e => e.Loai);
            Map(e => e.ID_D02TS_STR);
            Map(e => e.ID_LaoDong_595);
            Map(e => e.TraThe);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.TienLuong_DK);
            Map(e => e.PhuCapCV_DK);
            Map(e => e.PhuCapTNVK_DK);
            Map(e => e.PhuCapTNNghe_DK);
            Map(e => e.NoiLamViec);
            Map(e => e.MaToKhai);
            Map(e => e.SoDienThoai);
        }
    }
}
