/*
 * Extends the shared base record with the CheDoThaiSan request fields for XML. SoCon pairs a byte?
 * for code, which XML ignores, with a string form serialized under SoCon, and both are backed by
 * _soCon. The other strings follow the base pattern of reading null as "". SoNgayDonViDeNghi reads
 * null as 0, and NgayNghiTuan is lowercased on read.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.C70aHD
{
    [Serializable]
    public class C70aHD_LaoDong_CheDoThaiSan : Base_LaoDong_C70aHD, IC70aHD_LaoDong_CheDoThaiSan
    {

        #region Nhóm PHẦN II: THÔNG TIN ĐỀ NGHỊ

        [XmlElement(ElementName = "TuNgayBacSi")]
        public virtual string TuNgayBacSi { get { return _tuNgayBacSi ?? ""; } set { _tuNgayBacSi = value; } }

        [XmlElement(ElementName = "DenNgayBacSi")]
        public virtual string DenNgayBacSi { get { return _denNgayBacSi ?? ""; } set { _denNgayBacSi = value; } }

        [XmlElement(ElementName = "NgaySinhCon")]
        public virtual string NgaySinhCon { get { return _ngaySinhCon ?? ""; } set { _ngaySinhCon = value; } }

        /// <summary>
        /// Assigning here round-trips through SoCon_Str with no change. For example, 3 becomes "3"
        /// and parses back to 3. Null becomes "", which fails parsing and leaves _soCon null.
        /// </summary>
        [XmlIgnore]
        public virtual byte? SoCon { get { return _soCon; } set { _soCon = value; SoCon_Str = value + ""; } }
        [XmlElement(ElementName = "SoCon")]
        public virtual string SoCon_Str
        {
            // The serialized text is always rebuilt from SoCon, so text that failed to parse is
            // never written back out.
            get { return SoCon == null ? "" : "" + SoCon; }
            // XML values arrive through this setter. Text that is not numeric or falls outside
            // 0–255 goes only into _soConText, and SoCon keeps its prior value, which is null on a
            // fresh instance.
            set { _soConText = value; byte n; if (byte.TryParse(value, out n)) { _soCon = n; } }
        }

        [XmlElement(ElementName = "DieuKienKhamThai")]
        public virtual string DieuKienKhamThai { get { return _dieuKienKhamThai ?? ""; } set { _dieuKienKhamThai = value; } }

        [XmlElement(ElementName = "BienPhapKHHGD")]
        public virtual string BienPhapKHHGD { get { return _bienPhapKHHGD ?? ""; } set { _bienPhapKHHGD = value; } }

        [XmlElement(ElementName = "TuoiThai")]
        public virtual string TuoiThai { get { return _tuoiThai ?? ""; } set { _tuoiThai = value; } }

        [XmlElement(ElementName = "DieuKienSinhCon")]
        public virtual string DieuKienSinhCon { get { return _dieuKienSinhCon ?? ""; } set { _dieuKienSinhCon = value; } }

        [XmlElement(ElementName = "NghiDuongThai")]
        public virtual string NghiDuongThai { get { return _nghiDuongThai ?? ""; } set { _nghiDuongThai = value; } }

        [XmlElement(ElementName = "ChaNghiChamCon")]
        public virtual string ChaNghiChamCon { get { return _chaNghiChamCon ?? ""; } set { _chaNghiChamCon = value; } }

        [XmlElement(ElementName = "NgayNhanNuoi")]
        public virtual string NgayNhanNuoi { get { return _ngayNhanNuoi ?? ""; } set { _ngayNhanNuoi = value; } }

        [XmlElement(ElementName = "NgayDiLamThucTe")]
        public virtual string NgayDiLamThucTe { get { return _ngayDiLamThucTe ?? ""; } set { _ngayDiLamThucTe = value; } }

        [XmlElement(ElementName = "NgayConChet")]
        public virtual string NgayConChet { get { return _ngayConChet ?? ""; } set { _ngayConChet = value; } }

        [XmlElement(ElementName = "SoBHXHNND")]
        public virtual string SoBHXHNND { get { return _soBHXHNND ?? ""; } set { _soBHXHNND = value; } }

        [XmlElement(ElementName = "PhauThuatThai32")]
        public virtual string PhauThuatThai32 { get { return _phauThuatThai32 ?? ""; } set { _phauThuatThai32 = value; } }

        /// <summary>
        /// Unset reads as 0, so this element is always written and never omitted.
        /// </summary>
        [XmlElement(ElementName = "SoNgayDonViDeNghi")]
        public virtual int? SoNgayDonViDeNghi { get { return _soNgayDonViDeNghi ?? 0; } set { _soNgayDonViDeNghi = value; } }

        /// <summary>
        /// Only the getter lowercases, and it uses the current culture. The stored value keeps its
        /// case, so "ABC" is stored as "ABC" but read and serialized as "abc".
        /// </summary>
        [XmlElement(ElementName = "NgayNghiTuan")]
        public virtual string NgayNghiTuan { get { return _ngayNghiTuan == null ? "" : _ngayNghiTuan.ToLower(); } set { _ngayNghiTuan = value; } }

        /// <summary>
        /// These stay null until set. The string getters swap in "", so each of their elements is
        /// still written as an empty element when unset.
        /// </summary>
        private string _tuNgayBacSi;
        private string _denNgayBacSi;
        private string _ngaySinhCon;
        private byte? _soCon;
        private string _soConText;
        private string _dieuKienKhamThai;
        private string _bienPhapKHHGD;
        private string _tuoiThai;
        private string _dieuKienSinhCon;
        private string _nghiDuongThai;
        private string _chaNghiChamCon;
        private string _ngayNhanNuoi;
        private string _ngayDiLamThucTe;
        private string _ngayConChet;
        private string _soBHXHNND;
        private string _phauThuatThai32;
        private int? _soNgayDonViDeNghi;
        private string _ngayNghiTuan;
        #endregion Nhóm PHẦN II: THÔNG TIN ĐỀ NGHỊ
    }
}
