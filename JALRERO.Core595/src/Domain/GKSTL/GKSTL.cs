/*
 * XML root model that serializes under the element name DT07. It holds a NoiDung body, a Cky
 * string and xsi/xsd strings, which are written as xmlns declarations.
 */
namespace JALRERO.Core595.Domain.GKSTL
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// GKSTL
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "DT07")]
    public class GKSTL
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. NoiDung and the strings start null until
        /// they are assigned.
        /// </summary>
        public GKSTL()
        {
        }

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
