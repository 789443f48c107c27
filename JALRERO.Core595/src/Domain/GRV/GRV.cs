/*
 * Forms the DT01 root: one NoiDung element holding the records, a Cky element, and two namespace
 * declarations taken from properties.
 */
namespace JALRERO.Core595.Domain.GRV
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, XmlRoot(ElementName="DT01")]
    public class GRV
    {
        public GRV()
        {
            this.NoiDung = new NoiDung();
        }

        [XmlElement(ElementName="NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement(ElementName="Cky")]
        public string Cky { get; set; }

        /// <summary>
        /// An attribute named xsi in the xmlns namespace is written as an xmlns:xsi declaration
        /// carrying this string.
        /// </summary>
        [XmlAttribute(AttributeName="xsi", Namespace="http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute(AttributeName="xsd", Namespace="http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
    }
}
