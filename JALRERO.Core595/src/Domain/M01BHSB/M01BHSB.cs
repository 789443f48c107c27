/*
 * Defines the object tree that XmlSerializer maps to and from an XML document whose root element
 * is M01B-HSB. The constructors create the child objects down through PhatSinh and DieuChinh, and
 * the lists under the CheDo types. A newly built tree therefore has these nodes in place, and
 * callers can fill rows without null checks. PhatSinh and DieuChinh use the same child element
 * names but map them to different types, so the two branches can hold different row shapes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.M01BHSB
{
    [Serializable]
    [XmlRoot("M01B-HSB")]
    public class M01BHSB
    {
        /// <summary>
        /// XmlSerializer calls this constructor before reading, so an element missing from the
        /// input leaves the pre-created empty object instead of null.
        /// </summary>
        public M01BHSB()
        {
            ThongTinKhac = new ThongTinKhac();
            NoiDung = new NoiDung();
        }

        [XmlElement("ThongTinKhac")]
        public ThongTinKhac ThongTinKhac { get; set; }

        [XmlElement("NoiDung")]
        public NoiDung NoiDung { get; set; }

        [XmlElement("Cky")]
        public string Cky { get; set; }

        /// <summary>
        /// Placed in the namespace reserved for namespace declarations, so XmlSerializer writes
        /// this as an xmlns:xsi declaration whose URI is this string.
        /// </summary>
        [XmlAttribute("xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute("xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }
    }

    [Serializable]
    public class ThongTinKhac : tkBase
    {
        /// <summary>
        /// These back getters that turn null into an empty string. XmlSerializer skips null strings
        /// but writes empty ones, so these elements always appear. MaDonVi and LyDoGiaiTrinh have
        /// no such fallback and are left out when null.
        /// </summary>
        private string _soDienThoai;
        private string _soTaiKhoan;
        private string _moTai;
        private string _chiNhanh;
        private string _dotXetDuyet;
        private string _thuTruongDonVi;

        [XmlElement("MaDonVi")]
        public virtual string MaDonVi { get; set; }
        [XmlElement("SoDienThoai")]
        public virtual string SoDienThoai { get { return _soDienThoai ?? ""; } set { _soDienThoai = value; } }
        [XmlElement("SoTaiKhoan")]
        public virtual string SoTaiKhoan { get { return _soTaiKhoan ?? ""; } set { _soTaiKhoan = value; } }
        [XmlElement("MoTai")]
        public virtual string MoTai { get { return _moTai ?? ""; } set { _moTai = value; } }
        [XmlElement("ChiNhanh")]
        public virtual string ChiNhanh { get { return _chiNhanh ?? ""; } set { _chiNhanh = value; } }
        [XmlElement("DotXetDuyet")]
        public virtual string DotXetDuyet { get { return _dotXetDuyet ?? ""; } set { _dotXetDuyet = value; } }
        [XmlElement("ThuTruongDonVi")]
        public virtual string ThuTruongDonVi { get { return _thuTruongDonVi ?? ""; } set { _thuTruongDonVi = value; } }
        /// <summary>
        /// Being an int, it is written on every serialization and reads 0 when absent from the
        /// input.
        /// </summary>
        [XmlElement("KemHoSoGiay")]
        public virtual int KemHoSoGiay { get; set; }
        [XmlElement("LyDoGiaiTrinh")]
        public virtual string LyDoGiaiTrinh { get; set; }
    }

    [Serializable]
    public class NoiDung
    {
        public NoiDung()
        {
            PhatSinh = new PhatSinh();
            DieuChinh = new DieuChinh();
        }
        [XmlElement("PhatSinh")]
        public PhatSinh PhatSinh { get; set; }
        [XmlElement("DieuChinh")]
        public DieuChinh DieuChinh { get; set; }
    }

    /// <summary>
    /// Mirrors PhatSinh's element names but uses the _DieuChinh types, so adjustment rows are typed
    /// apart from newly arising ones.
    /// </summary>
    [Serializable]
    public class DieuChinh
    {
        public DieuChinh()
        {
            CheDoOmDau = new CheDoOmDau_DieuChinh();
            CheDoThaiSan = new CheDoThaiSan_DieuChinh();
            CheDoDuongSuc = new CheDoDuongSuc_DieuChinh();
        }
        [XmlElement("CheDoOmDau")]
        public CheDoOmDau_DieuChinh CheDoOmDau { get; set; }
        [XmlElement("CheDoThaiSan")]
        public CheDoThaiSan_DieuChinh CheDoThaiSan { get; set; }
        [XmlElement("CheDoDuongSuc")]
        public CheDoDuongSuc_DieuChinh CheDoDuongSuc { get; set; }
    }
    [Serializable]
    public class PhatSinh
    {
        public PhatSinh()
        {
            CheDoOmDau = new CheDoOmDau();
            CheDoThaiSan = new CheDoThaiSan();
            CheDoDuongSuc = new CheDoDuongSuc();
        }

        [XmlElement("CheDoOmDau")]
        public CheDoOmDau CheDoOmDau { get; set; }

        [XmlElement("CheDoThaiSan")]
        public CheDoThaiSan CheDoThaiSan { get; set; }

        [XmlElement("CheDoDuongSuc")]
        public CheDoDuongSuc CheDoDuongSuc { get; set; }
    }
    [Serializable]
    public class CheDoOmDau
    {
        public CheDoOmDau()
        {
            LaoDong = new List<M01BHSB_LaoDong_CheDoOmDau>();
        }
        /// <summary>
        /// XmlElement on a list writes one LaoDong element per item with no wrapping element; when
        /// reading, items are appended to the list this constructor created.
        /// </summary>
        [XmlElement("LaoDong")]
        public List<M01BHSB_LaoDong_CheDoOmDau> LaoDong { get; set; }
    }
    [Serializable]
    public class CheDoThaiSan
    {
        public CheDoThaiSan()
        {
            LaoDong = new List<M01BHSB_LaoDong_CheDoThaiSan>();
        }
        [XmlElement("LaoDong")]
        public List<M01BHSB_LaoDong_CheDoThaiSan> LaoDong { get; set; }
    }
}
