/*
 * Holds the per-person fields shared by the C70aHD records and maps each one to a fixed
 * XmlSerializer element name; the CheDoDuongSuc and CheDoThaiSan records in this namespace derive
 * from it. Most strings keep a private backing field and read as "" instead of null, so an unset
 * value is written as an empty element rather than left out.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.C70aHD
{
    [Serializable]
    public class Base_LaoDong_C70aHD : IBase_LaoDong_C70aHD
    {
        /// <summary>
        /// XmlIgnore keeps LoaiDeNghi, LoaiCheDo and MaTinh out of the XML in both directions, so a
        /// deserialized object holds them only if code sets them.
        /// </summary>
        [XmlIgnore]
        public virtual string LoaiDeNghi { get; set; }
        [XmlIgnore]
        public virtual string LoaiCheDo { get; set; }
        [XmlIgnore]
        public string MaTinh { get; set; }

        #region Nhóm PHẦN I: THÔNG TIN CHUNG

        /// <summary>
        /// The property name and the element name differ here, and the XML depends only on
        /// ElementName.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }

        /// <summary>
        /// STT is a plain int, so it is always written and reads as 0 when the element is absent.
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public virtual int STT { get; set; }

        /// <summary>
        /// HoTen, MaNhomHuong and SoCMND have no "" fallback, so a null value is omitted from the
        /// XML.
        /// </summary>
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }

        [XmlElement(ElementName = "MaNhomHuong")]
        public virtual string MaNhomHuong { get; set; }

        [XmlElement(ElementName = "SoJALRERO")]
        public virtual string SoSoJALREROHienCo { get { return _soSoJALREROHienCo ?? ""; } set { _soSoJALREROHienCo = value; } }

        [XmlElement(ElementName = "SoCMND")]
        public virtual string SoCMND { get; set; }

        [XmlElement(ElementName = "DotBoSung")]
        public virtual string DotBoSung { get { return _dotBoSung ?? ""; } set { _dotBoSung = value; } }

        [XmlElement(ElementName = "DuyetSai")]
        public virtual string DuyetSai { get { return _duyetSai ?? ""; } set { _duyetSai = value; } }

        [XmlElement(ElementName = "HinhThucNhan")]
        public virtual string HinhThucNhan { get { return _hinhThucNhan ?? ""; } set { _hinhThucNhan = value; } }

        [XmlElement(ElementName = "SoTaiKhoan")]
        public virtual string SoTaiKhoan { get { return _soTaiKhoan ?? ""; } set { _soTaiKhoan = value; } }

        [XmlElement(ElementName = "TenChuTaiKhoan")]
        public virtual string TenChuTaiKhoan { get { return _tenChuTaiKhoan ?? ""; } set { _tenChuTaiKhoan = value; } }

        [XmlElement(ElementName = "MaNganHang")]
        public virtual string MaNganHang { get { return _maNganHang ?? ""; } set { _maNganHang = value; } }

        [XmlElement(ElementName = "MaNhanVien")]
        public virtual string MaNhanVien { get { return _maNhanVien ?? ""; } set { _maNhanVien = value; } }

        [XmlElement(ElementName = "GhiChu")]
        public virtual string Ghichu { get { return _ghiChu ?? ""; } set { _ghiChu = value; } }

        [XmlElement(ElementName = "ThoiDiemTinh")]
        public virtual string ThoiDiemTinh { get { return _thoiDiemTinh ?? ""; } set { _thoiDiemTinh = value; } }

        /// <summary>
        /// XmlSerializer calls this constructor before it assigns deserialized values, so those
        /// values can overwrite anything ResortProperties sets.
        /// </summary>
        public Base_LaoDong_C70aHD()
        {
            this.ResortProperties();
        }

        #endregion Nhóm PHẦN I: THÔNG TIN CHUNG

        private string _soSoJALREROHienCo;
        private string _dotBoSung;
        private string _duyetSai;
        private string _hinhThucNhan;
        private string _soTaiKhoan;
        private string _tenChuTaiKhoan;
        private string _maNganHang;
        private string _maNhanVien;
        private string _ghiChu;
        private string _thoiDiemTinh;
    }
}
