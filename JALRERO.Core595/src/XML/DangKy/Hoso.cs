/*
 * Describes the root Hoso element for XmlSerializer: a nested NoiDung element and two string
 * elements, CKy_Dvi and CKy_iVan. The constructor creates NoiDung up front, so a new instance
 * serializes with a NoiDung element even before any content is set.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.XML.DangKy
{
    [XmlRoot(ElementName = "Hoso")]
    public class Hoso
    {
        #region [ Attribute ]
        private NoiDung noiDungField;

        private string ckyDviField;

        private string ckyIVanField;
        #endregion

        #region [ Properties ]
        [XmlElement(ElementName = "NoiDung")]
        public NoiDung NoiDung
        {
            get
            {
                return this.noiDungField;
            }
            set
            {
                this.noiDungField = value;
            }
        }

        [XmlElement(ElementName = "CKy_Dvi")]
        public string CKy_Dvi
        {
            get
            {
                return this.ckyDviField;
            }
            set
            {
                this.ckyDviField = value;
            }
        }

        [XmlElement(ElementName = "CKy_iVan")]
        public string CKy_iVan
        {
            get
            {
                return this.ckyIVanField;
            }
            set
            {
                this.ckyIVanField = value;
            }
        }
        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to deserialize. If the input
        /// lacks a NoiDung element, the setter is never called and this empty instance stays in
        /// place.
        /// </summary>
        public Hoso()
        {
            this.noiDungField = new NoiDung();
        }

    }
}
