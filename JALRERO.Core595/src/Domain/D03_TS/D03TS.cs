/*
 * Describes the D03-TS XML document root for XmlSerializer: a ThongTinKhac block, a NoiDung block
 * and a Cky string, plus two attributes that act as namespace declarations.
 */
using System;
using System.Xml.Serialization;
using JALRERO.Core595.Domain.D03_TS;

namespace JALRERO.Core595.Domain.D03_TS
{
    [Serializable()]
    [XmlRoot(ElementName = "D03-TS")]
    public class D03TS
    {
        #region HSDT
        /// <summary>
        /// 34-612
        /// </summary>
        [XmlElement(ElementName = "ThongTinKhac")]
        public ThongTinKhac ThongTinKhac { get; set; }

        /// <summary>
        /// 34-613
        /// </summary>
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        /// <summary>
        /// 34-638
        /// </summary>
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        #endregion
        /// <summary>
        /// Attributes placed in the xmlns namespace are written as xmlns:xsi and xmlns:xsd
        /// declarations on the root; a null value leaves the declaration out.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
        public D03TS()
        {
            // These defaults mean neither block is ever null after construction, even when parsed
            // XML lacks the element.
            ThongTinKhac = new ThongTinKhac();
            NoiDung = new NoiDung();
        }
    }
}
