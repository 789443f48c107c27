/*
 * XML serialization model for a D05-TS document. D05TS is the root and holds a ThongTinKhac
 * header, a NoiDung whose LaoDong list carries one element per row, a Cky string, and xsi/xsd
 * strings written as attributes in the xmlns namespace. LaoDong substitutes defaults in several
 * getters so that readers see "" or 0 instead of null. The two _595 subclasses extend the header
 * and row types with values of their own.
 */
namespace JALRERO.Core595.Domain.D05_TS
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Extends the header with an address that is marked XmlIgnore, so it never appears in the XML
    /// and is lost on a serialize and deserialize round trip.
    /// </summary>
    [Serializable]
    public class D05TS_ThongTinKhac_595 : ThongTinKhac
    {
        /// <summary>Address of the insurance office written on the Excel export, not stored.</summary>
        [XmlIgnore]
        public virtual string DiaChiCQBHXH { get; set; }

        /// <summary>
        /// Returns the property value unchanged, so it is null until DiaChiCQBHXH is assigned.
        /// </summary>
        public virtual string DiaChiCuaCQBHXH()
        {
            return DiaChiCQBHXH;
        }
    }

    /// <summary>
    /// Row type that adds a Guid to the inherited LaoDong fields.
    /// </summary>
    [Serializable]
    public class D05TS_LaoDong_595 : LaoDong
    {
        /// <summary>
        /// Holds Guid.Empty until it is assigned, because nothing here generates a value.
        /// </summary>
        public virtual Guid ID_LaoDong_595 { get; set; }
    }

    /// <summary>
    /// ThongTinKhac
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "ThongTinKhac")]
    public class ThongTinKhac : tkBase
    {
        /// <summary>
        /// SoSoJALRERO
        /// </summary>
        [XmlElement(ElementName = "SoSoJALRERO")]
        public virtual int SoSoJALRERO { get; set; }
    }

    /// <summary>
    /// LaoDong
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "LaoDong")]
    public class LaoDong : tkBase, ID05TS_LaoDong
    {
        /// <summary>
        /// These backing fields let the getters below replace an unset value with "" or 0 while the
        /// setters still store whatever they are given, including null.
        /// </summary>
        private string _masoJALRERO;
        private string _ghichu;
        private int? _tyle;
        private int? _tyleNSNN;
        private int? _heso;

        /// <summary>
        /// STT
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public virtual int? STT { get; set; }

        /// <summary>
        /// HoTen
        /// </summary>
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }

        /// <summary>
        /// MasoJALRERO
        /// </summary>
        [XmlElement(ElementName = "MasoJALRERO")]
        public virtual string MasoJALRERO
        {
            // A null or unset number reads back as "", so callers can use string methods on it
            // without a null check. Assigning null stores null, but the next read still returns
            // "".
            get { return _masoJALRERO ?? ""; }
            set { _masoJALRERO = value; }
        }

        /// <summary>
        /// MucTien
        /// </summary>
        [XmlElement(ElementName = "MucTien"), System.ComponentModel.DefaultValue(0)]
        public virtual int? MucTien { get; set; }

        /// <summary>
        /// TuThang
        /// </summary>
        [XmlElement(ElementName = "Tuthang")]
        public virtual string TuThang { get; set; }

        /// <summary>
        /// Số tháng
        /// </summary>
        [XmlElement(ElementName = "Sothang"), System.ComponentModel.DefaultValue(0)]
        public virtual int? Sothang { get; set; }

        /// <summary>
        /// Tổng tiền
        /// </summary>
        [XmlElement(ElementName = "Tongtien"), System.ComponentModel.DefaultValue(0)]
        public virtual int? Tongtien { get; set; }

        /// <summary>
        /// TienTudong
        /// </summary>
        [XmlElement(ElementName = "TienTudong"), System.ComponentModel.DefaultValue(0)]
        public virtual int? TienTudong { get; set; }

        /// <summary>
        /// TienHotro
        /// </summary>
        [XmlElement(ElementName = "TienHotro"), System.ComponentModel.DefaultValue(0)]
        public virtual int? TienHotro { get; set; }
        /// <summary>
        /// Ghichu
        /// </summary>
        [XmlElement(ElementName = "Ghichu")]
        public virtual string Ghichu
        {
            // Same rule as MasoJALRERO: null is stored but read back as "".
            get { return _ghichu ?? ""; }
            set { _ghichu = value; }
        }

        /// <summary>
        /// PA
        /// </summary>
        [XmlElement(ElementName = "PA")]
        public virtual string PA { get; set; }

        /// <summary>
        /// Tỷ lệ
        /// </summary>
        [XmlElement(ElementName = "Tyle"), System.ComponentModel.DefaultValue(0)]
        public virtual int? Tyle
        {
            // GetValueOrDefault turns an unset value into 0, so this int? property never yields
            // null. For example, after Tyle = null a read returns 0. Since 0 equals the declared
            // DefaultValue, XmlSerializer omits the element in that case.
            get { return _tyle.GetValueOrDefault(); }
            set { _tyle = value; }
        }

        /// <summary>
        /// Tỷ lệ NSNN
        /// </summary>
        [XmlElement(ElementName = "TyleNSNN"), System.ComponentModel.DefaultValue(0)]
        public virtual int? TyleNSNN
        {
            // Same rule as Tyle: null reads as 0.
            get { return _tyleNSNN.GetValueOrDefault(); }
            set { _tyleNSNN = value; }
        }

        /// <summary>
        /// Hệ số
        /// </summary>
        [XmlElement(ElementName = "Heso"), System.ComponentModel.DefaultValue(0)]
        public virtual int? Heso
        {
            // Same rule as Tyle: null reads as 0.
            get { return _heso.GetValueOrDefault(); }
            set { _heso = value; }
        }

        /// <summary>
        /// StrPhuongthuc
        /// </summary>
        [XmlElement(ElementName = "Phuongthuc")]
        public virtual string StrPhuongthuc { get; set; }

        /// <summary>
        /// CCNS
        /// </summary>
        [XmlElement(ElementName = "CCNS")]
        public virtual int? CCNS { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [XmlElement(ElementName = "ID"), System.ComponentModel.DefaultValue("000000001")]
        public virtual string ID_D05TS_STR { get; set; }

        /// <summary>
        /// Loai
        /// </summary>
        [XmlElement(ElementName = "Loai")]
        public virtual int? Loai { get; set; }
    }

    /// <summary>
    /// NoiDung
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. The LaoDong list starts out
        /// null, so it must be created before rows are added to it.
        /// </summary>
        public NoiDung()
        {
        }

        /// <summary>
        /// LaoDong
        /// </summary>
        [XmlElement(ElementName = "LaoDong")]
        public List<LaoDong> LaoDong { get; set; }
    }

    /// <summary>
    /// D05-TS
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "D05-TS")]
    public class D05TS
    {
        /// <summary>
        /// Parameterless constructor required by XmlSerializer. ThongTinKhac, NoiDung and the other
        /// properties all start null and must be set before the document is serialized. Xsi and Xsd
        /// are placed in the xmlns namespace, so XmlSerializer writes their values as xmlns:xsi and
        /// xmlns:xsd declarations.
        /// </summary>
        public D05TS()
        {
        }

        /// <summary>
        /// ThongTinKhac
        /// </summary>
        [XmlElement(ElementName = "ThongTinKhac")]
        public ThongTinKhac ThongTinKhac { get; set; }

        /// <summary>
        /// NoiDung
        /// </summary>
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        /// <summary>
        /// Cky
        /// </summary>
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }

        /// <summary>
        /// xsi
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        /// <summary>
        /// xsd
        /// </summary>
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
    }
}
