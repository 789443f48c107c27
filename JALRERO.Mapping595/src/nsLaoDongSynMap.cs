/*
 * Maps nsLaoDongSyn to table nsLaoDong_Syn, a wide flat row combining personal, address, payment,
 * salary and receipt fields. Nearly every property maps to a column of the same name. Only
 * NgayBienLai_ and Tungay_ are renamed, to columns without the trailing underscore. No
 * associations are mapped, so ToChucID and the other codes are plain values.
 */
using JALRERO.Core595.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class nsLaoDongSynMap : ClassMap<nsLaoDongSyn>
    {
        public nsLaoDongSynMap()
        {
            Table("nsLaoDong_Syn");
            // The key is assigned, so code must set each row's ID before saving, because
            // NHibernate will not generate one.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.ToChucID);
            Map(e => e.HoTen);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.QuocTich);
            Map(e => e.DanToc);
            Map(e => e.Matinh_KS);
            Map(e => e.Mahuyen_KS);
            Map(e => e.Maxa_KS);
            Map(e => e.Diachi_NN);
            Map(e => e.Matinh_NN);
            Map(e => e.Mahuyen_NN);
            Map(e => e.Maxa_NN);
            Map(e => e.Ten_ChaMe_Giamho);
            Map(e => e.MasoJALRERO);
            Map(e => e.Dienthoai_LH);
            Map(e => e.CMND);
            Map(e => e.Maho_Giadinh);
            Map(e => e.Mucdong);
            Map(e => e.MucTien);
            Map(e => e.Phuongthuc);
            Map(e => e.MaTinhBenhVien);
            Map(e => e.MaBenhVien);
            Map(e => e.Noidung_Thaydoi);
            Map(e => e.HosoKemtheo);
            Map(e => e.CCNS);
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
            Map(e => e.Sothang);
            Map(e => e.Tongtien);
            Map(e => e.TienTudong);
            Map(e => e.TienHotro);
            Map(e => e.Tiendong);
            Map(e => e.Tyle);
            Map(e => e.TyleNSNN);
            Map(e => e.Heso);
            // The explicit Column call makes property NgayBienLai_ read and write column
            // NgayBienLai. Without it, the column name would follow the property name.
            Map(x => x.NgayBienLai_).Column("NgayBienLai");
            Map(e => e.SoBienLai);
            // This uses the same renaming as above, so Tungay_ is stored in column Tungay.
            Map(x => x.Tungay_).Column("Tungay");
            Map(e => e.DaDongBo);
            Map(e => e.SoSoJALREROHienCo);
        }
    }
}
