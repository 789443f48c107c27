/*
 * Defines the XML layout read and written through XmlSerializer: a DT02 root holds a NoiDung
 * element wrapping repeated ChungTu records, plus a Cky element and xsi/xsd namespace
 * declarations. Nullable integers on ChungTu are kept out of the XML and emitted through string
 * proxy properties instead. Constructors create the nested containers, so a new GCN2 can take
 * records at once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using JALRERO.Utils;

namespace JALRERO.Core595.Domain.GCN2
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }
        [XmlElement(ElementName = "MaTinhBenhVien")]
        public virtual string MaTinhBenhVien { get; set; }
        [XmlElement(ElementName = "MaBenhVien")]
        public virtual string MaBenhVien { get; set; }
        [XmlElement(ElementName = "SoKCB")]
        public virtual string SoKCB { get; set; }
        [XmlElement(ElementName = "SoLuuTru")]
        public virtual string SoLuuTru { get; set; }
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }
        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get; set; }
        [XmlElement(ElementName = "SoTheDRAROLOR")]
        public virtual string SoTheDRAROLOR { get; set; }
        /// <summary>
        /// Null writes an empty element and 1 writes "1". The empty setter lets XmlSerializer
        /// include this read/write property, but values read back from XML are dropped, so GioiTinh
        /// stays null after deserializing.
        /// </summary>
        [XmlElement(ElementName = "GioiTinh")]
        public virtual string GioiTinh_ { get { return (GioiTinh == null) ? "" : GioiTinh.ToString(); } set { } }
        [XmlIgnore]
        public virtual int? GioiTinh { get; set; }
        [XmlElement(ElementName = "DonViLamViec")]
        public virtual string DonViLamViec { get; set; }
        [XmlElement(ElementName = "ChanDoan")]
        public virtual string ChanDoan { get; set; }
        /// <summary>
        /// Like GioiTinh_, except that null writes Constant.EMPTY while 5 writes "5". Incoming
        /// values are discarded by the empty setter.
        /// </summary>
        [XmlElement(ElementName = "SoNgayNghi")]
        public virtual string SoNgayNghi_ { get { return (SoNgayNghi == null) ? Constant.EMPTY : SoNgayNghi.ToString(); } set { } }
        [XmlIgnore]
        public virtual int? SoNgayNghi { get; set; }
        [XmlElement(ElementName = "TuNgay")]
        public virtual string TuNgay { get; set; }
        [XmlElement(ElementName = "DenNgay")]
        public virtual string DenNgay { get; set; }
        [XmlElement(ElementName = "HoTenCha")]
        public virtual string HoTenCha { get; set; }
        [XmlElement(ElementName = "HoTenMe")]
        public virtual string HoTenMe { get; set; }

    }

    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {

        /// <summary>
        /// The list exists from the start, so Add works on a new instance. When deserializing,
        /// XmlSerializer appends to this list.
        /// </summary>
        public NoiDung()
        {
            ChungTu = new List<ChungTu>();
        }
        /// <summary>
        /// Without XmlArray, each item is written as a sibling ChungTu element directly under
        /// NoiDung, with no extra wrapper.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }
    }

    [Serializable]
    [XmlRoot(ElementName = "DT02")]
    public class GCN2
    {
        public GCN2()
        {
            NoiDung = new NoiDung();
        }
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        /// <summary>
        /// The xmlns namespace makes this attribute an xmlns:xsi declaration whose value is the
        /// namespace URI held in the property.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]

        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

    }
}
