/*
 * Builds the XML export for a batch of medical-record summary papers. XmlSerializer writes a DT06
 * root holding a NoiDung element, which repeats one ChungTu element per paper, and a Cky element.
 * Each ChungTu writes only its own properties, because the key, batch and amendment columns it
 * inherits through tkBase and domain are all XmlIgnore. Several properties are written under
 * element names that differ from the property name, so the XML names, not the C# names, are what
 * the output depends on.
 */
using System;
using System.Xml;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace JALRERO.Core595.Domain.TTBA
{    
    /// <summary>
    /// When serialized on its own the root element is ChungTu; inside NoiDung the element name
    /// comes from the list's XmlElement instead.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("ChungTu")]
    public class ChungTu : tkBase
    {
        private string _ID_C70a_595_Str;
        private string _MaTinhBenhVien;
        private string _MaBenhVien;
        private string _HoTen;
        private int? _GioiTinhs;
        private string _DanToc;
        private string _SoTheDRAROLOR;
        private string _NgheNghiep;
        private string _NoiCongTac;
        private string _DiaChi;
        private string _NgayGioVaoVien;
        private string _NgayGioRaVien;
        private string _ChanDoanLucVao;
        private string _ChanDoanLucRa;
        private string _TomTatBenhAn;
        private string _GhiChu;


        /// <summary>
        /// Written as the ID element; domain's Guid ID is XmlIgnore, so this string is the only ID
        /// in the output.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str
        {
            get { return _ID_C70a_595_Str; }
            set { _ID_C70a_595_Str = value; }
        }


        /// <summary>
        /// Kept in memory only and never written to or read from the XML.
        /// </summary>
        [XmlIgnore]
        public virtual string MaTinhBenhVien
        {
            get { return _MaTinhBenhVien ?? null; }
            set { _MaTinhBenhVien = value; }
        }
        [XmlElement(ElementName = "MaBenhVien")]
        public virtual string MaBenhVien
        {
            get { return _MaBenhVien ?? null; }
            set { _MaBenhVien = value; }
        }
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen
        {
            get { return _HoTen; }
            set { _HoTen = value; }
        }
        /// <summary>
        /// XML view of GioiTinh: a null value writes an empty GioiTinh element and 1 writes "1".
        /// The setter discards its value, so reading the XML back leaves GioiTinh null.
        /// </summary>
        [XmlElement(ElementName = "GioiTinh")]
        public virtual string GioiTinh_
        {
            get { return GioiTinh == null ? "" : GioiTinh.ToString(); }
            set { }
        }
        [XmlIgnore]
        public virtual int? GioiTinh
        {
            get { return _GioiTinhs; }
            set { _GioiTinhs = value; }
        }
        /// <summary>
        /// Written under the element name MaDanToc, not DanToc.
        /// </summary>
        [XmlElement(ElementName = "MaDanToc")]
        public virtual string DanToc
        {
            get { return _DanToc ?? null; }
            set { _DanToc = value; }
        }
        [XmlElement(ElementName = "SoTheDRAROLOR")]
        public virtual string SoTheDRAROLOR
        {
            get { return _SoTheDRAROLOR ?? null; }
            set { _SoTheDRAROLOR = value; }
        }
        [XmlElement(ElementName = "NgheNghiep")]
        public virtual string NgheNghiep
        {
            get { return _NgheNghiep ?? null; }
            set { _NgheNghiep = value; }
        }
        [XmlElement(ElementName = "NoiCongTac")]
        public virtual string NoiCongTac
        {
            get { return _NoiCongTac ?? null; }
            set { _NoiCongTac = value; }
        }
        [XmlElement(ElementName = "DiaChi")]
        public virtual string DiaChi
        {
            get { return _DiaChi ?? null; }
            set { _DiaChi = value; }
        }
        [XmlElement(ElementName = "NgayGioVaoVien")]
        public virtual string NgayGioVaoVien
        {
            get { return _NgayGioVaoVien; }
            set { _NgayGioVaoVien = value; }
        }
        [XmlElement(ElementName = "NgayGioRaVien")]
        public virtual string NgayGioRaVien
        {
            get { return _NgayGioRaVien; }
            set { _NgayGioRaVien = value; }
        }
        /// <summary>
        /// Written as ChanDoanVaoVien; ChanDoanLucRa below likewise becomes ChanDoanRaVien.
        /// </summary>
        [XmlElement(ElementName = "ChanDoanVaoVien")]
        public virtual string ChanDoanLucVao
        {
            get { return _ChanDoanLucVao ?? null; }
            set { _ChanDoanLucVao = value; }
        }
        [XmlElement(ElementName = "ChanDoanRaVien")]
        public virtual string ChanDoanLucRa
        {
            get { return _ChanDoanLucRa ?? null; }
            set { _ChanDoanLucRa = value; }
        }
        [XmlElement(ElementName = "TomTatBenhAn")]
        public virtual string TomTatBenhAn
        {
            get { return _TomTatBenhAn; }
            set { _TomTatBenhAn = value; }
        }
        [XmlElement(ElementName = "GhiChu")]
        public virtual string GhiChu
        {
            get { return _GhiChu ?? null; }
            set { _GhiChu = value; }
        }
    }


    [Serializable()]
    [XmlRootAttribute("NoiDung")]
    public class NoiDung
    {
        private List<ChungTu> _ChungTu;
        /// <summary>
        /// With XmlElement on a List, each paper is written as a ChungTu element directly under
        /// NoiDung, with no wrapper element; a null list writes no papers.
        /// </summary>
        [XmlElement(ElementName = "ChungTu")]
        public List<ChungTu> ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }

        }


        /// <summary>
        /// Leaves the list null, so a caller must assign ChungTu before adding papers.
        /// </summary>
        public NoiDung()
        {

        }
    }

    [Serializable()]
    [XmlRootAttribute("DT06")]
    public class TTBA
    {
        private NoiDung _NoiDung;
        private string _Cky;
        private string _Xsi;
        private string _Xsd;

        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung
        {
            get { return _NoiDung; }
            set { _NoiDung = value; }
        }

        /// <summary>
        /// Written as a plain text child element; a null value writes no Cky element.
        /// </summary>
        [XmlElement(ElementName = "Cky")]
        public string Cky
        {
            get { return _Cky; }
            set { _Cky = value; }
        }

        /// <summary>
        /// Because the attribute namespace is the xmlns one, this value and Xsd are written as
        /// xmlns:xsi and xmlns:xsd namespace declarations on DT06; leaving them null omits those
        /// declarations.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi
        {
            get { return _Xsi; }
            set { _Xsi = value; }
        }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd
        {
            get { return _Xsd; }
            set { _Xsd = value; }
        }

        public TTBA()
        {
        }
    }
}
