/*
 * Defines the XML shape of a "TK3-TS" document for XmlSerializer. TK3TS is the root and holds one
 * NoiDung element with the unit's details, a Cky string element and optional xsi/xsd namespace
 * declarations. The classes have no logic: each property maps a backing field or auto-property to
 * an XML element or attribute name. Reading and writing are left entirely to the serializer, so
 * these names must match the document format exactly.
 */
using JALRERO.Enum;
using System;
using System.Web;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TK3_TS
{
    /// <summary>
    /// As a child of TK3TS, this type is written under that property's "NoiDung" element name, not
    /// under the root name given here. Any public read/write members of tkBase are serialized as
    /// well. The string property NoiDungs maps to an inner NoiDung element, because C# forbids a
    /// member with the same name as its enclosing class. PhuongThucDong is int? so that it can be
    /// left unset instead of defaulting to 0.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "NoiDung")]
    public class NoiDung : tkBase
    {
        /// <summary>
        /// STT is a non-nullable int, so it is always written and reads back as 0 when its element
        /// is missing. The string values here, like the other string properties, are left out of
        /// the output when null.
        /// </summary>
        int sttField; string maDonViField; string tenDonViField; string maSoThueField;
        /// <summary>
        /// STT của giấy xác nhận
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "STT")]
        public virtual int STT
        {
            get
            {
                return this.sttField;
            }
            set
            {
                this.sttField = value;
            }
        }
        /// <summary>
        /// Mã đơn vị
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MaDonVi")]
        public virtual string MaDonVi
        {
            get
            {
                return this.maDonViField;
            }
            set
            {
                this.maDonViField = value;
            }
        }

        /// <summary>
        /// Tên đơn vị
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TenDonVi")]
        public virtual string TenDonVi
        {
            get
            {
                return this.tenDonViField;
            }
            set
            {
                this.tenDonViField = value;
            }
        }
        /// <summary>
        /// Mã số thuế
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MaSoThue")]
        public virtual string MaSoThue
        {
            get
            {
                return this.maSoThueField;
            }
            set
            {
                this.maSoThueField = value;
            }
        }
        /// <summary>
        /// Địa chỉ đơn vị
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DiaChi")]
        public virtual string DiaChi { get; set; }

        /// <summary>
        /// Địa chỉ trên ĐKKD
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DiaChiDKKD")]
        public virtual string DiaChiDKKD { get; set; }
        /// <summary>
        /// Loại hình
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "LoaiHinh")]
        public virtual string LoaiHinh { get; set; }

        /// <summary>
        /// Điện thoại
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DienThoai")]
        public virtual string DienThoai { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Email")]
        public virtual string Email { get; set; }
        /// <summary>
        /// Số quyết định
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SoQuyetDinh")]
        public virtual string SoQuyetDinh { get; set; }

        /// <summary>
        /// Nơi cấp quyết định
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NoiCapQuyetDinh")]
        public virtual string NoiCapQuyetDinh { get; set; }

        /// <summary>
        /// 1: Phương thức đóng hàng tháng;
        /// 2: Phương thức đóng 3 tháng hoặc 6 tháng hoặc 12 tháng một lần;
        /// 3: Phương thức đóng khác
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PhuongThucDong")]
        public virtual int? PhuongThucDong { get; set; }
        /// <summary>
        /// Nội dung giấy xác nhận
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NoiDung")]
        public virtual string NoiDungs { get; set; }
        /// <summary>
        /// Hồ sơ kèm theo
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HoSoKemTheo")]
        public virtual string HoSoKemTheo { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes this as the "TK3-TS" root element and needs the public parameterless
    /// constructor below.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TK3-TS")]
    public class TK3TS
    {
        /// <summary>
        /// Leaves every field null, so serializing an untouched instance yields just an empty root
        /// element.
        /// </summary>
        public TK3TS()
        {
        }

        /// <summary>
        /// Stays null until it is assigned or deserialized, so callers must check it before reading
        /// its properties.
        /// </summary>
        NoiDung noiDungField;
        string ckyField;
        /// <summary>
        /// Xsi and Xsd are attributes in the reserved xmlns namespace. A value set on them is
        /// therefore written as an xmlns:xsi or xmlns:xsd declaration on the root, not as an
        /// ordinary attribute, and it is omitted when null.
        /// </summary>
        string xsiField;
        string xsdField;

        /// <summary>
        /// Nội dung
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NoiDung")]
        public NoiDung NoiDung
        {
            get
            {
                return this.noiDungField;
            }
            set
            {
                this.noiDungField = value;
            }
        }


        /// <summary>
        /// Cky is written as a plain text element, and a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Cky")]
        public string Cky
        {
            get
            {
                return this.ckyField;
            }
            set
            {
                this.ckyField = value;
            }
        }
        /// <summary>
        /// XSI
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute( AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi
        {
            get
            {
                return this.xsiField;
            }
            set
            {
                this.xsiField = value;
            }
        }

        /// <summary>
        /// Mapped the same way as Xsi: the attribute name becomes the prefix that is declared, and
        /// its value becomes the namespace URI.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute( AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd
        {
            get
            {
                return this.xsdField;
            }
            set
            {
                this.xsdField = value;
            }
        }
    }
}
