/*
 * Holds one appendix record for XML serialization: a household head's name, phone, ID document
 * number and type, area codes, and a nested member list. Each property wraps a private field. Some
 * getters turn null into "", so those elements are written empty instead of left out. The document
 * type is stored once as a nullable int and reaches XML through a string property.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TK1_TS
{
    [Serializable]
    [XmlRoot(ElementName = "PhuLuc")]
    public class PhuLuc: tkBase, ITK1TS_PhuLuc
    {
        /// <summary>
        /// The getter passes null through, so XmlSerializer leaves out this element when it is
        /// unset.
        /// </summary>
        private string _Hoten_Chuho;
        [XmlElement(ElementName = "Hoten_Chuho")]
        public virtual string Hoten_Chuho { get { return _Hoten_Chuho; } set { _Hoten_Chuho = value; } }
        private string _DienThoai;
        [XmlElement(ElementName = "DienThoai")]
        public virtual string DienThoai { get { return _DienThoai??""; } set { _DienThoai = value; } }
        private string _SoGiayTo;
        [XmlElement(ElementName = "SoGiayTo")]
        public virtual string SoGiayTo { get { return _SoGiayTo ?? ""; } set { _SoGiayTo = value; } }
        private int? _LoaiGiayTo;
        /// <summary>
        /// The format "####0" writes 7 as "7" and 0 as "0"; when there is no value it writes "".
        /// </summary>
        [XmlElement(ElementName = "LoaiGiayTo")]
        public virtual string LoaiGiayTo_XML { get { return _LoaiGiayTo.HasValue ? _LoaiGiayTo.Value.ToString("####0") : ""; } set { _LoaiGiayTo = UltilsSupportCore.StringToInt(value); } }
        [XmlIgnore]
        public virtual int? LoaiGiayTo { get { return _LoaiGiayTo; } set { _LoaiGiayTo = value; LoaiGiayTo_XML = _LoaiGiayTo.HasValue ? _LoaiGiayTo.Value.ToString("####0") : ""; } }
        private string _MaTinh;
        [XmlElement(ElementName = "MaTinh")]
        public virtual string MaTinh { get { return _MaTinh; } set { _MaTinh = value; } }
        private string _MaHuyen;
        [XmlElement(ElementName = "MaHuyen")]
        public virtual string MaHuyen { get { return _MaHuyen; } set { _MaHuyen = value; } }
        private string _MaXa;
        [XmlElement(ElementName = "MaXa")]
        public virtual string MaXa { get { return _MaXa; } set { _MaXa = value; } }
        private string _MaThon;
        [XmlElement(ElementName = "MaThon")]
        public virtual string MaThon { get { return _MaThon??""; } set { _MaThon = value; } }
        private DSThanhVien _DSThanhVien;
        /// <summary>
        /// Nested element holding the member list.
        /// </summary>
        [XmlElement(ElementName = "DSThanhVien")]
        public virtual DSThanhVien DSThanhVien { get => _DSThanhVien; set => _DSThanhVien = value; }
    }
}
