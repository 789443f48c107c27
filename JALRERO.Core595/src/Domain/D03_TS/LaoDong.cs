/*
 * Maps one LaoDong XML element, a row of worker data, onto properties that XmlSerializer reads and
 * writes. Most free-text codes are backed by private fields and read back as an empty string
 * instead of null, so callers reading them never get null. The two dates are stored as DateTime?
 * for code and reach XML only through string twins that convert via UltilsSupportCore, so both
 * views share one stored value. Counts and amounts are nullable numbers, which keeps an absent
 * value distinct from zero.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D03_TS
{
    /// <summary>
    /// D03TS_LaoDong_595 derives from this class and adds a Guid key and further fields; every
    /// property here is virtual, so a subclass can override any of them.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "LaoDong")]
    public class LaoDong : tkBase, ID03TS_LaoDong
    {
        /// <summary>
        /// Backing fields for the string properties that coalesce to "": each stays null until
        /// assigned, and its getter turns null into an empty string, so assigning null and never
        /// assigning both read back as "", and XmlSerializer writes an empty element instead of
        /// skipping it.
        /// </summary>
        private string _masoJALRERO;
        private string _maTinhBenhVien;
        private string _maBenhVien;
        private string _soBienLai;
        private string _ghichu;
        private string _mavungSS;
        private string _maPhongBan;

        #region XML
        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public virtual int? STT { get; set; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "MasoJALRERO")]
        public virtual string MasoJALRERO { get => _masoJALRERO ?? ""; set => _masoJALRERO = value; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get; set; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "GioiTinh")]
        public virtual int? GioiTinh { get; set; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "MaTinhBenhVien")]
        public virtual string MaTinhBenhVien { get => _maTinhBenhVien ?? ""; set => _maTinhBenhVien = value; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "MaBenhVien")]
        public virtual string MaBenhVien { get => _maBenhVien ?? ""; set => _maBenhVien = value; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "NgayBienLai")]
        public virtual string NgayBienLai_ { get => NgayBienLai.HasValue ? UltilsSupportCore.ConvertDateToStringVN(NgayBienLai.Value) : ""; set => NgayBienLai = UltilsSupportCore.ConvertStringToDateVN(value); }

        /// <summary>
        /// Typed receipt date that the serializer skips; XML goes through NgayBienLai_, whose
        /// getter formats this value or returns "" when it is null, and whose setter replaces this
        /// value with whatever UltilsSupportCore.ConvertStringToDateVN makes of the incoming text,
        /// so setting either property changes both.
        /// </summary>
        [XmlIgnore]
        public virtual DateTime? NgayBienLai { get; set; }

        /// <summary>
        /// 613-635
        /// </summary>
        [XmlElement(ElementName = "SoBienLai")]
        public virtual string SoBienLai { get => _soBienLai ?? ""; set => _soBienLai = value; }

        /// <summary>
        /// 613-626
        /// </summary>
        [XmlElement(ElementName = "Tiendong")]
        public virtual double? Tiendong { get; set; }

        /// <summary>
        /// 613-627
        /// </summary>
        [XmlElement(ElementName = "TyleNSNN")]
        public virtual int? TyleNSNN { get; set; }

        /// <summary>
        /// 613-633
        /// </summary>
        [XmlElement(ElementName = "Tungay")]
        public virtual string Tungay_ { get => Tungay.HasValue ? UltilsSupportCore.ConvertDateToStringVN(Tungay.Value) : ""; set => Tungay = UltilsSupportCore.ConvertStringToDateVN(value); }

        /// <summary>
        /// Same pairing as NgayBienLai: Tungay_ carries this value in XML, a null date serializes
        /// as an empty Tungay element, and deserializing that element overwrites this property.
        /// </summary>
        [XmlIgnore]
        public virtual DateTime? Tungay { get; set; }

        /// <summary>
        /// 613-633
        /// </summary>
        [XmlElement(ElementName = "Sothang")]
        public virtual int? Sothang { get; set; }

        /// <summary>
        /// 613-632
        /// </summary>
        [XmlElement(ElementName = "Ghichu")]
        public virtual string Ghichu { get => _ghichu ?? ""; set => _ghichu = value; }

        /// <summary>
        /// 613-629
        /// </summary>
        [XmlElement(ElementName = "CCNS")]
        public virtual int? CCNS { get; set; }

        /// <summary>
        /// 613-631
        /// </summary>
        [XmlElement(ElementName = "PA")]
        public virtual string PA { get; set; }

        /// <summary>
        /// 613-626
        /// </summary>
        [XmlElement(ElementName = "MavungSS")]
        public virtual string MavungSS { get => _mavungSS ?? ""; set => _mavungSS = value; }

        /// <summary>
        /// 613-626
        /// </summary>
        [XmlElement(ElementName = "MucHuong")]
        public virtual double? MucHuong { get; set; }

        /// <summary>
        /// 613-636
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_D03TS_STR { get; set; }

        /// <summary>
        /// 613-637
        /// 1: Chính thức, 2: Hợp đồng, 3:khác
        /// </summary>
        [XmlElement(ElementName = "Loai")]
        public virtual int? Loai { get; set; }

        /// <summary>
        /// Backed by _maPhongBan with the same null-to-empty getter, so reading never yields null
        /// and an unset value is written as an empty MaPhongBan element.
        /// </summary>
        [XmlElement(ElementName = "MaPhongBan")]
        public virtual string MaPhongBan { get => _maPhongBan ?? ""; set => _maPhongBan = value; }
        #endregion


    }
}
