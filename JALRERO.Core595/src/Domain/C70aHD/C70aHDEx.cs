/*
 * Defines the object graph that XmlSerializer reads and writes for a document whose root element
 * is "C70a-HD". The root holds ThongTinKhac, NoiDung and a Cky string. NoiDung splits into
 * PhatSinh and DieuChinh, and each of those has CheDoOmDau, CheDoThaiSan and CheDoDuongSuc
 * sections that hold LaoDong lists. Constructors create every child object in advance, so a fresh
 * instance can be filled in and serialized without null checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Web.Script.Serialization;
using JALRERO.Core595.Domain.C70aHD;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// The hyphenated root name comes from XmlRoot, not from the class name.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "C70a-HD")]
    public class C70aHD
    {
        /// <summary>
        /// When deserializing, XmlSerializer runs this constructor first, so any child element
        /// missing from the input keeps the empty default object here instead of becoming null.
        /// </summary>
        public C70aHD()
        {
            this.ThongTinKhac = new ThongTinKhac();
            this.NoiDung = new NoiDung();
        }

        [XmlElement(ElementName = "ThongTinKhac")]
        public ThongTinKhac ThongTinKhac { get; set; }

        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement(ElementName = "Cky")]
        public string Cky { get; set; }

        /// <summary>
        /// An attribute in the xmlns namespace is written as an xmlns:xsi declaration, with this
        /// string as its URI. A null value leaves the declaration out.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
    }

    [Serializable]
    public class ThongTinKhac : tkBase
    {
        /// <summary>
        /// These backing fields exist so that the getters can turn null into an empty string.
        /// </summary>
        private string soDienThoai;
        private string soTaiKhoan;
        private string moTai;
        private string chiNhanh;
        private string dotXetDuyet;

        /// <summary>
        /// MaDonVi has no fallback, so a null value drops the element from the output, while a null
        /// phone number still produces an empty SoDienThoai element.
        /// </summary>
        [XmlElement(ElementName = "MaDonVi")]
        public virtual string MaDonVi { get; set; }

        [XmlElement(ElementName = "SoDienThoai")]
        public virtual string SoDienThoai
        {
            // After reading XML that has no SoDienThoai element, the field stays null, but this
            // getter still returns "".
            get { return soDienThoai ?? ""; }
            set { soDienThoai = value; }
        }

        [XmlElement(ElementName = "SoTaiKhoan")]
        public virtual string SoTaiKhoan
        {
            get { return soTaiKhoan ?? ""; }
            set { soTaiKhoan = value; }
        }

        [XmlElement(ElementName = "MoTai")]
        public virtual string MoTai
        {
            get { return moTai ?? ""; }
            set { moTai = value; }
        }

        [XmlElement(ElementName = "ChiNhanh")]
        public virtual string ChiNhanh
        {
            get { return chiNhanh ?? ""; }
            set { chiNhanh = value; }
        }

        [XmlElement(ElementName = "DotXetDuyet")]
        public virtual string DotXetDuyet
        {
            get { return dotXetDuyet ?? ""; }
            set { dotXetDuyet = value; }
        }

        /// <summary>
        /// CoDinhKem is a non-nullable int, so it is always written, as 0 if never set.
        /// </summary>
        [XmlElement(ElementName = "CoDinhKem")]
        public virtual int CoDinhKem { get; set; }
    }

    [Serializable]
    public class NoiDung
    {
        public NoiDung()
        {
            this.PhatSinh = new PhatSinh();
            this.DieuChinh = new DieuChinh();
        }

        [XmlElement(ElementName = "PhatSinh")]
        public PhatSinh PhatSinh { get; set; }

        [XmlElement(ElementName = "DieuChinh")]
        public DieuChinh DieuChinh { get; set; }
    }

    /// <summary>
    /// DieuChinh reuses PhatSinh's element names but maps them to the separate _DieuChinh types, so
    /// the two branches can carry different worker fields.
    /// </summary>
    [Serializable]
    public class DieuChinh
    {
        public DieuChinh()
        {
            this.CheDoOmDau = new CheDoOmDau_DieuChinh();
            this.CheDoThaiSan = new CheDoThaiSan_DieuChinh();
            this.CheDoDuongSuc = new CheDoDuongSuc_DieuChinh();
        }

        [XmlElement(ElementName = "CheDoOmDau")]
        public CheDoOmDau_DieuChinh CheDoOmDau { get; set; }

        [XmlElement(ElementName = "CheDoThaiSan")]
        public CheDoThaiSan_DieuChinh CheDoThaiSan { get; set; }

        [XmlElement(ElementName = "CheDoDuongSuc")]
        public CheDoDuongSuc_DieuChinh CheDoDuongSuc { get; set; }
    }

    [Serializable]
    public class PhatSinh
    {
        public PhatSinh()
        {
            this.CheDoOmDau = new CheDoOmDau();
            this.CheDoThaiSan = new CheDoThaiSan();
            this.CheDoDuongSuc = new CheDoDuongSuc();
        }

        [XmlElement(ElementName = "CheDoOmDau")]
        public CheDoOmDau CheDoOmDau { get; set; }

        [XmlElement(ElementName = "CheDoThaiSan")]
        public CheDoThaiSan CheDoThaiSan { get; set; }

        [XmlElement(ElementName = "CheDoDuongSuc")]
        public CheDoDuongSuc CheDoDuongSuc { get; set; }
    }

    [Serializable]
    public class CheDoOmDau
    {
        public CheDoOmDau()
        {
            // Because of XmlElement on the list, each item becomes a repeated LaoDong element
            // directly under CheDoOmDau, with no wrapper. An empty list writes nothing, and
            // deserialization appends to this list.
            LaoDong = new List<C70aHD_LaoDong_CheDoOmDau>();
        }

        [XmlElement(ElementName = "LaoDong")]
        public List<C70aHD_LaoDong_CheDoOmDau> LaoDong { get; set; }
    }

    [Serializable]
    public class CheDoThaiSan
    {
        public CheDoThaiSan()
        {
            LaoDong = new List<C70aHD_LaoDong_CheDoThaiSan>();
        }

        [XmlElement(ElementName = "LaoDong")]
        public List<C70aHD_LaoDong_CheDoThaiSan> LaoDong { get; set; }
    }

    [Serializable]
    public class CheDoDuongSuc
    {
        public CheDoDuongSuc()
        {
            LaoDong = new List<C70aHD_LaoDong_CheDoDuongSuc>();
        }

        [XmlElement(ElementName = "LaoDong")]
        public List<C70aHD_LaoDong_CheDoDuongSuc> LaoDong { get; set; }
    }
}
