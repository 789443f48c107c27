/*
 * Defines the XML shape of a dossier: a Hoso root holding NoiDung, which holds the dossier
 * information, plus the unit's signature element. Both constructors build their inner object, so a
 * new Hoso already has a NoiDung with a ThongTinHoSo.
 */
using System;
using System.Xml.Serialization;
using JALRERO.Core595.XML;

namespace JALRERO.Service595.Model
{
    /// <summary>Envelope of a declaration dossier: its content (the procedure and the base64 forms) and the unit's signature.</summary>
    [Serializable]
    [XmlRoot(ElementName = "Hoso")]
    public class Hoso
    {
        public Hoso()
        {
            NoiDung = new NoiDung();
        }

        /// <summary>
        /// Kept out of the XML and held only in memory.
        /// </summary>
        [XmlIgnore]
        public virtual Guid dot_ke_khai_id { get; set; }

        /// <summary>
        /// With the xmlns namespace, these two properties are written as xmlns:xsi and xmlns:xsd
        /// declarations on the root element.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsi { get; set; }

        [XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Xsd { get; set; }

        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung { get; set; }

        /// <summary>The dossier's information, kept inside NoiDung.</summary>
        [XmlIgnore]
        public ThongTinHoSo ThongTinHoSo
        {
            // Reading through a null NoiDung gives null instead of throwing, and setting creates
            // NoiDung first when it is null.
            get { return NoiDung == null ? null : NoiDung.ThongTinHoSo; }
            set { (NoiDung ?? (NoiDung = new NoiDung())).ThongTinHoSo = value; }
        }

        [XmlElement(ElementName = "CKy_Dvi")]
        public string CKy_Dvi { get; set; }
    }

    [Serializable]
    public class NoiDung
    {
        public NoiDung()
        {
            ThongTinHoSo = new ThongTinHoSo();
        }

        [XmlElement(ElementName = "ThongTinHoSo")]
        public ThongTinHoSo ThongTinHoSo { get; set; }
    }
}
