using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    [Serializable]
    [XmlRoot(ElementName = "ThongTinIVAN")]
    public class ThongTinIVAN
    {
        [XmlIgnore]
        public const string MaIvan = "00020";

        [XmlIgnore]
        public const string TenIvan = "Cydevo";
        public ThongTinIVAN()
        {
            MaIVAN = MaIvan;
            TenIVAN = TenIvan;
        }

        [XmlElement(ElementName = "MaIVAN")] public string MaIVAN { get; set; }

        [XmlElement(ElementName = "TenIVAN")] public string TenIVAN { get; set; }
    }
}
