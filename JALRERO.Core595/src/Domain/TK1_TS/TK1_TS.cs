/*
 * Plain data classes that XmlSerializer maps to and from a "TK1-TS" XML document. The root TK1TS
 * holds a NoiDung with a list of LaoDong entries, a Cky string and two xmlns attributes. ThanhVien
 * records are grouped separately in DSThanhVien. Several ThanhVien getters turn null into "" or 0,
 * so those elements are written even when unset.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TK1_TS
{
    [Serializable]
    [XmlRoot(ElementName = "ThanhVien")]
    public class ThanhVien : tkBase
    {
        /// <summary>
        /// Backing fields exist only so the getters below can replace a missing value with a
        /// default.
        /// </summary>
        private string _masoJALRERO;
        private string _moiQuanHe;
        private string _cmnd;
        private string _ghichu;
        private int? _ccns;

        [XmlElement(ElementName = "STT")]
        public virtual int STT { get; set; }
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }
        [XmlElement(ElementName = "MasoJALRERO")]
        public virtual string MasoJALRERO
        {
            // XmlSerializer omits null strings, so returning "" makes an empty MasoJALRERO element
            // appear instead.
            get { return _masoJALRERO ?? ""; }
            set { _masoJALRERO = value; }
        }
        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get; set; }
        [XmlElement(ElementName = "GioiTinh")]
        public virtual int? GioiTinh { get; set; }
        [XmlElement(ElementName = "Matinh_KS")]
        public virtual string Matinh_KS { get; set; }
        [XmlElement(ElementName = "Mahuyen_KS")]
        public virtual string Mahuyen_KS { get; set; }
        [XmlElement(ElementName = "Maxa_KS")]
        public virtual string Maxa_KS { get; set; }
        [XmlElement(ElementName = "MoiQuanHe")]
        public virtual string MoiQuanHe
        {
            get { return _moiQuanHe ?? ""; }
            set { _moiQuanHe = value; }
        }
        [XmlElement(ElementName = "CMND")]
        public virtual string CMND
        {
            get { return _cmnd ?? ""; }
            set { _cmnd = value; }
        }
        [XmlElement(ElementName = "Ghichu")]
        public virtual string Ghichu
        {
            get { return _ghichu ?? ""; }
            set { _ghichu = value; }
        }
        [XmlElement(ElementName = "CCNS")]
        public virtual int? CCNS
        {
            // CCNS never reads as null despite its int? type: an unset value comes back as 0 and
            // is written as <CCNS>0</CCNS>.
            get { return _ccns.GetValueOrDefault(); }
            set { _ccns = value; }
        }
        [XmlElement(ElementName = "NguoiThamGia")]
        public virtual int? NguoiThamGia { get; set; }
    }
    [Serializable]
    [XmlRoot(ElementName = "DSThanhVien")]
    public class DSThanhVien
    {
        /// <summary>
        /// XmlElement on the list writes each member as a repeated ThanhVien element directly under
        /// DSThanhVien, with no wrapper.
        /// </summary>
        [XmlElement(ElementName = "ThanhVien")]
        public List<ThanhVien> ThanhVien { get; set; }
        public DSThanhVien()
        {
            // Starting with an empty list means callers can Add right away.
            ThanhVien = new List<ThanhVien>();
        }
    }
    [Serializable]
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        [XmlElement(ElementName = "LaoDong")]
        public List<LaoDong> LaoDong { get; set; }
        public NoiDung()
        {
            LaoDong = new List<LaoDong>();
        }
    }
    [Serializable]
    [XmlRoot(ElementName = "TK1-TS")]
    public class TK1TS
    {
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }
        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }
        /// <summary>
        /// These attributes sit in the xmlns namespace, so they come out as xmlns:xsi and xmlns:xsd
        /// declarations carrying the property values.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
        public TK1TS()
        {
            // Creating NoiDung here means a new TK1TS serializes with a NoiDung element even
            // before any LaoDong is added.
            NoiDung = new NoiDung();

        }
    }
}
