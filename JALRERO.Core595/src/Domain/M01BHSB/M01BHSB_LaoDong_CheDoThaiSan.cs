using System;
using System.Dynamic;
using System.Xml.Serialization;
using System.Xml;
using JALRERO.Enum;
namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// 01B-HSB: Danh sách người lao động khi ốm đau, thai sản, dưỡng sức, điều dưỡng,dụng cụ chỉnh hình, phục hồi chức năng
    /// Người lao động hưởng lương CĐ thai sản
    /// </summary>
    [Serializable]
    public class M01BHSB_LaoDong_CheDoThaiSan : Base_LaoDong_M01BHSB, IM01BHSB_LaoDong_CheDoThaiSan
    {
        private string _dotBoSung;
        private string _duyetSai;
        private string _soSeri;
        private string _tuNgaySt;
        private string _ngaySinhCon;
        private byte? _soCon;
        private string _soCon_Str = "";
        private byte? _soCCHoacThaiCL;
        private string _soCCHoacThaiCL_Str = "";
        private string _dKKham;
        private string _bphap;
        private string _tuoiThai;
        private string _dkSinhCon;
        private string _ngayNDuong;
        private string _ngayChetCon;
        private string _ngayNhancon;
        private string _ngayDiLam;
        private string _ngayChetMe;
        private string _mangTHo;
        private string _ngayKLuan;
        private string _maSoJALREROCuaCon;
        private string _maSoJALREROCuaMe;
        private string _theDRAROLORCuaCon;
        private string _theDRAROLORCuaMe;
        private string _soCMNDCuaMe;
        private string _soCMNDMe;
        private double? _phiGdKhoa;
        private string _phiGdKhoa_Str = "";
        private string _soBHXHNND;
        private string _pt32;
        private string _ngayNghiTuan;
        private string _chiTieuXacDinh;
        /// <summary>
        /// Dot bo sung
        /// </summary>
        [XmlElement(ElementName = "DotBoSung")]
        public virtual string DotBoSung
        {
            get { return this._dotBoSung ?? ""; }
            set { this._dotBoSung = value; ; }
        }
        /// <summary>
        /// Duyet sai
        /// </summary>
        [XmlIgnore]
        [XmlElement(ElementName = "DuyetSai")]
        public virtual string DuyetSai
        {
            get { return this._duyetSai ?? ""; }
            set { this._duyetSai = value; ; }
        }
        /// <summary>
        /// Số seri CT nghỉ DSPHCN, uống thuốc
        /// </summary>
        [XmlElement(ElementName = "SoSeriCT")]
        public virtual string SoSeriCT
        {
            get { return this._soSeri ?? ""; }
            set { this._soSeri = value; ; }
        }
        /// <summary>
        /// Tu ngay thai san
        /// </summary>
        [XmlElement(ElementName = "TuNgayDonVi")]
        public virtual string TuNgayDonVi
        {
            get { return this._tuNgaySt ?? ""; }
            set { this._tuNgaySt = value; ; }
        }
        /// <summary>
        /// Ngay sinh con
        /// </summary>
        [XmlElement(ElementName = "NgaySinhCon")]
        public virtual string NgaySinhCon
        {
            get { return this._ngaySinhCon ?? ""; }
            set { this._ngaySinhCon = value; ; }
        }
        /// <summary>
        /// Số con
        /// </summary>
        [XmlIgnore]
        public virtual byte? SoCon
        {
            get { return this._soCon; }
            set
            {
                this._soCon = value;
                this.SoCon_Str = value + "";
            }
        }
        /// <summary>
        /// Số con
        /// </summary>
        [XmlElement(ElementName = "SoCon")]
        public virtual string SoCon_Str
        {
            get { return this.SoCon == null ? "" : this.SoCon + ""; }
            set
            {
                byte tgt = 0;
                this._soCon_Str = value;
                if (byte.TryParse(value, out tgt))
                    this._soCon = tgt;
            }
        }
        /// <summary>
        /// He so CC hoac tuoi thai con lon nhat
        /// </summary>
        [XmlIgnore]
        public virtual byte? SoCCHoacThaiCL
        {
            get { return this._soCCHoacThaiCL; }
            set
            {
                this._soCCHoacThaiCL = value;
                this.SoCCHoacThaiCL_Str = value + "";
            }
        }
        /// <summary>
        /// He so CC hoac tuoi thai con lon nhat
        /// </summary>
        [XmlElement(ElementName = "SoCCHoacThaiCL")]
        public virtual string SoCCHoacThaiCL_Str
        {
            get { return this.SoCCHoacThaiCL == null ? "" : this.SoCCHoacThaiCL + ""; }
            set
            {
                byte tgt = 0;
                this._soCCHoacThaiCL_Str = value;
                if (byte.TryParse(value, out tgt))
                    this._soCCHoacThaiCL = tgt;
            }
        }
        /// <summary>
        /// Dieu kien kham thai
        /// </summary>
        [XmlElement(ElementName = "DieuKienKhamThai")]
        public virtual string DieuKienKhamThai
        {
            get { return this._dKKham ?? ""; }
            set { this._dKKham = value; ; }
        }
        /// <summary>
        /// Bien phap KHHGD
        /// </summary>
        [XmlElement(ElementName = "BienPhapKHHGD")]
        public virtual string BienPhapKHHGD
        {
            get { return this._bphap ?? ""; }
            set { this._bphap = value; ; }
        }
        /// <summary>
        /// Tuoi thai
        /// </summary>
        [XmlElement(ElementName = "TuoiThai")]
        public virtual string TuoiThai
        {
            get { return this._tuoiThai ?? ""; }
            set { this._tuoiThai = value; ; }
        }
        /// <summary>
        /// Dieu kien sinh con
        /// </summary>
        [XmlElement(ElementName = "DieuKienSinhCon")]
        public virtual string DieuKienSinhCon
        {
            get { return this._dkSinhCon ?? ""; }
            set { this._dkSinhCon = value; ; }
        }
        /// <summary>
        /// Ngay nghi duong thai
        /// </summary>
        [XmlElement(ElementName = "NghiDuongThai")]
        public virtual string NghiDuongThai
        {
            get { return this._ngayNDuong ?? ""; }
            set { this._ngayNDuong = value; ; }
        }
        /// <summary>
        /// Cha nghi cham con
        /// </summary>
        [XmlElement(ElementName = "ChaNghiChamCon")]
        public virtual string ChaNghiChamCon
        {
            get { return this._ngayChetCon ?? ""; }
            set { this._ngayChetCon = value ; ; }
        }
        /// <summary>
        /// Ngay nhan con
        /// </summary>
        [XmlElement(ElementName = "NgayNhanCon")]
        public virtual string NgayNhanCon
        {
            get { return this._ngayNhancon ?? ""; }
            set { this._ngayNhancon = value; ; }
        }
        /// <summary>
        /// Ngay di lam thuc te
        /// </summary>
        [XmlElement(ElementName = "NgayDiLamThucTe")]
        public virtual string NgayDiLamThucTe
        {
            get { return this._ngayDiLam ?? ""; }
            set { this._ngayDiLam = value; ; }
        }
        /// <summary>
        /// Ngay con chet
        /// </summary>
        [XmlElement(ElementName = "NgayConChet")]
        public virtual string NgayConChet
        {
            get { return this._ngayChetMe ?? ""; }
            set { this._ngayChetMe = value; ; }
        }
        /// <summary>
        /// Ngay me chet
        /// </summary>
        [XmlElement(ElementName = "NgayMeChet")]
        public virtual string NgayMeChet
        {
            get { return this._mangTHo ?? ""; }
            set { this._mangTHo = value ; ; }
        }
        /// <summary>
        /// Mang thai ho
        /// </summary>
        [XmlElement(ElementName = "MangThaiHo")]
        public virtual string MangThaiHo {
            get { return this._ngayKLuan ?? ""; }
            set { this._ngayKLuan = value ; ; }
        }
        /// <summary>
        /// Ngay ket luan
        /// </summary>
        [XmlElement(ElementName = "NgayKetLuan")]
        public virtual string NgayKetLuan
        {
            get { return this._maSoJALREROCuaCon ?? ""; }
            set { this._maSoJALREROCuaCon = value; ; }
        }
        /// <summary>
        /// Mã số JALRERO của con
        /// </summary>
        [XmlElement(ElementName = "MasoJALREROCuaCon")]
        public virtual string MasoJALREROCuaCon
        {
            get { return this._maSoJALREROCuaMe ?? ""; }
            set { this._maSoJALREROCuaMe = value; ; }
        }
        /// <summary>
        /// Ma so jalrero cua me
        /// </summary>
        [XmlElement(ElementName = "MasoJALREROCuaMe")]
        public virtual string MasoJALREROCuaMe
        {
            get { return this._theDRAROLORCuaCon ?? ""; }
            set { this._theDRAROLORCuaCon = value; ; }
        }
        /// <summary>
        /// The DRAROLOR cua con
        /// </summary>
        [XmlElement(ElementName = "TheDRAROLORCuaCon")]
        public virtual string TheDRAROLORCuaCon {
            get { return this._theDRAROLORCuaMe ?? ""; }
            set { this._theDRAROLORCuaMe = value; ; }
        }
        /// <summary>
        /// the DRAROLOR cua me
        /// </summary>
        [XmlElement(ElementName = "TheDRAROLORCuaMe")]
        public virtual string TheDRAROLORCuaMe
        {
            get { return this._soCMNDCuaMe ?? ""; }
            set { this._soCMNDCuaMe = value; ; }
        }
        /// <summary>
        /// So CMND cua me
        /// </summary>
        [XmlElement(ElementName = "SoCMNDCuaMe")]
        public virtual string SoCMNDCuaMe
        {
            get { return this._soCMNDMe ?? ""; }
            set { this._soCMNDMe = value; ; }
        }
        /// <summary>
        /// Phi giam dinh y khoa
        /// </summary>
        [XmlIgnore]
        public virtual double? PhiGiamDinhYKhoa
        {
            get { return this._phiGdKhoa; }
            set
            {
                this._phiGdKhoa = value;
                this.PhiGiamDinhYKhoa_Str = value + "";
            }
        }
        /// <summary>
        /// Phi giam dinh y khoa
        /// </summary>
        [XmlElement(ElementName = "PhiGiamDinhYKhoa")]
        public virtual string PhiGiamDinhYKhoa_Str
        {
            get { return this.PhiGiamDinhYKhoa == null ? "" : this.PhiGiamDinhYKhoa + ""; }
            set
            {
                double tgt = 0;
                this._phiGdKhoa_Str = value;
                if (double.TryParse(value, out tgt))
                {
                    this._phiGdKhoa = tgt;
                }
            }
        }
        /// <summary>
        /// So BHXHNND
        /// </summary>
        [XmlElement(ElementName = "SoBHXHNND")]
        public virtual string SoBHXHNND
        {
            get { return this._soBHXHNND ?? ""; }
            set { this._soBHXHNND = value; ; }
        }
        /// <summary>
        /// Phau thuat thai chet lum
        /// </summary>
        [XmlElement(ElementName = "PhauThuatThai32")]
        public virtual string PhauThuatThai32
        {
            get { return this._pt32 ?? ""; }
            set { this._pt32 = value; ; }
        }
        /// <summary>
        /// Ngay nghi tuan
        /// </summary>
        [XmlElement(ElementName = "NgayNghiTuan")]
        public virtual string NgayNghiTuan
        {
            get { return this._ngayNghiTuan == null ? "" : this._ngayNghiTuan.ToLower(); }
            set { this._ngayNghiTuan = value ; ; }
        }
        /// <summary>
        /// Thuộc đối tượng truy thu/truy lĩnh
        /// </summary>
        [XmlIgnore]
        [XmlElement(ElementName = "ChiTieuXacDinh")]
        public virtual string ChiTieuXacDinh
        {
            get { return this._chiTieuXacDinh ?? ""; }
            set { this._chiTieuXacDinh = value; }
        }
    }
}
