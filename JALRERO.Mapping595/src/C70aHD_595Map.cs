/*
 * Maps the C70aHD_595 entity onto the table tk595_C70aHD with Fluent NHibernate. The constructor
 * names the table, sets a key the application assigns, and gives each property a column of the
 * same name, except Ghichu. There are no associations, so related rows share only the plain
 * dot_ke_khai_id and ID_C70a_595_Str values.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.C70aHD;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class C70aHD_595Map : ClassMap<C70aHD_595>
    {
        public C70aHD_595Map()
        {
            Table("tk595_C70aHD");
            // With an Assigned generator NHibernate creates no key value, so callers must set ID
            // before saving. A repeated ID runs into the table's primary key.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_C70a_595_Str);
            Map(e => e.LoaiDeNghi);
            Map(e => e.LoaiCheDo);
            Map(e => e.HoTen);
            Map(e => e.MaNhomHuong);
            Map(e => e.SoSoJALREROHienCo);
            Map(e => e.SoCon);
            Map(e => e.SoCMND);
            Map(e => e.TuyenBenhVien);
            Map(e => e.TuNgayBacSi);
            Map(e => e.DenNgayBacSi);
            Map(e => e.NgaySinhCon);
            Map(e => e.MaBenhDaiNgay);
            Map(e => e.SoNgayDonViDeNghi);
            Map(e => e.NgayNghiTuan);
            Map(e => e.DotBoSung);
            Map(e => e.DuyetSai);
            Map(e => e.HinhThucNhan);
            Map(e => e.TenHinhThucNhan);
            Map(e => e.SoTaiKhoan);
            Map(e => e.TenChuTaiKhoan);
            Map(e => e.MaNganHang);
            Map(e => e.MaTinh);
            Map(e => e.MaNhanVien);
            // The explicit column name is needed because the property is spelled Ghichu while the
            // column is GhiChu. Without it the default naming would look for a column called
            // Ghichu.
            Map(e => e.Ghichu, "GhiChu");
            Map(e => e.DieuKienKhamThai);
            Map(e => e.BienPhapKHHGD);
            Map(e => e.TuoiThai);
            Map(e => e.DieuKienSinhCon);
            Map(e => e.NghiDuongThai);
            Map(e => e.ChaNghiChamCon);
            Map(e => e.NgayNhanNuoi);
            Map(e => e.NgayDiLamThucTe);
            Map(e => e.NgayConChet);
            Map(e => e.SoBHXHNND);
            Map(e => e.PhauThuatThai32);
            Map(e => e.NgayGiamDinh);
            Map(e => e.TyLeSuyGiam);
            Map(e => e.TuNgayDonViDeNghi);
            Map(e => e.DienGiaiNoiDung);
            Map(e => e.LyDo);
            Map(e => e.DieuKienLamViec);
            Map(e => e.ThoiDiemTinh);
            Map(e => e.TinhTrang_DKTinhHuong);
            Map(e => e.ThoiDiem_DKTinhHuong);
            Map(e => e.TenNganHang);
            Map(e => e.DenNgayDonViDeNghi);
            Map(e => e.LoaiDieuKien);
            Map(e => e.TenGiaTriLoaiDieuKien);
        }
    }
}
