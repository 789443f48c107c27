/*
 * Maps the DT03 XML root for XmlSerializer: NoiDung and Cky become child elements, and Xsi and Xsd
 * become namespace declaration attributes on the root. Each property just stores and returns its
 * backing field, so serialization writes exactly the values assigned.
 */
using System;

using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GCS
{
    [Serializable]
    [XmlRoot(ElementName = "DT03")]
    public class GCS
    {
        private NoiDung _noiDung;
        private string _cky;
        private string _xsi;
        private string _xsd;

        [XmlElement(ElementName = "NoiDung")]

        public NoiDung NoiDung
        {
            get
            {
                return _noiDung;
            }
            set
            {
                _noiDung = value;
            }
        }

        [XmlElement(ElementName = "Cky")]

        public string Cky
        {
            get
            {
                return _cky;
            }
            set
            {
                _cky = value;
            }
        }

        /// <summary>
        /// Using the reserved xmlns namespace makes this the xmlns:xsi declaration, so its value is
        /// written as the namespace URI bound to the xsi prefix.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]

        public string Xsi
        {
            get
            {
                return _xsi;
            }
            set
            {
                _xsi = value;
            }
        }

        /// <summary>
        /// Same as Xsi, but for the xsd prefix.
        /// </summary>
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]

        public string Xsd
        {
            get
            {
                return _xsd;
            }
            set
            {
                _xsd = value;
            }
        }
    }
}
