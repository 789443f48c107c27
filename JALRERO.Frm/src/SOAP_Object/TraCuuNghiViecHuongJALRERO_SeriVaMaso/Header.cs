/*
 * Binds the SOAP 1.2 envelope Header to its AppHdr and CmdHdr children.
 */
using System.Xml.Serialization;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    [XmlRoot(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Header
    {
        /// <summary>
        /// Null if the element is missing or in a different namespace.
        /// </summary>
        [XmlElement(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
        public AppHdr AppHdr { get; set; }
        [XmlElement(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
        public CmdHdr CmdHdr { get; set; }
    }
}
