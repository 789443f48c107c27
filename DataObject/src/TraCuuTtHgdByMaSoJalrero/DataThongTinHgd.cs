/*
 * Maps one household-information response to and from XML through XmlSerializer: DataThongTinHgd
 * is the root, and each of its nine child elements is bound to its own small wrapper class. Every
 * wrapper has the same shape, carrying the element's text content in Text and an xmlns attribute
 * in Xmlns. No value is parsed or checked here, so all data stays as raw strings. Callers must
 * handle null at two levels: a missing child element leaves the wrapper null, and an element that
 * is present may still have no Text.
 */
namespace TraCuuTtHgdByMaSoJalrero
{
    using System.Xml.Serialization;

    /// <summary>
    /// An XmlSerializer built for this type only accepts a root element with exactly this local
    /// name and namespace. A document whose root differs in either one makes Deserialize throw
    /// InvalidOperationException instead of returning an empty object.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="dataThongTinHgd", Namespace="http://response.register.soa/")]
    public class DataThongTinHgd
    {

        /// <summary>
        /// The backing fields stay null until the serializer or a caller assigns them, so an absent
        /// element is seen as a null wrapper, not as an empty string.
        /// </summary>
        private HoTen hoTenField;

        private SoSoCu soSoCuField;

        private NgaySinh ngaySinhField;

        private LoaiNgaySinh loaiNgaySinhField;

        private GioiTinh gioiTinhField;

        private MaTinhKs maTinhKsField;

        private MaHuyenKs maHuyenKsField;

        private MaXaKs maXaKsField;

        private TrangThai trangThaiField;

        /// <summary>
        /// Holds the root's own xmlns attribute as plain text, separate from the namespace given in
        /// the attributes above.
        /// </summary>
        private string xmlnsField;

        /// <summary>
        /// Element names match case-sensitively, and the namespace must be the response namespace.
        /// A hoTen child with no namespace would be treated as unknown, skipped, and leave this
        /// property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="hoTen", Namespace="http://response.register.soa/")]
        public HoTen HoTen
        {
            get
            {
                return this.hoTenField;
            }
            set
            {
                this.hoTenField = value;
            }
        }

        /// <summary>
        /// Same binding as HoTen: only a soSoCu element in the response namespace fills this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="soSoCu", Namespace="http://response.register.soa/")]
        public SoSoCu SoSoCu
        {
            get
            {
                return this.soSoCuField;
            }
            set
            {
                this.soSoCuField = value;
            }
        }

        /// <summary>
        /// The value stays as whatever text the service sends, with no date conversion. Any format
        /// rules belong to the code that reads Text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ngaySinh", Namespace="http://response.register.soa/")]
        public NgaySinh NgaySinh
        {
            get
            {
                return this.ngaySinhField;
            }
            set
            {
                this.ngaySinhField = value;
            }
        }

        /// <summary>
        /// Kept as a separate element from ngaySinh. The two are not linked or checked against each
        /// other here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="loaiNgaySinh", Namespace="http://response.register.soa/")]
        public LoaiNgaySinh LoaiNgaySinh
        {
            get
            {
                return this.loaiNgaySinhField;
            }
            set
            {
                this.loaiNgaySinhField = value;
            }
        }

        /// <summary>
        /// Bound like the other children. Its Text is copied without mapping to any fixed set of
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="gioiTinh", Namespace="http://response.register.soa/")]
        public GioiTinh GioiTinh
        {
            get
            {
                return this.gioiTinhField;
            }
            set
            {
                this.gioiTinhField = value;
            }
        }

        /// <summary>
        /// This and the next two properties each bind their own element. Nothing here checks that
        /// the three values are consistent with one another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="maTinhKs", Namespace="http://response.register.soa/")]
        public MaTinhKs MaTinhKs
        {
            get
            {
                return this.maTinhKsField;
            }
            set
            {
                this.maTinhKsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="maHuyenKs", Namespace="http://response.register.soa/")]
        public MaHuyenKs MaHuyenKs
        {
            get
            {
                return this.maHuyenKsField;
            }
            set
            {
                this.maHuyenKsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="maXaKs", Namespace="http://response.register.soa/")]
        public MaXaKs MaXaKs
        {
            get
            {
                return this.maXaKsField;
            }
            set
            {
                this.maXaKsField = value;
            }
        }

        /// <summary>
        /// Like every other child, the value arrives as free text, so any comparison against
        /// expected values has to be done by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="trangThai", Namespace="http://response.register.soa/")]
        public TrangThai TrangThai
        {
            get
            {
                return this.trangThaiField;
            }
            set
            {
                this.trangThaiField = value;
            }
        }

        /// <summary>
        /// In XML, an attribute named xmlns is a namespace declaration, not ordinary data. Code
        /// should not count on this property reflecting the namespace the serializer actually used.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }
    }

    /// <summary>
    /// The XmlRoot on this wrapper only takes effect when HoTen is serialized on its own. When
    /// nested in DataThongTinHgd, the XmlElement attribute on the parent property sets the name and
    /// namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="hoTen", Namespace="http://response.register.soa/")]
    public class HoTen
    {

        /// <summary>
        /// Both fields are plain strings with no default, so a new instance serializes as an empty
        /// hoTen element.
        /// </summary>
        private string xmlnsField;

        private string textField;

        /// <summary>
        /// Maps the element's xmlns attribute into a string, following the same pattern the parent
        /// root uses.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        /// <summary>
        /// XmlText binds the element's character content, so &lt;hoTen&gt;value&lt;/hoTen&gt; puts
        /// "value" into Text. On serialization, Text is written back as the element body.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape as HoTen: one xmlns attribute and one text body.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="soSoCu", Namespace="http://response.register.soa/")]
    public class SoSoCu
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        /// <summary>
        /// Receives the raw text of soSoCu with no trimming or validation.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape; the date-like text stays unparsed in Text.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ngaySinh", Namespace="http://response.register.soa/")]
    public class NgaySinh
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        /// <summary>
        /// The content arrives verbatim, so leading or trailing whitespace in the XML ends up in
        /// the string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape, used by the LoaiNgaySinh property of the root.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="loaiNgaySinh", Namespace="http://response.register.soa/")]
    public class LoaiNgaySinh
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape, used by the GioiTinh property of the root.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="gioiTinh", Namespace="http://response.register.soa/")]
    public class GioiTinh
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        /// <summary>
        /// The code can only tell an absent gioiTinh element from a present one by the parent
        /// property being null.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// First of three wrappers with the same shape (MaTinhKs, MaHuyenKs, MaXaKs), each bound to its
    /// own element name.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="maTinhKs", Namespace="http://response.register.soa/")]
    public class MaTinhKs
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape, bound to maHuyenKs.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="maHuyenKs", Namespace="http://response.register.soa/")]
    public class MaHuyenKs
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape, bound to maXaKs.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="maXaKs", Namespace="http://response.register.soa/")]
    public class MaXaKs
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape as the other eight, bound to trangThai.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="trangThai", Namespace="http://response.register.soa/")]
    public class TrangThai
    {

        private string xmlnsField;

        private string textField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
        public string Xmlns
        {
            get
            {
                return this.xmlnsField;
            }
            set
            {
                this.xmlnsField = value;
            }
        }

        /// <summary>
        /// The status arrives as raw text. Mapping it to a meaning is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
