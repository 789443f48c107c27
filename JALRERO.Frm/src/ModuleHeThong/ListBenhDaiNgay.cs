/*
 * Maps XML listing BenhDaiNgay records onto objects for XmlSerializer: a ListBenhDaiNgay root
 * holds repeated BenhDaiNgay elements, each storing six values as string attributes. Every value
 * stays a string, so the serializer checks no number or format in any of them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Frm.ModuleHeThong
{
    [XmlRoot(ElementName = "BenhDaiNgay")]
    public class BenhDaiNgay
    {
        #region Thuoc tinh

        private string _Ma;
        private string _Ten;
        /// <summary>
        /// The code properties below are independent strings that are neither linked nor checked
        /// against each other, and an attribute missing from the input leaves its property null
        /// after reading.
        /// </summary>
        private string _Ma_benh_icd10;
        private string _Ma_benh_tt33;
        private string _Ma_benh_tt34;
        private string _Ma_benh_tt46;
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
        [XmlAttribute(AttributeName = "ma_benh_icd10")]
        public string Ma_benh_icd10
        {
            get { return _Ma_benh_icd10; }
            set { _Ma_benh_icd10 = value; }
        }
        [XmlAttribute(AttributeName = "ma_benh_tt33")]
        public string Ma_benh_tt33
        {
            get { return _Ma_benh_tt33; }
            set { _Ma_benh_tt33 = value; }
        }
        [XmlAttribute(AttributeName = "ma_benh_tt34")]
        public string Ma_benh_tt34
        {
            get { return _Ma_benh_tt34; }
            set { _Ma_benh_tt34 = value; }
        }
        [XmlAttribute(AttributeName = "ma_benh_tt46")]
        public string Ma_benh_tt46
        {
            get { return _Ma_benh_tt46; }
            set { _Ma_benh_tt46 = value; }
        }
        #endregion
    }

    [XmlRoot(ElementName = "ListBenhDaiNgay")]
    public class ListBenhDaiNgay
    {
        #region Thuoc tinh

        private List<BenhDaiNgay> _BenhDaiNgay;

        /// <summary>
        /// There is no wrapping element: each list item is a BenhDaiNgay element placed directly
        /// inside the root.
        /// </summary>
        [XmlElement(ElementName = "BenhDaiNgay")]
        public List<BenhDaiNgay> BenhDaiNgay
        {
            get { return _BenhDaiNgay; }
            set { _BenhDaiNgay = value; }
        }
        #endregion
    }
}
