/*
 * Maps TK1TS_LaoDong_595 to the tk595_TK1TS_LaoDong table with FluentNHibernate; no member sets a
 * Column, so each property is stored under its own name by default. Identifiers such as
 * dot_ke_khai_id, ID_LaoDong_595 and ID_TK1TS_STR are mapped as plain value columns rather than
 * NHibernate references, so the mapping declares no join to another table. Any link between this
 * table and the other tables in this folder is left to the code that queries them.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class TK1TS_LaoDong_595Map : ClassMap<TK1TS_LaoDong_595>
    {
        public TK1TS_LaoDong_595Map()
        {
            Table("tk595_TK1TS_LaoDong");
            // Assigned means NHibernate inserts whatever ID the object already holds, so the
            // caller must set ID before saving, and two objects with the same ID conflict on the
            // primary key.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.QuocTich);
            Map(e => e.TenQuocTich);
            Map(e => e.DanToc);
            Map(e => e.TenDanToc);
            Map(e => e.Matinh_KS);
            Map(e => e.TenTinh_KS);
            Map(e => e.Mahuyen_KS);
            Map(e => e.TenHuyen_KS);
            Map(e => e.Maxa_KS);
            Map(e => e.TenXa_KS);
            Map(e => e.Diachi_NN);
            Map(e => e.Matinh_NN);
            Map(e => e.TenTinh_NN);
            Map(e => e.Mahuyen_NN);
            Map(e => e.TenHuyen_NN);
            Map(e => e.Maxa_NN);
            Map(e => e.TenXa_NN);
            Map(e => e.Ten_ChaMe_Giamho);
            Map(e => e.MasoJALRERO);
            Map(e => e.Dienthoai_LH);
            Map(e => e.CMND);
            Map(e => e.Maho_Giadinh);
            Map(e => e.Mucdong);
            // Unlike the D05TS map, which stores StrPhuongthuc in the Phuongthuc column, this map
            // gives Phuongthuc and StrPhuongthuc separate columns, each named after its property.
            Map(e => e.Phuongthuc);
            Map(e => e.StrPhuongthuc);
            Map(e => e.MaTinhBenhVien);
            Map(e => e.TenTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.TenBenhVien);
            Map(e => e.Noidung_Thaydoi);
            Map(e => e.HosoKemtheo);
            Map(e => e.CCNS);
            Map(e => e.reference_id);
            Map(e => e.ID_TK1TS_STR);
            // ID_LaoDong_595 is only a value column here, so loading this row does not load any
            // other entity through it.
            Map(e => e.ID_LaoDong_595);
            Map(e => e.SoSoJALREROHienCo);
            Map(e => e.NgayCapCMND);
            Map(e => e.NoiCapCMND);
            Map(e => e.MaTinh_CMND);
            Map(e => e.NoiKhaiSinh);
            Map(e => e.DiaChiHoKhau);
            Map(e => e.NangNhocDocHai);
            Map(e => e.MaDonViDC);
            Map(e => e.TraThe);
            Map(e => e.MaPhongBan);
            Map(e => e.Matinh_HK);
            Map(e => e.Mahuyen_HK);
            Map(e => e.Maxa_HK);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.amnd_type);
            Map(e => e.LaChuHo);
            Map(e => e.LayDiaChiHKTheoKH);
            Map(e => e.LayDiaChiHKTheoKH_TV);
            Map(e => e.LayDiaChiHKTheoNN);
        }
    }
}
