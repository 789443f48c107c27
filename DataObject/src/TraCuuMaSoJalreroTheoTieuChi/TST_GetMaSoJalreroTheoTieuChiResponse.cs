/*
 * Maps an XML response onto objects for XmlSerializer. The outer element holds one successful
 * element, whose maSoJalrero, trangThai and errorCode children each carry their value as element
 * text. LaoDongID sits beside the parsed data but never comes from the XML.
 */
namespace TraCuuMaSoJalreroTheoTieuChi
{
    
    using System.Xml.Serialization;
    
    [XmlRootAttribute(ElementName="TST_GetMaSoJalreroTheoTieuChiResponse")]
    public class TST_GetMaSoJalreroTheoTieuChiResponse {
        
        /// <summary>
        /// The root element has no namespace, but this child must be in the response namespace; an
        /// unqualified successful element is skipped and this stays null.
        /// </summary>
        [XmlElementAttribute(ElementName="successful", Namespace="http://response.register.soa/")]
        public Successful Successful { get; set; }
        
        /// <summary>
        /// Only calling code fills this, so deserialization leaves it null.
        /// </summary>
        [XmlIgnoreAttribute()]
        public string LaoDongID { get; set; }
    }
    
    /// <summary>
    /// These XmlRoot settings matter only when this class is serialized on its own; as a member,
    /// the property's XmlElement decides the name.
    /// </summary>
    [XmlRootAttribute(ElementName="successful", Namespace="http://response.register.soa/")]
    public class Successful {
        
        [XmlElementAttribute(ElementName="maSoJalrero", Namespace="http://response.register.soa/")]
        public MaSoJalrero MaSoJalrero { get; set; }
        
        [XmlElementAttribute(ElementName="trangThai", Namespace="http://response.register.soa/")]
        public TrangThai TrangThai { get; set; }
        
        [XmlElementAttribute(ElementName="errorCode", Namespace="http://response.register.soa/")]
        public ErrorCode ErrorCode { get; set; }
        
        [XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns { get; set; }
    }
    
    [XmlRootAttribute(ElementName="maSoJalrero", Namespace="http://response.register.soa/")]
    public class MaSoJalrero {
        
        [XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns { get; set; }
        
        /// <summary>
        /// Holds the element's text, so &lt;maSoJalrero&gt;ABC&lt;/maSoJalrero&gt; gives Text
        /// "ABC".
        /// </summary>
        [XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    [XmlRootAttribute(ElementName="trangThai", Namespace="http://response.register.soa/")]
    public class TrangThai {
        
        [XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns { get; set; }
        
        [XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    [XmlRootAttribute(ElementName="errorCode", Namespace="http://response.register.soa/")]
    public class ErrorCode {
        
        [XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns { get; set; }
        
        [XmlTextAttribute()]
        public string Text { get; set; }
    }
}
