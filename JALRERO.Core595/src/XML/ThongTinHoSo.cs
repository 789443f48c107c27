/*
 * Root object of a dossier XML document, mapping each property to a child element of ThongTinHoSo
 * for XmlSerializer. The constructor creates an empty ToKhais, so that member is non-null from the
 * start and is written even when no declaration is added. ThongTinDonVi and ThongTinIVAN stay null
 * until they are set, and while null they are left out of the output.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    [Serializable]
    [XmlRoot(ElementName = "ThongTinHoSo")]
    public class ThongTinHoSo
    {
        public ThongTinHoSo()
        {
            ToKhais = new ToKhais();
        }

        [XmlElement(ElementName = "TenThuTuc")] 
        public string TenThuTuc { get; set; }

        [XmlElement(ElementName = "MaThuTuc")] 
        public string MaThuTuc { get; set; }

        [XmlElement(ElementName = "KyKeKhai")] 
        public string KyKeKhai { get; set; }

        [XmlElement(ElementName = "NgayLap")] 
        public string NgayLap { get; set; }

        /// <summary>
        /// Value type, so it is always written, as 0 when unset.
        /// </summary>
        [XmlElement(ElementName = "SoLuongFile")]
        public int SoLuongFile { get; set; }

        [XmlElement(ElementName = "QuyTrinhISO")] 
        public string QuyTrinhISO { get; set; }

        [XmlElement(ElementName = "ToKhais")] 
        public ToKhais ToKhais { get; set; }

        [XmlElement(ElementName = "MaGiaoDich")]
        public string MaGiaoDich { get; set; }

        [XmlElement(ElementName = "MaHoSo")]
        public string MaHoSo { get; set; }

        [XmlElement(ElementName = "MaTiepNhan")]
        public string MaTiepNhan { get; set; }

        [XmlElement(ElementName = "ThongTinDonVi")]
        public ThongTinDonVi ThongTinDonVi { get; set; }

        [XmlElement(ElementName = "ThongTinIVAN")]
        public ThongTinIVAN ThongTinIVAN { get; set; }
    }
}
