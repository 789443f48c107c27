using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataObject.Core
{
    /// <summary>
    /// A document whose root is QuaTrinhXuLyHosoResult in this namespace deserializes into this
    /// type; XmlSerializer rejects a root with another name or namespace.
    /// </summary>
    [XmlRoot(ElementName = "QuaTrinhXuLyHosoResult", Namespace = "http://response.register.soa/")]
    public class TransactionResult_VN_Content : BaseDomain
    {
        #region Construction
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the instance before it
        /// fills the properties.
        /// </summary>
        public TransactionResult_VN_Content()
        { }
        #endregion

        #region Data members
        private string _so_ho_so;
        /// <summary>
        /// With no XmlElement attribute, so_ho_so and Thoi_gian map to elements named exactly after
        /// the properties. Thoi_gian therefore does not bind to the lowercase thoi_gian nested
        /// inside ketqua_tracuu.
        /// </summary>
        public virtual string so_ho_so
        {
            get { return _so_ho_so; }
            set { _so_ho_so = value; }
        }

        private string _Thoi_gian;
        public virtual string Thoi_gian
        {
            get { return _Thoi_gian; }
            set { _Thoi_gian = value; }
        }

        private string _Ma_ketqua;
        /// <summary>
        /// Element names are case-sensitive, so an element &lt;ma_ketqua&gt; fills Ma_ketqua while
        /// &lt;Ma_ketqua&gt; would be skipped.
        /// </summary>
        [XmlElement(ElementName = "ma_ketqua", Namespace = "http://response.register.soa/")]
        public virtual string Ma_ketqua
        {
            get { return _Ma_ketqua; }
            set { _Ma_ketqua = value; }
        }

        private string _Mota_ketqua;
        [XmlElement(ElementName = "mota_ketqua", Namespace = "http://response.register.soa/")]
        public virtual string Mota_ketqua
        {
            get { return _Mota_ketqua; }
            set { _Mota_ketqua = value; }
        }

        private Ketqua_tracuu _Ketqua_tracuu;
        [XmlElement(ElementName = "ketqua_tracuu", Namespace = "http://response.register.soa/")]
        public virtual Ketqua_tracuu Ketqua_tracuu
        {
            get { return _Ketqua_tracuu; }
            set { _Ketqua_tracuu = value; }
        }

        private string _Xmlns;
        [XmlAttribute(AttributeName = "xmlns")]
        public virtual string Xmlns
        {
            get { return _Xmlns; }
            set { _Xmlns = value; }
        }
        #endregion
    }

    [XmlRoot(ElementName = "qua_trinh", Namespace = "http://response.register.soa/")]
    public class Qua_trinh
    {
        public Qua_trinh()
        { }
        #region data members
        /// <summary>
        /// XmlElement on a list makes each Quatrinhxuly child of qua_trinh one entry, with no
        /// wrapping element; three such children give three items.
        /// </summary>
        private List<TransactionResult_VN_Record> _Quatrinhxuly;
        [XmlElement(ElementName = "Quatrinhxuly", Namespace = "http://response.register.soa/")]
        public List<TransactionResult_VN_Record> Quatrinhxuly
        {
            get { return _Quatrinhxuly; }
            set { _Quatrinhxuly = value; }
        }
        #endregion

    }

    [XmlRoot(ElementName = "ketqua_tracuu", Namespace = "http://response.register.soa/")]
    public class Ketqua_tracuu
    {
        public Ketqua_tracuu()
        { }
        #region data members
        private string _Thoi_gian;
        [XmlElement(ElementName = "thoi_gian", Namespace = "http://response.register.soa/")]
        public string Thoi_gian
        {
            get { return _Thoi_gian; }
            set { _Thoi_gian = value; }
        }

        private Qua_trinh _Qua_trinh;
        [XmlElement(ElementName = "qua_trinh", Namespace = "http://response.register.soa/")]
        public Qua_trinh Qua_trinh
        {
            get { return _Qua_trinh; }
            set { _Qua_trinh = value; }
        }
        #endregion
    }

    /// <summary>
    /// This root is not reachable from TransactionResult_VN_Content. Its ID_ properties and
    /// so_ho_so carry no attribute and map to elements of the same name.
    /// </summary>
    [XmlRoot(ElementName = "Lichsuquitrinhxulys", Namespace = "http://response.register.soa/")]
    public class TransactionResult_VN_Documentlist : BaseDomain
    {
        #region Construction
        public TransactionResult_VN_Documentlist()
        { }
        #endregion


        #region Data members
        private string _ID_TransactionResult_VN_Content;

        public virtual string ID_TransactionResult_VN_Content
        {
            get { return _ID_TransactionResult_VN_Content; }
            set { _ID_TransactionResult_VN_Content = value; }
        }

        private string _ID_TransactionResult_VN_Record;

        public virtual string ID_TransactionResult_VN_Record
        {
            get { return _ID_TransactionResult_VN_Record; }
            set { _ID_TransactionResult_VN_Record = value; }
        }

        private string _so_ho_so;
        public virtual string so_ho_so
        {
            get { return _so_ho_so; }
            set { _so_ho_so = value; }
        }

        private string _Canboxuly;
        [XmlElement(ElementName = "Canboxuly", Namespace = "http://response.register.soa/")]
        public virtual string Canboxuly
        {
            get { return _Canboxuly; }
            set { _Canboxuly = value; }
        }

        private string _Thoigianxuly;
        [XmlElement(ElementName = "Thoigianxuly", Namespace = "http://response.register.soa/")]
        public virtual string Thoigianxuly
        {
            get { return _Thoigianxuly; }
            set { _Thoigianxuly = value; }
        }

        private string _Hanhdong;
        [XmlElement(ElementName = "Hanhdong", Namespace = "http://response.register.soa/")]
        public virtual string Hanhdong
        {
            get { return _Hanhdong; }
            set { _Hanhdong = value; }
        }

        private string _Id;
        /// <summary>
        /// The property is Id_ but the element is Id, so renaming the property leaves the XML shape
        /// unchanged.
        /// </summary>
        [XmlElement(ElementName = "Id", Namespace = "http://response.register.soa/")]
        public virtual string Id_
        {
            get { return _Id; }
            set { _Id = value; }
        }
        #endregion
    }
}
