/*
 * Tells NHibernate how M01BHSB_595 records load from and save to table tk595_M01BHSB. The
 * constructor registers the table, an identifier and one column per property. Each column takes
 * its property's name, except one that is renamed explicitly. No associations are mapped, so
 * related rows must be queried on their own.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Mapping595
{
    public class M01BHSB_595Map : ClassMap<M01BHSB_595>
    {
        public M01BHSB_595Map()
        {
            Table("tk595_M01BHSB");
            // With Assigned, NHibernate generates no key: the caller must set ID before saving,
            // and the mapping never replaces a missing or duplicate value.
            Id(e => e.ID).GeneratedBy.Assigned();
            // Stored as a scalar column rather than a reference, so changing it does not cascade
            // to any other table through this map.
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ID_M01B_595_Str);
            Map(e => e.LoaiDeNghi);
            Map(e => e.LoaiCheDo);
            Map(e => e.HoTen);
            Map(e => e.MaNhomHuong);
            Map(e => e.SoSoJALREROHienCo);
            Map(e => e.SoCon);
            Map(e => e.SoCMND);
            Map(e => e.TuyenBenhVien);
            Map(e => e.NgaySinhCon);
            Map(e => e.MaBenhDaiNgay);
            Map(e => e.TongSoNgay);
            Map(e => e.DotDaGiaiQuyet);
            Map(e => e.ChiTieuXacDinh);
            Map(e => e.NgayNghiTuan);
            Map(e => e.DotBoSung);
            Map(e => e.DuyetSai);
            Map(e => e.SoCCHoacThaiCL);
            Map(e => e.HinhThucNhan);
            Map(e => e.TenHinhThucNhan);
            Map(e => e.SoTaiKhoan);
            Map(e => e.TenChuTaiKhoan);
            Map(e => e.MaNganHang);
            Map(e => e.MaTinhNganHang);
            Map(e => e.MaNhanVien);
            // Column overrides the default name, so the property spelled Ghichu reads and writes
            // the GhiChu column; renaming the property keeps this column only while this call
            // stays.
            Map(e => e.Ghichu).Column("GhiChu");
            Map(e => e.DieuKienKhamThai);
            Map(e => e.SoSeriCT);
            Map(e => e.NgayTroLaiLamviec);
            Map(e => e.BienPhapKHHGD);
            Map(e => e.TuoiThai);
            Map(e => e.DieuKienSinhCon);
            Map(e => e.NghiDuongThai);
            Map(e => e.ChaNghiChamCon);
            Map(e => e.NgayNhanCon);
            Map(e => e.NgayDiLamThucTe);
            Map(e => e.NgayConChet);
            Map(e => e.SoBHXHNND);
            Map(e => e.PhauThuatThai32);
            Map(e => e.NgayGiamDinh);
            Map(e => e.TyLeSuyGiam);
            Map(e => e.TuNgay);
            Map(e => e.TuNgayDonVi);
            Map(e => e.LyDoDieuChinh);
            Map(e => e.TuNgayDuyetTruoc);
            Map(e => e.DieuKienLamViec);
            Map(e => e.NgayMeChet);
            Map(e => e.MangThaiHo);
            Map(e => e.NgayKetLuan);
            Map(e => e.TenNganHang);
            Map(e => e.DenNgay);
            Map(e => e.LoaiDieuKien);
            Map(e => e.TenGiaTriLoaiDieuKien);
            Map(e => e.MasoJALREROCuaCon);
            Map(e => e.MasoJALREROCuaMe);
            Map(e => e.TheDRAROLORCuaCon);
            Map(e => e.TheDRAROLORCuaMe);
            Map(e => e.SoCMNDCuaMe);
            Map(e => e.PhiGiamDinhYKhoa);
            Map(e => e.TenBenh);
        }
    }
}
