/*
 * Maps GRV_NoiDung_595 onto the table tk595_GRV_NoiDung with an assigned key. Every column is
 * named after its property except ChanDoan, and no associations are mapped.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.GRV;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class GRV_NoiDung_595Map : ClassMap<GRV_NoiDung_595>
    {
        public GRV_NoiDung_595Map()
        {
            Table("tk595_GRV_NoiDung");
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // The link columns ID_C70a_595 and ID_C70a_595_Str are scalar values, not references,
            // so saving this row never loads or updates another entity.
            Map(e => e.ID_C70a_595);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.MaTinhBenhVien);
            Map(e => e.TenTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.TenBenhVien);
            Map(e => e.Khoa);
            Map(e => e.SoLuuTru);
            Map(e => e.MaYTe);
            Map(e => e.HoTen);
            Map(e => e.Tuoi);
            Map(e => e.GioiTinh);
            Map(e => e.MaDanToc);
            Map(e => e.TenDanToc);
            Map(e => e.NgheNghiep);
            Map(e => e.SoTheDRAROLOR);
            Map(e => e.GiaTriTuNgay);
            Map(e => e.GiaTriDenNgay);
            Map(e => e.DiaChi);
            Map(e => e.NgayGioVaoVien);
            Map(e => e.NgayGioRaVien);
            // The property ChanDoan is stored in a column spelled ChuanDoan. Only this explicit
            // name lets the two differ, so renaming either side means updating this string.
            Map(e => e.ChanDoan, "ChuanDoan");
            Map(e => e.PhuongPhapDieuTri);
            Map(e => e.GhiChu);
            Map(e => e.TrucThuoc);
        }
    }
}
