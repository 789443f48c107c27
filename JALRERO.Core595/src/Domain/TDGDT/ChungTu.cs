/*
 * Defines the XML shape of a DT11 document: a NoiDung element wrapping repeated ChungTu records,
 * followed by a Cky string and xsi/xsd namespace-declaration attributes. Every ChungTu value, the
 * birth date included, is a plain string, so the serializer never parses dates. TDGDT's
 * constructor creates an empty NoiDung so the wrapper exists before records are added.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TDGDT
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu: tkBase
    {
        /// <summary>
        /// Read and written as element ID, so the XML name differs from this property's name.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }
        [XmlElement(ElementName = "TenVoNMTH")]
        public virtual string TenVoNMTH { get; set; }
        [XmlElement(ElementName = "CMNDVoNMTH")]
        public virtual string CMNDVoNMTH { get; set; }
        [XmlElement(ElementName = "TenChongNMTH")]
        public virtual string TenChongNMTH { get; set; }
        [XmlElement(ElementName = "CMNDChongNMTH")]
        public virtual string CMNDChongNMTH { get; set; }

        [XmlElement(ElementName = "TenVoMTH")]
        public virtual string TenVoMTH { get; set; }
        [XmlElement(ElementName = "CMNDVoMTH")]
        public virtual string CMNDVoMTH { get; set; }
        [XmlElement(ElementName = "TenChongMTH")]
        public virtual string TenChongMTH { get; set; }
        [XmlElement(ElementName = "CMNDChongMTH")]
        public virtual string CMNDChongMTH { get; set; }
        [XmlElement(ElementName = "TenDuaTre")]
        public virtual string TenDuaTre { get; set; }
        [XmlElement(ElementName = "NgaySinhDuaTre")]
        public virtual string NgaySinhDuaTre { get; set; }
        [XmlElement(ElementName = "NoiBanGiao")]
        public virtual string NoiBanGiao { get; set; }
    }
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        /// <summary>
        /// XmlElement on a list writes each record as a direct repeated ChungTu child with no extra
        /// wrapper; a null list writes no ChungTu elements.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }
    }
    [Serializable]
    [XmlRoot(ElementName = "DT11")]
    public class TDGDT
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        /// <summary>
        /// Because this attribute is in the xmlns namespace, it is written as an xmlns:xsi
        /// declaration whose value is the string set here.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
        public TDGDT()
        {
            this.NoiDung = new NoiDung();
        }
    }
}
