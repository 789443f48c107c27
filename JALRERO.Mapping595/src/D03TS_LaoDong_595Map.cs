/*
 * Maps D03TS_LaoDong_595 to table tk595_D03TS_LaoDong, keyed by an ID the application assigns. It
 * covers personal details, hospital codes, receipt data, payment amounts and a month range, each a
 * scalar column named after its property.
 */
using JALRERO.Core595.Domain.D03_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D03TS_LaoDong_595Map : ClassMap<D03TS_LaoDong_595>
    {
        public D03TS_LaoDong_595Map()
        {
            Table("tk595_D03TS_LaoDong");

            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.MaTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.NgayBienLai);
            Map(e => e.SoBienLai);
            Map(e => e.Tiendong);
            // TiendongHienThi is persisted as its own column next to Tiendong, so the two values
            // are stored separately and NHibernate does not derive one from the other.
            Map(e => e.TiendongHienThi);
            Map(e => e.TyleNSNN);
            Map(e => e.Tungay);
            Map(e => e.Sothang);
            Map(e => e.TuThang);
            Map(e => e.DenThang);
            Map(e => e.Ghichu);
            Map(e => e.CCNS);
            Map(e => e.PA);
            Map(e => e.MavungSS);
            Map(e => e.MaPhongBan);
            Map(e => e.MucHuong);
            Map(e => e.Loai);
            Map(e => e.ID_D03TS_STR);
            Map(e => e.ID_LaoDong_595);
            Map(e => e.NguoiThamGiaDRAROLORSo);
        }
    }
}
