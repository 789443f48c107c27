/*
 * XML shape of the submitting unit's details: name, codes, tax number, signer, phone, managing
 * office and agent code, each as one child element of ThongTinDonVi.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML
{
    [Serializable]
    [XmlRoot(ElementName = "ThongTinDonVi")]
    public class ThongTinDonVi
    {
        public ThongTinDonVi()
        {

        }

        [XmlElement(ElementName = "TenDoiTuong")] 
        public string TenDoiTuong { get; set; }

        [XmlElement(ElementName = "MaSoJALRERO")] 
        public string MaSoJALRERO { get; set; }

        /// <summary>
        /// Being an int, LoaiDoiTuong is always written and reads as 0 when the element is missing,
        /// while null strings are simply omitted.
        /// </summary>
        [XmlElement(ElementName = "LoaiDoiTuong")]
        public int LoaiDoiTuong { get; set; }

        [XmlElement(ElementName = "MaSoThue")]
        public string MaSoThue { get; set; }

        [XmlElement(ElementName = "NguoiKy")] 
        public string NguoiKy { get; set; }

        [XmlElement(ElementName = "DienThoai")] 
        public string DienThoai { get; set; }

        [XmlElement(ElementName = "CoQuanQuanLy")] 
        public string CoQuanQuanLy { get; set; }

        [XmlElement(ElementName = "MaDonVi")]
        public string MaDonVi { get; set; }

        [XmlElement(ElementName = "MaDonViTraCuu")]
        public string MaDonViTraCuu { get; set; }

        [XmlElement(ElementName = "MaDaiLy")]
        public string MaDaiLy { get; set; }
    }
}
