/*
 * Maps an XML document rooted at DT04 for XmlSerializer: a NoiDung element, a Cky text element and
 * root namespace declarations.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GDYK
{
    [Serializable]
    [XmlRoot(ElementName = "DT04")]
    public class GDYK
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }

        /// <summary>
        /// The reserved xmlns namespace makes these the xmlns:xsi and xmlns:xsd declarations on the
        /// root element.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

        public GDYK()
        {
        }
    }
}
