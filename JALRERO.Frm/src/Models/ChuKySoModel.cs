/*
 * Reads a certificate's serial number and the common-name values of its subject and issuer into a
 * ChuKySo record. It also defines XML-serializable types that nest as Envelope, then Content, then
 * repeated C12 items. Both Gen overloads parse the distinguished-name strings the same way: split
 * on commas, take the first segment containing "CN=", split it on '=' and keep the part after the
 * first '='. The overload taking the certificate by ref also copies the serial number and catches
 * exceptions; the extension overload does neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using XmlSerialization = System.Xml.Serialization;

namespace JALRERO.Frm.Models
{
    public static class ChuKySoModer
    {
        /// <summary>
        /// When an exception occurs, it is logged with LogFileType.Digital and the partially filled
        /// record is returned, so a caller cannot tell a failure from a certificate that lacks a
        /// CN.
        /// </summary>
        public static ChuKySo Gen(ref X509Certificate2 cert)
        {
            ChuKySo infoCert = new ChuKySo();
            try
            {
                infoCert.Serial = cert.SerialNumber;
                string textCert = cert.SubjectName.Name;
                List<string> infoSubject = null;
                string textF = null;
                List<string> infoF = null;
                List<string> infoIssuer = null;
                string textI = null;
                List<string> infoI = null;
                if (textCert != null && textCert.Contains("CN="))
                {
                    infoSubject = textCert.Split(new char[] { ',' }).ToList();
                    if (infoSubject.Count > 0)
                    {
                        // Example: subject "CN=Alpha, O=Beta" gives the segments "CN=Alpha" and "
                        // O=Beta". The first one matches, splitting it yields ["CN", "Alpha"], and
                        // TenDonVi becomes "Alpha". The value is not trimmed, and a value holding
                        // a comma or '=' is cut at that character.
                        textF = infoSubject.FirstOrDefault(c => c.Trim().Contains("CN="));
                        if (!string.IsNullOrEmpty(textF))
                        {
                            infoF = textF.Split(new char[] { '=' }).ToList();
                            // A segment found here contains "CN=", so the split always yields at
                            // least two parts and index 1 exists.
                            if (infoF.Count >= 1)
                                infoCert.TenDonVi = infoF[1];
                        }
                    }
                }
                textCert = cert.IssuerName.Name;
                // If the issuer has no CN, the method returns early and keeps the subject name and
                // serial already set.
                if (textCert == null || !textCert.Contains("CN=")) return infoCert;
                infoIssuer = textCert.Split(new char[] { ',' }).ToList();
                if (infoIssuer.Count <= 0) return infoCert;
                textI = infoIssuer.FirstOrDefault(c => c.Trim().Contains("CN="));
                if (string.IsNullOrEmpty(textI)) return infoCert;
                infoI = textI.Split(new char[] { '=' }).ToList();
                if (infoI.Count >= 1)
                    infoCert.TenDonViCapCTS = infoI[1];
            }
            catch (Exception)
            {
                LogFile.LogToFile(LogFileType.Digital, "Gen certificate info error", "");
            }
            return infoCert;
        }

        /// <summary>
        /// This extension form runs the same parsing but leaves Serial unset and has no exception
        /// handling, so a null certificate or a parse exception reaches the caller.
        /// </summary>
        public static ChuKySo Gen(this X509Certificate2 cert)
        {
            ChuKySo infoCert = new ChuKySo();
            string textCert = cert.SubjectName.Name;
            List<string> infoSubject = null;
            string textF = null;
            List<string> infoF = null;
            List<string> infoIssuer = null;
            string textI = null;
            List<string> infoI = null;
            if (textCert != null && textCert.Contains("CN="))
            {
                infoSubject = textCert.Split(new char[] { ',' }).ToList();
                if (infoSubject.Count > 0)
                {
                    textF = infoSubject.FirstOrDefault(c => c.Trim().Contains("CN="));
                    if (!string.IsNullOrEmpty(textF))
                    {
                        infoF = textF.Split(new char[] { '=' }).ToList();
                        if (infoF.Count >= 1)
                            infoCert.TenDonVi = infoF[1];
                    }
                }
            }
            // The issuer CN is parsed exactly like the subject CN above and stored in
            // TenDonViCapCTS; an issuer without "CN=" leaves it null.
            textCert = cert.IssuerName.Name;
            if (textCert == null || !textCert.Contains("CN=")) return infoCert;
            infoIssuer = textCert.Split(new char[] { ',' }).ToList();
            if (infoIssuer.Count <= 0) return infoCert;
            textI = infoIssuer.FirstOrDefault(c => c.Trim().Contains("CN="));
            if (string.IsNullOrEmpty(textI)) return infoCert;
            infoI = textI.Split(new char[] { '=' }).ToList();
            if (infoI.Count >= 1)
                infoCert.TenDonViCapCTS = infoI[1];
            return infoCert;
        }
    }

    /// <summary>
    /// Written as a C12 element with year, month, filecontent and filename children. When nested in
    /// ContentC12, the element name comes from that property's XmlElement attribute.
    /// </summary>
    [XmlSerialization.XmlRoot(ElementName = "C12")]
    public class C12
    {
        private string _Year;
        private string _Month;
        private string _Filecontent;
        private string _Filename;
        private string _ID;

        [XmlSerialization.XmlElement(ElementName = "year")]
        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }

        [XmlSerialization.XmlElement(ElementName = "month")]
        public string Month
        {
            get { return _Month; }
            set { _Month = value; }
        }

        [XmlSerialization.XmlElement(ElementName = "filecontent")]
        public string Filecontent
        {
            get { return _Filecontent; }
            set { _Filecontent = value; }
        }

        [XmlSerialization.XmlElement(ElementName = "filename")]
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }

        /// <summary>
        /// XmlIgnore keeps ID out of the XML, so it is neither written nor read during
        /// serialization.
        /// </summary>
        [XmlSerialization.XmlIgnore]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }

    [XmlSerialization.XmlRoot(ElementName = "Content")]
    public class ContentC12
    {
        /// <summary>
        /// The list property carries XmlElement rather than XmlArray, so each item is written as a
        /// repeated C12 sibling directly under Content, with no wrapping list element.
        /// </summary>
        private List<C12> _C12;

        /// <summary>
        /// C12
        /// </summary>
        [XmlSerialization.XmlElement(ElementName = "C12")]
        public List<C12> C12
        {
            get { return _C12; }
            set { _C12 = value; }
        }
    }

    [XmlSerialization.XmlRoot(ElementName = "Envelope")]
    public class EnvelopeC12
    {
        /// <summary>
        /// The resulting document has the shape Envelope containing Content containing zero or more
        /// C12 elements.
        /// </summary>
        private ContentC12 _Content;

        [XmlSerialization.XmlElement(ElementName = "Content")]
        public ContentC12 Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
    }

    /// <summary>
    /// Filled by Gen: TenDonVi comes from the subject CN, TenDonViCapCTS from the issuer CN, and
    /// Serial only from the ref overload. Each field stays null when its source is absent.
    /// </summary>
    public class ChuKySo
    {
        /// <summary>
        /// TenDonViCapCTS
        /// </summary>
        public string TenDonViCapCTS { get; set; }

        /// <summary>
        /// TenDonVi
        /// </summary>
        public string TenDonVi { get; set; }

        /// <summary>
        /// MaSoSerial
        /// </summary>
        public string Serial { get; set; }
    }
}
