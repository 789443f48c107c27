/*
 * Holds one worker row of the TK1-TS form for XML. Most members are plain pairs of field and
 * property. On top of that, STT refuses values above 100000, many string getters answer "" for
 * null so their elements are always written, and Mucdong is written through the int companion
 * Mucdong_. Phuongthuc is not written at all, while StrPhuongthuc carries a separate text element.
 */
using JALRERO.Enum;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TK1_TS
{
    [Serializable]
    [XmlRoot(ElementName = "LaoDong")]
    public class LaoDong:tkBase
    {
        /// <summary>
        /// STT accepts any value up to and including 100000, negatives too; 100001 throws an
        /// exception whose message is built from the GiaTriKhongLonHon100000 description, which is
        /// logged and rethrown, and the old value stays.
        /// </summary>
        private int _STT;
        [XmlElement(ElementName = "STT")]
        public virtual int STT { get { return _STT; } set { try { if (value > 100000) { throw new Exception("Giá trị của " + JALRERO.Enum.ValidateXML.GiaTriKhongLonHon100000.GetDescription()); } _STT = value; } catch (Exception ex) { LogFile.LogExceptionToFile(ex); throw; } } }
        private string _HoTen;
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get { return _HoTen; } set { _HoTen = value; } }
        private string _NgaySinh;
        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get { return _NgaySinh; } set { _NgaySinh = value; } }
        private int? _GioiTinh;
        [XmlElement(ElementName = "GioiTinh")]
        public virtual int? GioiTinh { get { return _GioiTinh; } set { _GioiTinh = value; } }
        private string _QuocTich;
        [XmlElement(ElementName = "QuocTich")]
        public virtual string QuocTich { get { return _QuocTich; } set { _QuocTich = value; } }
        private string _DanToc;
        /// <summary>
        /// DanToc and the other getters ending in ?? "" keep their element in the XML while unset;
        /// QuocTich, NgaySinh and the KS and NN codes return null and are left out.
        /// </summary>
        [XmlElement(ElementName = "DanToc")]
        public virtual string DanToc { get { return _DanToc ?? ""; } set { _DanToc = value; } }
        private string _Matinh_KS;
        [XmlElement(ElementName = "Matinh_KS")]
        public virtual string Matinh_KS { get { return _Matinh_KS; } set { _Matinh_KS = value; } }

        private string _Mahuyen_KS;
        [XmlElement(ElementName = "Mahuyen_KS")]
        public virtual string Mahuyen_KS { get { return _Mahuyen_KS; } set { _Mahuyen_KS = value; } }

        private string _Maxa_KS;
        [XmlElement(ElementName = "Maxa_KS")]
        public virtual string Maxa_KS { get { return _Maxa_KS; } set { _Maxa_KS = value; } }
        private string _Diachi_NN;
        [XmlElement(ElementName = "Diachi_NN")]
        public virtual string Diachi_NN { get { return _Diachi_NN; } set { _Diachi_NN = value; } }

        private string _Matinh_NN;
        [XmlElement(ElementName = "Matinh_NN")]
        public virtual string Matinh_NN { get { return _Matinh_NN; } set { _Matinh_NN = value; } }

        private string _Mahuyen_NN;
        [XmlElement(ElementName = "Mahuyen_NN")]
        public virtual string Mahuyen_NN { get { return _Mahuyen_NN; } set { _Mahuyen_NN = value; } }

        private string _Maxa_NN;
        [XmlElement(ElementName = "Maxa_NN")]
        public virtual string Maxa_NN { get { return _Maxa_NN; } set { _Maxa_NN = value; } }
        private string _Ten_ChaMe_Giamho;
        [XmlElement(ElementName = "Ten_ChaMe_Giamho")]
        public virtual string Ten_ChaMe_Giamho { get { return _Ten_ChaMe_Giamho ?? ""; } set { _Ten_ChaMe_Giamho = value; } }
        private string _MasoJALRERO;
        [XmlElement(ElementName = "MasoJALRERO")]
        public virtual string MasoJALRERO { get { return _MasoJALRERO ?? ""; } set { _MasoJALRERO = value; } }
        private string _Dienthoai_LH;
        [XmlElement(ElementName = "Dienthoai_LH")]
        public virtual string Dienthoai_LH { get { return _Dienthoai_LH ?? ""; } set { _Dienthoai_LH = value; } }
        private string _CMND;
        [XmlElement(ElementName = "CMND")]
        public virtual string CMND { get { return _CMND ?? ""; } set { _CMND = value; } }
        private string _Maso_Giadinh;
        [XmlElement(ElementName = "Maho_Giadinh")]
        public virtual string Maho_Giadinh { get { return _Maso_Giadinh ?? ""; } set { _Maso_Giadinh = value; } }
        /// <summary>
        /// Mucdong_ is what XML sees: a null level is written as 0, and its empty setter means a
        /// value read back from XML is dropped, so only code that assigns Mucdong fills _Mucdong.
        /// </summary>
        private int? _Mucdong;
        [XmlElement(ElementName = "Mucdong")]
        public virtual int Mucdong_ { get { return _Mucdong.GetValueOrDefault(); } set { } }
        [XmlIgnore]
        public virtual int? Mucdong { get { return _Mucdong; } set { _Mucdong = value; Mucdong_ = value.GetValueOrDefault(); } }

        /// <summary>
        /// Phuongthuc is XmlIgnore and StrPhuongthuc has its own field; nothing here keeps them in
        /// step, so setting one leaves the other as it was.
        /// </summary>
        private int? _Phuongthuc;
        [XmlIgnore]
        public virtual int? Phuongthuc { get { return _Phuongthuc; } set { _Phuongthuc = value; } }
        private string _StrPhuongthuc;
        /// <summary>
        /// IsNullable asks for xsi:nil on null, but the getter turns null into "", so the element
        /// is always written as an empty tag instead.
        /// </summary>
        [XmlElement(ElementName = "Phuongthuc", IsNullable = true)]
        public virtual string StrPhuongthuc { get { return _StrPhuongthuc ?? ""; } set { _StrPhuongthuc = value; } }

        private string _MaTinhBenhVien;
        [XmlElement(ElementName = "MaTinhBenhVien")]
        public virtual string MaTinhBenhVien { get { return _MaTinhBenhVien ?? ""; } set { _MaTinhBenhVien = value; } }

        private string _MaBenhVien;
        [XmlElement(ElementName = "MaBenhVien")]
        public virtual string MaBenhVien { get { return _MaBenhVien ?? ""; } set { _MaBenhVien = value; } }

        private string _Noidung_Thaydoi;
        [XmlElement(ElementName = "Noidung_Thaydoi")]
        public virtual string Noidung_Thaydoi { get { return _Noidung_Thaydoi ?? ""; } set { _Noidung_Thaydoi = value; } }
        private string _HosoKemtheo;
        [XmlElement(ElementName = "HosoKemtheo")]
        public virtual string HosoKemtheo { get { return _HosoKemtheo ?? ""; } set { _HosoKemtheo = value; } }
        /// <summary>
        /// The getter never returns null despite the int? type: an unset CCNS reads as 0 and is
        /// written as 0.
        /// </summary>
        private int? _CCNS;
        [XmlElement(ElementName = "CCNS")]
        public virtual int? CCNS { get { return _CCNS.GetValueOrDefault(); } set { _CCNS = value; } }
        private string _ID_TK1TS_STR;
        [XmlElement(ElementName = "ID")]
        public virtual string ID_TK1TS_STR { get { return _ID_TK1TS_STR; } set { _ID_TK1TS_STR = value; } }
        /// <summary>
        /// PhuLuc is written as a nested element and left out while null; nothing here creates it.
        /// </summary>
        private PhuLuc _PhuLuc;
        [XmlElement(ElementName = "PhuLuc")]
        public virtual PhuLuc PhuLuc { get { return _PhuLuc; } set { _PhuLuc = value; } }
    }
}
