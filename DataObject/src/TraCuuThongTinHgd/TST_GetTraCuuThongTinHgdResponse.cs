/*
 * Reads a response whose root holds one successful element in the response namespace; LaoDongID
 * stays outside the XML and is set by calling code.
 */
namespace TraCuuThongTinHgd
{
    using System.Xml.Serialization;
    
    [XmlRootAttribute(ElementName="TST_GetTraCuuThongTinHgdResponse")]
    public class TST_GetTraCuuThongTinHgdResponse {
        
        [XmlElementAttribute(ElementName="successful", Namespace="http://response.register.soa/")]
        public Successful Successful { get; set; }
        
        [XmlIgnoreAttribute()]
        public string LaoDongID { get; set; }
    }
}
