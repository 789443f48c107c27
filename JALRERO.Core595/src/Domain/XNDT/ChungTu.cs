/*
 * Maps one ChungTu XML element to properties for XmlSerializer, on top of tkBase. Two text fields
 * read back as empty strings rather than null, and the day count is held as a nullable int but
 * written through a string-only companion property.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.XNDT
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        private string _soTheDRAROLOR;
        private string _donViLamViec;

        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }

        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }

        [XmlElement(ElementName = "NgaySinh")]
        public virtual string NgaySinh { get; set; }

        [XmlElement(ElementName = "SoTheDRAROLOR")]
        public virtual string SoTheDRAROLOR
        {
            // Coalescing gives callers and the serializer "" instead of null, while a null that is
            // set stays null in the field.
            get { return _soTheDRAROLOR ?? ""; }
            set { _soTheDRAROLOR = value; }
        }

        [XmlElement(ElementName = "DonViLamViec")]
        public virtual string DonViLamViec
        {
            get { return _donViLamViec ?? ""; }
            set { _donViLamViec = value; }
        }

        [XmlElement(ElementName = "ChanDoan")]
        public virtual string ChanDoan { get; set; }
        /// <summary>
        /// Written form of SoNgayNghi: 5 writes "5" and null writes an empty element. The setter is
        /// present because XmlSerializer only handles public read-write properties, and it drops
        /// incoming values.
        /// </summary>
        [XmlElement(ElementName = "SoNgayNghi")]
        public virtual string SoNgayNghi_ {
            get
            {
                if (SoNgayNghi != null)
                {
                    return SoNgayNghi.ToString();
                }

                return "";
            }
            set { }
        }

        [XmlIgnore]
        public virtual int? SoNgayNghi { get; set; }
        [XmlElement(ElementName = "TuNgay")]
        public virtual string TuNgay { get; set; }

        [XmlElement(ElementName = "DenNgay")]
        public virtual string DenNgay { get; set; }
    }
}
