/*
 * Holds the registration content that XmlSerializer maps one-to-one onto child elements of
 * NoiDung, and each property only stores and returns its backing field. Fifteen values are strings
 * and two, LoaiDoiTuong and PTNhanKetQua, are ints. No property validates, trims or converts its
 * value, so whatever text is set or read passes through unchanged.
 */
using System.Xml.Serialization;

namespace JALRERO.Core595.XML.DangKy
{
    /// <summary>
    /// The XmlRoot name applies only when NoiDung is serialized on its own. When nested inside
    /// Hoso, the element name comes from the XmlElement attribute on Hoso.NoiDung, which here
    /// happens to match.
    /// </summary>
    [XmlRoot(ElementName = "NoiDung")]
    public class NoiDung
    {

        #region [ Attributes ]
        private string tenCoQuanField;

        private string maCoQuanField;

        /// <summary>
        /// As an int this defaults to 0, and XmlSerializer always writes a value-type element, so
        /// an unset value appears in the output as 0. Reading element text that is not an integer
        /// makes deserialization throw.
        /// </summary>
        private int loaiDoiTuongField;

        private string tenDoiTuongField;

        private string maSoThueField;

        private string maSoJALREROField;
        
        private string dienThoaiField;

        private string emailField;
        
        private string nguoiLienHeField;
        
        private string diaChiField;

        private string diaChiLienHeField;
        
        private string dienThoaiLienHeField;
        
        /// <summary>
        /// Both dates are kept as raw strings, so no date parsing or formatting happens here, and
        /// the text read from XML is exactly what gets written back.
        /// </summary>
        private string ngayLapField;

        private string ngayDangKyField;
        
        private string maiVanField;
        
        private string tenIVanField;
        
        /// <summary>
        /// This is the second int field: like LoaiDoiTuong it is never left out of the output, and
        /// it reads back as 0 when its element is missing from the input.
        /// </summary>
        private int PTNhanKetQuaField;   
        #endregion

        #region [ Properties ]
        /// <summary>
        /// XmlSerializer leaves string properties that are null out of the output rather than
        /// writing empty elements, and a missing element on input leaves the field null.
        /// </summary>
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

        /// <summary>
        /// Contact data comes in two separate sets, DienThoai/DiaChi and
        /// DienThoaiLienHe/DiaChiLienHe along with NguoiLienHe. Each is an independent element and
        /// nothing keeps the pairs consistent.
        /// </summary>
        [XmlElement(ElementName = "DienThoai")]
        public string DienThoai
        {
            get
            {
                return this.dienThoaiField;
            }
            set
            {
                this.dienThoaiField = value;
            }
        }

        [XmlElement(ElementName = "Email")]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        [XmlElement(ElementName = "NguoiLienHe")]
        public string NguoiLienHe
        {
            get
            {
                return this.nguoiLienHeField;
            }
            set
            {
                this.nguoiLienHeField = value;
            }
        }

        [XmlElement(ElementName = "DiaChi")]
        public string DiaChi
        {
            get
            {
                return this.diaChiField;
            }
            set
            {
                this.diaChiField = value;
            }
        }

        [XmlElement(ElementName = "DiaChiLienHe")]
        public string DiaChiLienHe
        {
            get
            {
                return this.diaChiLienHeField;
            }
            set
            {
                this.diaChiLienHeField = value;
            }
        }

        [XmlElement(ElementName = "DienThoaiLienHe")]
        public string DienThoaiLienHe
        {
            get
            {
                return this.dienThoaiLienHeField;
            }
            set
            {
                this.dienThoaiLienHeField = value;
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

        /// <summary>
        /// The element is named MaIVan while its backing field is maiVanField; only the element
        /// name appears in the XML.
        /// </summary>
        [XmlElement(ElementName = "MaIVan")]
        public string MaIVan
        {
            get
            {
                return this.maiVanField;
            }
            set
            {
                this.maiVanField = value;
            }
        }

        [XmlElement(ElementName = "TenIVan")]
        public string TenIVan
        {
            get
            {
                return this.tenIVanField;
            }
            set
            {
                this.tenIVanField = value;
            }
        }

        [XmlElement(ElementName = "PTNhanKetQua")]
        public int PTNhanKetQua
        {
            get
            {
                return this.PTNhanKetQuaField;
            }
            set
            {
                this.PTNhanKetQuaField = value;
            }
        }
        #endregion

        /// <summary>
        /// XmlSerializer calls this empty public parameterless constructor when it creates the type
        /// while deserializing a Hoso.
        /// </summary>
        public NoiDung()
        {
        }
    }
}
