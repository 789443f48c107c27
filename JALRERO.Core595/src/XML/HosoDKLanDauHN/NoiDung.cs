using System.Xml.Serialization;

namespace JALRERO.Core595.XML.HosoDKLanDauHN
{
    /// <summary>
    /// Content of the Hà Nội first registration: the same fields as the registration content (DangKy.NoiDung), under
    /// its own XML type name (the serializer refuses two types named NoiDung), and the attached files.
    /// </summary>
    [XmlRoot(ElementName = "NoiDung")]
    [XmlType(TypeName = "NoiDungDKLanDauHN")]
    public class NoiDung : DangKy.NoiDung
    {
        [XmlArray(ElementName = "ToKhais")]
        [XmlArrayItem(ElementName = "FileToKhai")]
        public System.Collections.Generic.List<FileToKhai> ToKhais { get; set; } = new System.Collections.Generic.List<FileToKhai>();
    }
}
