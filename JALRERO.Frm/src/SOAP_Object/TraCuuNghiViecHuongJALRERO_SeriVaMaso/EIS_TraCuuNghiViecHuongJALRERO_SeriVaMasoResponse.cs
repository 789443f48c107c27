using System.Xml.Serialization;
using System.Collections.Generic;

namespace JALRERO.Frm.SOAP_Object.TraCuuNghiViecHuongJALRERO_SeriVaMaso
{
    /// <summary>
    /// Each property binds one child element by its exact name; an element missing from the reply
    /// leaves its property null.
    /// </summary>
    [XmlRoot(ElementName = "PhuLuc07ViewModel", Namespace = "http://response.register.soa/")]
    public class PhuLuc07ViewModel
    {

        [XmlElement(ElementName = "SoSeri", Namespace = "http://response.register.soa/")]
        public string SoSeri { get; set; }

        [XmlElement(ElementName = "MaSoJALRERO", Namespace = "http://response.register.soa/")]
        public string MaSoJALRERO { get; set; }

        [XmlElement(ElementName = "TuNgay", Namespace = "http://response.register.soa/")]
        public string TuNgay { get; set; }

        [XmlElement(ElementName = "DenNgay", Namespace = "http://response.register.soa/")]
        public string DenNgay { get; set; }

        [XmlElement(ElementName = "MaThe", Namespace = "http://response.register.soa/")]
        public string MaThe { get; set; }

        [XmlElement(ElementName = "HoTen", Namespace = "http://response.register.soa/")]
        public string HoTen { get; set; }

        [XmlElement(ElementName = "NgaySinh", Namespace = "http://response.register.soa/")]
        public string NgaySinh { get; set; }

        [XmlElement(ElementName = "GioiTinh", Namespace = "http://response.register.soa/")]
        public string GioiTinh { get; set; }

        [XmlElement(ElementName = "TenDonVi", Namespace = "http://response.register.soa/")]
        public string TenDonVi { get; set; }

        [XmlElement(ElementName = "PPDieuTri", Namespace = "http://response.register.soa/")]
        public string PPDieuTri { get; set; }

        /// <summary>
        /// Numeric-looking values such as SoNgayNghi are also kept as strings, so a non-numeric
        /// value here does not make deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "SoNgayNghi", Namespace = "http://response.register.soa/")]
        public string SoNgayNghi { get; set; }

        [XmlElement(ElementName = "HoTenCha", Namespace = "http://response.register.soa/")]
        public string HoTenCha { get; set; }

        [XmlElement(ElementName = "HoTenMe", Namespace = "http://response.register.soa/")]
        public string HoTenMe { get; set; }

        [XmlElement(ElementName = "NguoiHanhNghe", Namespace = "http://response.register.soa/")]
        public string NguoiHanhNghe { get; set; }

        [XmlElement(ElementName = "NgayChungTu", Namespace = "http://response.register.soa/")]
        public string NgayChungTu { get; set; }

        /// <summary>
        /// Element names must match exactly, including case and underscores, as in "So_kcb".
        /// </summary>
        [XmlElement(ElementName = "So_kcb", Namespace = "http://response.register.soa/")]
        public string So_kcb { get; set; }

        [XmlElement(ElementName = "MaChungTu", Namespace = "http://response.register.soa/")]
        public string MaChungTu { get; set; }

        [XmlElement(ElementName = "BenhNganNgay", Namespace = "http://response.register.soa/")]
        public string BenhNganNgay { get; set; }

        [XmlElement(ElementName = "BenhDaiNgay", Namespace = "http://response.register.soa/")]
        public string BenhDaiNgay { get; set; }

        [XmlElement(ElementName = "NguoiDaiDien", Namespace = "http://response.register.soa/")]
        public string NguoiDaiDien { get; set; }
    }

    /// <summary>
    /// XmlRoot here only takes effect when this class is serialized on its own; nested under
    /// Successful, the element name comes from the XmlElement on that property instead.
    /// </summary>
    [XmlRoot(ElementName = "TraCuuNghiViecHuongJALRERO_SeriVaMasoResult", Namespace = "http://response.register.soa/")]
    public class TraCuuNghiViecHuongJALRERO_SeriVaMasoResult
    {

        /// <summary>
        /// XmlElement on a list maps each repeated "PhuLuc07ViewModel" child directly into the
        /// list, with no wrapper element between the result and its records, so three sibling
        /// elements give three entries.
        /// </summary>
        [XmlElement(ElementName = "PhuLuc07ViewModel", Namespace = "http://response.register.soa/")]
        public List<PhuLuc07ViewModel> PhuLuc07ViewModel { get; set; }
    }

    /// <summary>
    /// The element name is lowercase "successful"; matching is case-sensitive, so a reply using
    /// "Successful" would not bind and the property would stay null.
    /// </summary>
    [XmlRoot(ElementName = "successful", Namespace = "http://response.register.soa/")]
    public class Successful
    {

        [XmlElement(ElementName = "TraCuuNghiViecHuongJALRERO_SeriVaMasoResult", Namespace = "http://response.register.soa/")]
        public TraCuuNghiViecHuongJALRERO_SeriVaMasoResult TraCuuNghiViecHuongJALRERO_SeriVaMasoResult { get; set; }
    }

    /// <summary>
    /// The type handed to XmlSerializer as the root; its element name and namespace must match the
    /// top element of the response body, or deserialization fails.
    /// </summary>
    [XmlRoot(ElementName = "EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse", Namespace = "http://response.register.soa/")]
    public class EIS_TraCuuNghiViecHuongJALRERO_SeriVaMasoResponse
    {

        [XmlElement(ElementName = "successful", Namespace = "http://response.register.soa/")]
        public Successful Successful { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }

        /// <summary>
        /// Attributes in the xmlns namespace are namespace declarations, so these properties
        /// receive the URI each prefix (client, http, soap, wsdl and the rest) is bound to on the
        /// root element, not record data.
        /// </summary>
        [XmlAttribute(AttributeName = "client", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Client { get; set; }

        [XmlAttribute(AttributeName = "http", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Http { get; set; }

        [XmlAttribute(AttributeName = "mime", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Mime { get; set; }

        [XmlAttribute(AttributeName = "plnk", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Plnk { get; set; }

        [XmlAttribute(AttributeName = "request", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Request { get; set; }

        [XmlAttribute(AttributeName = "soap", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Soap { get; set; }

        [XmlAttribute(AttributeName = "soap12", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Soap12 { get; set; }

        [XmlAttribute(AttributeName = "soapenc", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Soapenc { get; set; }

        [XmlAttribute(AttributeName = "tm", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Tm { get; set; }

        [XmlAttribute(AttributeName = "tns", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Tns { get; set; }

        /// <summary>
        /// As with the other declarations, a prefix not declared on the root element leaves this
        /// property null.
        /// </summary>
        [XmlAttribute(AttributeName = "wsdl", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Wsdl { get; set; }
    }
}
