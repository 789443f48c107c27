using System.Xml.Serialization;

namespace JALRERO.Core595.XML.HosoDKLanDauHN
{
    /// <summary>
    /// Content of the Hà Nội first registration: the same fields as the registration content (DangKy.NoiDung).
    /// </summary>
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung : DangKy.NoiDung
    {
    }
}
