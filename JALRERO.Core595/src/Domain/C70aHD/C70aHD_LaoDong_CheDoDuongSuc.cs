/*
 * Extends the shared base record with the CheDoDuongSuc request fields for XML. TyLeSuyGiam has an
 * int? form for code, which XML ignores, and a string form serialized under TyLeSuyGiam, and both
 * share one backing number.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.C70aHD
{
    [Serializable]
    public class C70aHD_LaoDong_CheDoDuongSuc: Base_LaoDong_C70aHD, IC70aHD_LaoDong_CheDoDuongSuc
    {
        #region Nhóm PHẦN II: THÔNG TIN ĐỀ NGHỊ

        [XmlElement(ElementName = "NgayGiamDinh")]
        public virtual string NgayGiamDinh { get { return _ngayGiamDinh ?? ""; } set { _ngayGiamDinh = value; } }

        /// <summary>
        /// The order matters: the number is stored first. The text pass that follows fails byte
        /// parsing for values like 300 or null, so they stay as set.
        /// </summary>
        [XmlIgnore]
        public virtual int? TyLeSuyGiam { get { return _tyLeSuyGiam; } set { _tyLeSuyGiam = value; TyLeSuyGiam_Str = value + ""; } }
        [XmlElement(ElementName = "TyLeSuyGiam")]
        public virtual string TyLeSuyGiam_Str
        {
            get { return TyLeSuyGiam == null ? "" : "" + TyLeSuyGiam; }
            // Text that is not a byte (0–255), such as "abc" or "", leaves the previous number in
            // place.
            set { _tyLeSuyGiamText = value; byte n; if (byte.TryParse(value, out n)) { _tyLeSuyGiam = n; } }
        }

        /// <summary>
        /// Null reads as 0, so this element is always written.
        /// </summary>
        [XmlElement(ElementName = "SoNgayDonViDeNghi")]
        public virtual int? SoNgayDonViDeNghi { get { return _soNgayDonViDeNghi ?? 0; } set { _soNgayDonViDeNghi = value; } }

        [XmlElement(ElementName = "TuNgayDonViDeNghi")]
        public virtual string TuNgayDonViDeNghi { get { return _tuNgayDonViDeNghi ?? ""; } set { _tuNgayDonViDeNghi = value; } }

        [XmlElement(ElementName = "DenNgayDonViDeNghi")]
        public virtual string DenNgayDonViDeNghi { get { return _denNgayDonViDeNghi ?? ""; } set { _denNgayDonViDeNghi = value; } }

        #endregion Nhóm PHẦN II: THÔNG TIN ĐỀ NGHỊ
        private string _ngayGiamDinh;
        private int? _tyLeSuyGiam;
        private string _tyLeSuyGiamText;
        private int? _soNgayDonViDeNghi;
        private string _tuNgayDonViDeNghi;
        private string _denNgayDonViDeNghi;
    }
}
