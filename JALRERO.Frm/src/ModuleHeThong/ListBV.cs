/*
 * Maps XML listing BV records onto objects for XmlSerializer: the ListBV root holds BV items, each
 * with three text attributes named in lower case.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Frm.ModuleHeThong
{
    [XmlRoot(ElementName = "BV")]
    public class BV
    {
        #region Thuoc tinh

        private string _Ma;
        private string _Ten;
        private string _Ma_tinh_thanh;
        /// <summary>
        /// Attribute names are matched case-sensitively, so these lower-case names must match the
        /// input XML exactly.
        /// </summary>
        [XmlAttribute(AttributeName = "ma")]
        public string Ma
        {
            get { return _Ma; }
            set { _Ma = value; }
        }
        [XmlAttribute(AttributeName = "ten")]
        public string Ten
        {
            get { return _Ten; }
            set { _Ten = value; }
        }
        [XmlAttribute(AttributeName = "ma_tinh_thanh")]
        public string Ma_tinh_thanh
        {
            get { return _Ma_tinh_thanh; }
            set { _Ma_tinh_thanh = value; }
        }
        #endregion
    }

    [XmlRoot(ElementName = "ListBV")]
    public class ListBV
    {
        #region Thuoc tinh
        private List<BV> _BV;
        /// <summary>
        /// Items sit directly under ListBV as repeated BV elements, and a null list writes none.
        /// </summary>
        [XmlElement(ElementName = "BV")]
        public List<BV> BV
        {
            get { return _BV; }
            set { _BV = value; }
        }
        #endregion
    }
}
