/*
 * Maps the command-status part of the response header: status text, an SOA error code and message,
 * and a nested ErrorInfo with more detail.
 */
using System.Xml.Serialization;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    [XmlRoot(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
    public class CmdHdr
    {
        [XmlElement(ElementName = "Status", Namespace = "http://response.register.soa/")]
        public string Status { get; set; }
        [XmlElement(ElementName = "SOAErrorCode", Namespace = "http://response.register.soa/")]
        public string SOAErrorCode { get; set; }
        [XmlElement(ElementName = "SOAErrorMessage", Namespace = "http://response.register.soa/")]
        public string SOAErrorMessage { get; set; }
        /// <summary>
        /// Stays null when the response has no ErrorInfo element, so callers must check it before
        /// reading its fields.
        /// </summary>
        [XmlElement(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
        public ErrorInfo ErrorInfo { get; set; }
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }
}
