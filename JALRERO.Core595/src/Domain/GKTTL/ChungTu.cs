/*
 * Maps one ChungTu XML element onto a tkBase object, with each property bound to a child element
 * named in its XmlElement attribute. Six text properties read back an empty string when unset. The
 * remaining properties, including GioiTinh, can be null.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.GKTTL
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        /// <summary>
        /// These are the backing fields for the getters that turn null into an empty string.
        /// Setting null is allowed and still reads back as "".
        /// </summary>
        private string _so;
        private string _soDinhDanh;
        private string _giayToTuyThan;
        private string _nguyenNhanChet;
        private string _maSoGiayBaoTu;
        private string _coQuanCapGBT;

        /// <summary>
        /// This property is serialized under the element name ID, not under its property name.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }

        [XmlElement(ElementName = "So")]
        public virtual string So { get { return _so ?? ""; } set { _so = value; } }
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }
        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get; set; }
        [XmlElement(ElementName = "GioiTinh")]
        public virtual int? GioiTinh { get; set; }
        [XmlElement(ElementName = "MaDanToc")]
        public virtual string MaDanToc { get; set; }
        [XmlElement(ElementName = "MaQuocTich")]
        public virtual string MaQuocTich { get; set; }
        [XmlElement(ElementName = "SoDinhDanh")]
        public virtual string SoDinhDanh { get { return _soDinhDanh ?? ""; } set { _soDinhDanh = value; } }
        [XmlElement(ElementName = "GiayToTuyThan")]
        public virtual string GiayToTuyThan { get { return _giayToTuyThan ?? ""; } set { _giayToTuyThan = value; } }
        [XmlElement(ElementName = "ThoiGianChet")]
        public virtual string ThoiGianChet { get; set; }
        [XmlElement(ElementName = "NoiChet")]
        public virtual string NoiChet { get; set; }
        [XmlElement(ElementName = "NguyenNhanChet")]
        public virtual string NguyenNhanChet { get { return _nguyenNhanChet ?? ""; } set { _nguyenNhanChet = value; } }
        [XmlElement(ElementName = "MaSoGiayBaoTu")]
        public virtual string MaSoGiayBaoTu { get { return _maSoGiayBaoTu ?? ""; } set { _maSoGiayBaoTu = value; } }
        [XmlElement(ElementName = "CoQuanCapGBT")]
        public virtual string CoQuanCapGBT { get { return _coQuanCapGBT ?? ""; } set { _coQuanCapGBT = value; } }
        [XmlElement(ElementName = "NgayCapGBT")]
        public virtual string NgayCapGBT { get; set; }
    }
}
