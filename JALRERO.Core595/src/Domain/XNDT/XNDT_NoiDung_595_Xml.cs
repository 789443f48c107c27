/*
 * Maps the DT05 XML document for XmlSerializer. Its root holds a NoiDung element that wraps a list
 * of ChungTu entries, plus a Cky element and namespace declarations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.XNDT {

    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung {
        /// <summary>
        /// With XmlElement on a list, each entry is a repeated ChungTu element directly under
        /// NoiDung, with no extra wrapper.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu { get; set; }

        public NoiDung() {
            // Starts empty so callers can add entries without a null check.
            ChungTu = new List<ChungTu>();
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "DT05")]
    public class XNDT {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }

        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

        public XNDT() {
        }
    }

}
