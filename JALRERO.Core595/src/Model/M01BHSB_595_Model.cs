using System;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Grid row of the M01B-HSB benefit-adjustment list: the stored row (M01BHSB_595) plus the values shown,
    /// the part (Phan) and level (CapDo) of the list, and the sick-leave certificate picked for it.
    /// </summary>
    [Serializable]
    public class M01BHSB_595_Model : M01BHSB_595, InterfaceBaseModel
    {
        public M01BHSB_595_Model()
        {
        }

        public bool da_sua { get; set; }

        public Guid ID_LaoDong_595 { get; set; }

        public bool ChonTuDSNhanSu { get; set; }

        /// <summary>The row is ticked in the list (rows taken from personnel come ticked).</summary>
        public bool Chon { get; set; }

        public string STT_Str { get; set; }

        /// <summary>Part of the list the row belongs to ("1" benefits, "2" adjustments).</summary>
        public string Phan { get; set; }

        /// <summary>Level of the row in the list (group headers are level 1 or 2).</summary>
        public string CapDo { get; set; }

        /// <summary>Code (MaCT) and serial (SoSeri) of the sick-leave certificate looked up for the row.</summary>
        public string MaCT { get; set; }

        public string SoSeri
        {
            get { return SoSeriCT; }
            set { SoSeriCT = value; }
        }

        public string SoJALRERO
        {
            get { return SoSoJALREROHienCo; }
            set { SoSoJALREROHienCo = value; }
        }

        public string so_jalrero { get; set; }

        /// <summary>Employee the row was picked from, as text (ID_LaoDong_595).</summary>
        public string ID_LaoDong
        {
            get { return ID_LaoDong_595.ToString(); }
            set { ID_LaoDong_595 = string.IsNullOrEmpty(value) ? Guid.Empty : Guid.Parse(value); }
        }

        // Personal and card data of the worker, shown and used for the list's notes (GenGhiChu).
        public string NgaySinh { get; set; }
        public int? GioiTinh { get; set; }
        public string MaTinh { get; set; }
        public string MaTheCu { get; set; }
        public string MaTheMoi { get; set; }
        public string M01B_MaPhuongXaNhanTheCu { get; set; }
        public string M01B_MaPhuongXaNhanTheMoi { get; set; }
        public string NoiDKKCB { get; set; }
        public string MaDKBD { get; set; }
        public string HanSDTuNgay { get; set; }
        public string HanSDDenNgay { get; set; }
        public int? SoThangDN { get; set; }
        public string NgayDen { get; set; }
        public string NgayDenDN { get; set; }

        // Groups and codes of the Excel list (ExportExcel).
        public string MaCheDo { get; set; }
        public string MaDieuKienHuong { get; set; }
        public string MaDieuKienLamViec { get; set; }
        public string MaTuyenBenhVien { get; set; }
        public string MaBenhVien { get; set; }
        public string MaBenh { get; set; }

        // Paper the claim rests on, that fills the "criteria" column (GenChiTieuXD).
        public string MaLoaiHSo { get; set; }
        public string LoaiTo { get; set; }
        public string MaDKXK { get; set; }
        public string NgayCapSo { get; set; }
        public string NgayLapPhieu { get; set; }
        public string NgayXacDinhBenh { get; set; }
        public string TenCoQuanBanSo { get; set; }
        public string CoQuanJALREROBanSo { get; set; }
        public string BenhVienBanSoKCB { get; set; }
        public string GiamDinhYKHoc { get; set; }

        /// <summary>Long-term illness code (MaBenhDaiNgay) and the days it counts as long-term.</summary>
        public string BenhDaiStr
        {
            get { return MaBenhDaiNgay; }
            set { MaBenhDaiNgay = value; }
        }

        public int? SoNgayDuocQuyDoiLaDaiNgayGioiHan { get; set; }

        public virtual string TuNgay_TinhHuong
        {
            get { return TuNgay ?? ""; }
        }

        public virtual string DenNgay_TinhHuong
        {
            get { return DenNgay ?? ""; }
        }

        public string DotDaGiaiQuyetStr
        {
            get { return DotDaGiaiQuyet ?? ""; }
        }

        public string TenHinhThucNhanStr
        {
            get
            {
                if (HinhThucNhan.IsNull()) return "";
                if (HinhThucNhan.ToUpper().Equals(Constant.HinhThucNhan.TaiKhoan.ToString().ToUpper()))
                    return "Tài khoản: " + SoTaiKhoan;
                return TenHinhThucNhan;
            }
        }
    }
}
