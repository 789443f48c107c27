/*
 * Defines the XML shape of a DT09 document for XmlSerializer. A DT09 root holds one NoiDung, which
 * holds a repeated ChungTu element for each adoption record, plus a Cky string and xsi/xsd
 * attributes declared in the xmlns namespace. Every record field is a plain string, including
 * dates and the ID. Constructors create the nested NoiDung and its list up front, so records can
 * be added to a new NNC without null checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.NNC
{
    [Serializable()]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        private string _SoTrichLuc;
        private string _NgayNhanCon;

        /// <summary>
        /// Written and read as an element named ID, not under the property name.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }        
        [XmlElement(ElementName = "NoiCapTrichLuc")]
        public virtual string NoiCapTrichLuc { get; set; }
        [XmlElement(ElementName = "SoTrichLuc")]
        public virtual string SoTrichLuc { get { return _SoTrichLuc ?? ""; } set { _SoTrichLuc = value; } }
        [XmlElement(ElementName = "TenChaNuoi")]
        public virtual string TenChaNuoi { get; set; }
        [XmlElement(ElementName = "SoDinhDanhChaNuoi")]
        public virtual string SoDinhDanhChaNuoi { get; set; }
        [XmlElement(ElementName = "TenMeNuoi")]
        public virtual string TenMeNuoi { get; set; }
        [XmlElement(ElementName = "SoDinhDanhMeNuoi")]
        public virtual string SoDinhDanhMeNuoi { get; set; }
        [XmlElement(ElementName = "TenConNuoi")]
        public virtual string TenConNuoi { get; set; }
        [XmlElement(ElementName = "NgaySinhConNuoi")]
        public virtual string NgaySinhConNuoi { get; set; }
        [XmlElement(ElementName = "NoiDKNhanNuoi")]
        public virtual string NoiDKNhanNuoi { get; set; }
        [XmlElement(ElementName = "TrichLucTuSoDK")]
        public virtual string TrichLucTuSoDK { get; set; }
        /// <summary>
        /// Follows the same null-to-empty rule as SoTrichLuc.
        /// </summary>
        [XmlElement(ElementName = "NgayNhanCon")]
        public virtual string NgayNhanCon { get { return _NgayNhanCon ?? ""; } set { _NgayNhanCon = value; } }
    }
    [Serializable()]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }

        public NoiDung()
        {
            this.ChungTu = new List<ChungTu>();
        }
    }

    [Serializable()]
    [XmlRoot(ElementName = "DT09")]
    public class NNC
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        /// <summary>
        /// Declared in the xmlns namespace, so these become namespace declarations such as
        /// xmlns:xsi on the root element.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

        public NNC()
        {
            this.NoiDung = new NoiDung();
        }
    }
}
