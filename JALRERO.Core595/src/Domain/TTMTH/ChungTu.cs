/*
 * Maps one ChungTu XML element onto a class derived from tkBase. Each child element is read into a
 * virtual string property, and only ChungThuc substitutes a value when unset.
 */
using System.Xml.Serialization;
using System;

namespace JALRERO.Core595.Domain.TTMTH {


    [Serializable(), XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        /// <summary>
        /// Backing field for ChungThuc. It stays null until assigned, and the getter masks that.
        /// </summary>
        private string _chungThuc;

        /// <summary>
        /// The XML name comes only from ElementName, so renaming this property leaves the document
        /// format unchanged.
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }
        [XmlElement(ElementName = "NgayLap")]
        public virtual string NgayLap { get; set; }
        /// <summary>
        /// Null reads back as an empty string, so XmlSerializer writes an empty ChungThuc element
        /// instead of omitting it.
        /// </summary>
        [XmlElement(ElementName = "ChungThuc")]
        public virtual string ChungThuc { get { return _chungThuc ?? ""; } set { _chungThuc = value; } }
        [XmlElement(ElementName = "TenVoNMTH")]
        public virtual string TenVoNMTH { get; set; }
        [XmlElement(ElementName = "CMNDVoNMTH")]
        public virtual string CMNDVoNMTH { get; set; }
        [XmlElement(ElementName = "TenChongNMTH")]
        public virtual string TenChongNMTH { get; set; }
        [XmlElement(ElementName = "CMNDChongNMTH")]
        public virtual string CMNDChongNMTH { get; set; }
        [XmlElement(ElementName = "TenVoMTH")]
        public virtual string TenVoMTH { get; set; }
        [XmlElement(ElementName = "CMNDVoMTH")]
        public virtual string CMNDVoMTH { get; set; }
        [XmlElement(ElementName = "TenChongMTH")]
        public virtual string TenChongMTH { get; set; }
        [XmlElement(ElementName = "CMNDChongMTH")]
        public virtual string CMNDChongMTH { get; set; }

    }

}
