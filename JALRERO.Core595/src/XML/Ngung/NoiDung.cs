/*
 * Holds the content of a NoiDung element that XmlSerializer maps onto child elements, with each
 * property only storing and returning its backing field. It carries eight of the elements of the
 * DangKy NoiDung, TenCoQuan through MaSoJALRERO plus NgayLap and NgayDangKy. It adds NgayNgung and
 * LyDoNgung and has none of the phone, email, address, iVan or PTNhanKetQua elements.
 */
using System.Xml.Serialization;

namespace JALRERO.Core595.XML.Ngung
{
    /// <summary>
    /// The two NoiDung classes sit in separate namespaces, so both can use the same XmlRoot name;
    /// the serializer type the caller chooses decides which set of elements is read.
    /// </summary>
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {
        #region [ Attributes ]
        private string tenCoQuanField;

        private string maCoQuanField;

        /// <summary>
        /// This is the only non-string field: it is always written and defaults to 0, and
        /// non-integer text in its element makes deserialization throw.
        /// </summary>
        private int loaiDoiTuongField;

        private string tenDoiTuongField;

        private string maSoThueField;

        private string maSoJALREROField;
        
        private string ngayLapField;

        private string ngayDangKyField;
        
        /// <summary>
        /// NgayNgung is a string like the other dates, so its text is neither parsed nor compared
        /// with NgayDangKy.
        /// </summary>
        private string ngayNgungField;
        
        /// <summary>
        /// LyDoNgung is left out of the output while it is null, but an empty string is written as
        /// an empty element.
        /// </summary>
        private string lyDoNgungField;
        #endregion

        #region [ Properties ]
        [XmlElement(ElementName = "TenCoQuan")]
        public string TenCoQuan
        {
            get
            {
                return this.tenCoQuanField;
            }
            set
            {
                this.tenCoQuanField = value;
            }
        }

        [XmlElement(ElementName = "MaCoQuan")]
        public string MaCoQuan
        {
            get
            {
                return this.maCoQuanField;
            }
            set
            {
                this.maCoQuanField = value;
            }
        }

        [XmlElement(ElementName = "LoaiDoiTuong")]
        public int LoaiDoiTuong
        {
            get
            {
                return this.loaiDoiTuongField;
            }
            set
            {
                this.loaiDoiTuongField = value;
            }
        }

        [XmlElement(ElementName = "TenDoiTuong")]
        public string TenDoiTuong
        {
            get
            {
                return this.tenDoiTuongField;
            }
            set
            {
                this.tenDoiTuongField = value;
            }
        }

        [XmlElement(ElementName = "MaSoThue")]
        public string MaSoThue
        {
            get
            {
                return this.maSoThueField;
            }
            set
            {
                this.maSoThueField = value;
            }
        }

        [XmlElement(ElementName = "MaSoJALRERO")]
        public string MaSoJALRERO
        {
            get
            {
                return this.maSoJALREROField;
            }
            set
            {
                this.maSoJALREROField = value;
            }
        }

        [XmlElement(ElementName = "NgayLap")]
        public string NgayLap
        {
            get
            {
                return this.ngayLapField;
            }
            set
            {
                this.ngayLapField = value;
            }
        }

        [XmlElement(ElementName = "NgayDangKy")]
        public string NgayDangKy
        {
            get
            {
                return this.ngayDangKyField;
            }
            set
            {
                this.ngayDangKyField = value;
            }
        }

        [XmlElement(ElementName = "NgayNgung")]
        public string NgayNgung
        {
            get
            {
                return this.ngayNgungField;
            }
            set
            {
                this.ngayNgungField = value;
            }
        }

        [XmlElement(ElementName = "LyDoNgung")]
        public string LyDoNgung
        {
            get
            {
                return this.lyDoNgungField;
            }
            set
            {
                this.lyDoNgungField = value;
            }
        }
        #endregion

        /// <summary>
        /// XmlSerializer requires this public parameterless constructor. It sets nothing, so every
        /// string starts null and LoaiDoiTuong starts at 0.
        /// </summary>
        public NoiDung()
        {
        }
    }
}
