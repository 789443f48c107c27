/*
 * Maps a SOAP response envelope onto nested classes for XmlSerializer. Deserializing an Envelope
 * walks Body, then getDmNganhangResponse, then getDmNganhangResult, and ends in a list of Nganhang
 * records next to a trangthai string. Every element is bound by both local name and namespace.
 * Envelope and Body use the SOAP envelope namespace, and everything beneath them uses the
 * igw.soap.danhmuc namespace. A child element whose name or namespace does not match is skipped by
 * the serializer, which leaves the matching property null instead of raising an error.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Xml;
using System.Xml.Serialization;


namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// One record with three fields kept as raw strings. If an element is absent from the XML, its
    /// property stays null.
    /// </summary>
    [XmlRoot("nganhang", Namespace = "http://igw.soap.danhmuc/")]
    public class Nganhang
    {
        private string matinh;
        private string ma;
        private string tennganhang;

        [XmlElement("matinh", Namespace = "http://igw.soap.danhmuc/")]
        public string Matinh { get { return matinh; } set { matinh = value; } }
        [XmlElement("ma", Namespace = "http://igw.soap.danhmuc/")]
        public string Ma { get { return ma; } set { ma = value; } }
        [XmlElement("tennganhang", Namespace = "http://igw.soap.danhmuc/")]
        public string Tennganhang { get { return tennganhang; } set { tennganhang = value; } }
    }

    [XmlRoot("dmnganhang", Namespace = "http://igw.soap.danhmuc/")]
    public class Dmnganhang
    {
        private List<Nganhang> nganhangList;

        /// <summary>
        /// There is no wrapper element here, so each repeated nganhang element directly inside
        /// dmnganhang becomes one entry, in document order.
        /// </summary>
        [XmlElement("nganhang", Namespace = "http://igw.soap.danhmuc/")]
        public List<Nganhang> Nganhang { get { return nganhangList; } set { nganhangList = value; } }
    }

    [XmlRoot("getDmNganhangResult", Namespace = "http://igw.soap.danhmuc/")]
    public class GetDmNganhangResult
    {
        private Dmnganhang dmnganhang;
        private string trangthai;

        [XmlElement("dmnganhang", Namespace = "http://igw.soap.danhmuc/")]
        public Dmnganhang Dmnganhang { get { return dmnganhang; } set { dmnganhang = value; } }
        /// <summary>
        /// The status sits beside dmnganhang and is kept as unparsed text.
        /// </summary>
        [XmlElement("trangthai", Namespace = "http://igw.soap.danhmuc/")]
        public string Trangthai { get { return trangthai; } set { trangthai = value; } }
    }

    [XmlRoot("getDmNganhangResponse", Namespace = "http://igw.soap.danhmuc/")]
    public class GetDmNganhangResponse
    {
        private GetDmNganhangResult getDmNganhangResult;
        private string xmlns;

        [XmlElement("getDmNganhangResult", Namespace = "http://igw.soap.danhmuc/")]
        public GetDmNganhangResult GetDmNganhangResult { get { return getDmNganhangResult; } set { getDmNganhangResult = value; } }
        [XmlAttribute("xmlns")]
        public string Xmlns { get { return xmlns; } set { xmlns = value; } }
    }

    [XmlRoot("Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Body
    {
        private GetDmNganhangResponse getDmNganhangResponse;

        [XmlElement("getDmNganhangResponse", Namespace = "http://igw.soap.danhmuc/")]
        public GetDmNganhangResponse GetDmNganhangResponse { get { return getDmNganhangResponse; } set { getDmNganhangResponse = value; } }
    }

    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        private Body body;
        private string soap;
        private string xsi;
        private string xsd;

        [XmlElement("Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        public Body Body { get { return body; } set { body = value; } }
        /// <summary>
        /// By XML naming rules, attributes in the reserved xmlns namespace are prefix declarations.
        /// Here they are xmlns:soap, xmlns:xsi and xmlns:xsd on the envelope.
        /// </summary>
        [XmlAttribute("soap", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Soap { get { return soap; } set { soap = value; } }
        [XmlAttribute("xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get { return xsi; } set { xsi = value; } }
        [XmlAttribute("xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get { return xsd; } set { xsd = value; } }
    }
}
