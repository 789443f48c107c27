/*
 * Describes the intermediary block of a dossier; the constructor fills MaIVAN and TenIVAN from the
 * two constants, so a new object already carries them.
 */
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
        /// <summary>
        /// XmlSerializer runs this constructor before reading elements, so when a document lacks
        /// MaIVAN or TenIVAN the constant values remain.
        /// </summary>
        public ThongTinIVAN()
        {
            MaIVAN = MaIvan;
            TenIVAN = TenIvan;
        }

        [XmlElement(ElementName = "MaIVAN")] public string MaIVAN { get; set; }

        [XmlElement(ElementName = "TenIVAN")] public string TenIVAN { get; set; }

        [XmlElement(ElementName = "SoHoSo")] public string SoHoSo { get; set; }

        /// <summary>
        /// Null unless set, and while null the CongDan element is omitted.
        /// </summary>
        [XmlElement(ElementName = "CongDan")] public CongDan CongDan { get; set; }
    }

    /// <summary>The citizen a dossier is sent for (ThongTinIVAN/CongDan).</summary>
    [Serializable]
    public class CongDan
    {
        [XmlElement(ElementName = "MaDinhDanh")] public string MaDinhDanh { get; set; }
        [XmlElement(ElementName = "SoDinhDanh")] public string SoDinhDanh { get; set; }
        [XmlElement(ElementName = "NgaySinh")] public string NgaySinh { get; set; }
        [XmlElement(ElementName = "SoDienThoai")] public string SoDienThoai { get; set; }
    }
}
