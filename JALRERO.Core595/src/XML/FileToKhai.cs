/*
 * XML shape of one form file in a dossier: its codes, name, type, length and PDF flag, with the
 * file's content as base64 text in NoiDungFile.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    [Serializable]
    [XmlRoot(ElementName = "FileToKhai")]
    public class FileToKhai
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// reading.
        /// </summary>
        public FileToKhai()
        {
            
        }

        [XmlElement(ElementName = "MaToKhai")] 
        public string MaToKhai { get; set; }

        [XmlElement(ElementName = "MoTaToKhai")] 
        public string MoTaToKhai { get; set; }

        [XmlElement(ElementName = "TenFile")] 
        public string TenFile { get; set; }

        [XmlElement(ElementName = "LoaiFile")] 
        public string LoaiFile { get; set; }

        /// <summary>
        /// As an int, DoDaiFile is always written, as 0 when unset, and caps at Int32.MaxValue.
        /// String properties left null are left out of the XML instead.
        /// </summary>
        [XmlElement(ElementName = "DoDaiFile")]
        public int DoDaiFile { get; set; }

        [XmlElement(ElementName = "KyHieuMauHoSo")]
        public string KyHieuMauHoSo { get; set; }

        [XmlElement(ElementName = "KyHieuThongTinHoSo")]
        public string KyHieuThongTinHoSo { get; set; }

        [XmlElement(ElementName = "MaHoSoThue")]
        public string MaHoSoThue { get; set; }

        [XmlElement(ElementName = "Loai")]
        public string Loai { get; set; }

        [XmlElement(ElementName = "TenLoaiHoSo")]
        public string TenLoaiHoSo { get; set; }

        [XmlElement(ElementName = "MaChungThucDienTu")]
        public string MaChungThucDienTu { get; set; }

        /// <summary>
        /// Written as "true" or "false"; when the element is absent from the input, it stays false.
        /// </summary>
        [XmlElement(ElementName = "isPDF")]
        public bool isPDF { get; set; }

        /// <summary>Length in bytes of the file whose base64 text is NoiDungFile.</summary>
        [XmlElement(ElementName = "size")]
        public int size { get; set; }

        [XmlElement(ElementName = "NoiDungFile")] 
        public string NoiDungFile { get; set; }
    }
}
