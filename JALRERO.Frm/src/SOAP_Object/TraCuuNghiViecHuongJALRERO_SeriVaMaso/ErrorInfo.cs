/*
 * Holds the error detail that CmdHdr carries: a source application ID, an error code and a
 * message, each kept as raw element text.
 */
using System.Xml.Serialization;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    [XmlRoot(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
    public class ErrorInfo
    {
        [XmlElement(ElementName = "SrcAppID", Namespace = "http://response.register.soa/")]
        public string SrcAppID { get; set; }
        /// <summary>
        /// The code is a string, so any leading zeros or non-numeric codes come through unchanged.
        /// </summary>
        [XmlElement(ElementName = "ErrorCode", Namespace = "http://response.register.soa/")]
        public string ErrorCode { get; set; }
        [XmlElement(ElementName = "ErrorMessage", Namespace = "http://response.register.soa/")]
        public string ErrorMessage { get; set; }
    }

}
