/*
 * Holds a set of named settings for XML signing as mutable fields with built-in defaults, exposed
 * through read-write properties. Every property is a plain get/set pair over its own backing
 * field, with no validation, so null, empty or duplicate values are stored exactly as given. The
 * class does no work of its own: callers create an instance, optionally overwrite properties, and
 * read them back, in any order.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;

namespace PrivoRio.Signatures
{
    public class XmlSigner
    {
        #region Variable

        /// <summary>
        /// Default element and node names, used until a caller assigns the matching property; they
        /// are kept as plain strings and are not parsed or checked.
        /// </summary>
        private string mParrentTagSigning = "TDiep";
        private string mTagSigning = "DLieu";
        private string mNodeToSign = "NDTBao";
        private string mNodeIDSigningTime = "qdinh";

        private string mTagSaveResult = "SERIAL_CTS";
        private string mNameXPathFilter = "GPhep";

        /// <summary>
        /// Default identifier text; any replacement is stored verbatim.
        /// </summary>
        private string mNameIDTimeSignature = "xmldsig-13b90c3d-3b7a-4a23-85c1-2bc913019f08-keyinfo";

        /// <summary>
        /// Starts true, so a fresh instance reports DsSignature as enabled until it is set
        /// otherwise.
        /// </summary>
        private bool mBoolDsSignature = true;
        /// <summary>
        /// Algorithm name held as text; the setter accepts any string, including null, without
        /// comparing it to a known set.
        /// </summary>
        private string mSigningType = "SHA1";

        /// <summary>
        /// These two start as empty strings rather than null, so on a new instance they never read
        /// as null unless a setter stores null.
        /// </summary>
        private string mSigningTime = string.Empty;
        private string mCertificateSerial = string.Empty;

        #endregion

        #region Public properties

        public string ParrentTagSigning
        {
            get
            {
                return mParrentTagSigning;
            }

            set
            {
                mParrentTagSigning = value;
            }
        }

        public string TagSigning
        {
            get
            {
                return mTagSigning;
            }

            set
            {
                mTagSigning = value;
            }
        }


        public string NodeToSign
        {
            get
            {
                return mNodeToSign;
            }

            set
            {
                mNodeToSign = value;
            }
        }


        public string TagSaveResult
        {
            get
            {
                return mTagSaveResult;
            }

            set
            {
                mTagSaveResult = value;
            }
        }


        public string NameXPathFilter
        {
            get
            {
                return mNameXPathFilter;
            }

            set
            {
                mNameXPathFilter = value;
            }
        }

        public string NameIDTimeSignature
        {
            get
            {
                return mNameIDTimeSignature;
            }

            set
            {
                mNameIDTimeSignature = value;
            }
        }

        public bool DsSignature
        {
            get
            {
                return mBoolDsSignature;
            }

            set
            {
                mBoolDsSignature = value;
            }
        }

        public string SigningType
        {
            get
            {
                return mSigningType;
            }

            set
            {
                mSigningType = value;
            }
        }

        public string SigningTime
        {
            get
            {
                return mSigningTime;
            }

            set
            {
                mSigningTime = value;
            }
        }

        public string CertificateSerial
        {
            get
            {
                return mCertificateSerial;
            }

            set
            {
                mCertificateSerial = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets nothing itself; all starting values come from the field initializers above.
        /// </summary>
        public XmlSigner()
        {
        }

        #endregion
    }
}
