/*
 * XmlSerializer mapping for the application part of a response header. Each child element in the
 * response.register.soa namespace is read as raw text into a string, and Header holds this object
 * next to CmdHdr.
 */
using System.Xml.Serialization;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    /// <summary>
    /// XmlRoot applies only when AppHdr is serialized on its own. Nested under Header, the
    /// XmlElement attribute on Header.AppHdr sets the name.
    /// </summary>
    [XmlRoot(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
    public class AppHdr
    {
        [XmlElement(ElementName = "From", Namespace = "http://response.register.soa/")]
        public string From { get; set; }
        [XmlElement(ElementName = "To", Namespace = "http://response.register.soa/")]
        public string To { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing happens and the text stays exactly as received.
        /// </summary>
        [XmlElement(ElementName = "CreDt", Namespace = "http://response.register.soa/")]
        public string CreDt { get; set; }
        [XmlElement(ElementName = "Prty", Namespace = "http://response.register.soa/")]
        public string Prty { get; set; }
        [XmlElement(ElementName = "Sgntr", Namespace = "http://response.register.soa/")]
        public string Sgntr { get; set; }
        [XmlElement(ElementName = "SvcName", Namespace = "http://response.register.soa/")]
        public string SvcName { get; set; }
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }

}
