using System.Xml.Serialization;

namespace JALRERO.Core595.XML.Ngung
{
    /// <summary>
    /// Hồ sơ ngừng giao dịch điện tử: nội dung ngừng và chữ ký của đơn vị / IVAN (như JALRERO.Core595.XML.DangKy.Hoso).
    /// </summary>
    [XmlRoot(ElementName = "Hoso")]
    public class Hoso
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement(ElementName = "CKy_Dvi")]
        public string CKy_Dvi { get; set; }

        [XmlElement(ElementName = "CKy_iVan")]
        public string CKy_iVan { get; set; }

        public Hoso()
        {
            NoiDung = new NoiDung();
        }
    }
}
