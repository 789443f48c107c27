/*
 * Serves as the root object of a DT10 XML document. It holds the NoiDung body, a Cky string, and
 * two attributes.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TTMTH
{
    [Serializable, XmlRoot(ElementName = "DT10")]
    public partial class TTMTH
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        /// <summary>
        /// Because the attribute namespace is the xmlns namespace, these are written as xmlns:xsi
        /// and xmlns:xsd declarations.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

        public TTMTH()
        {
            InitializeTTMTH(this);
        }
    }
}
