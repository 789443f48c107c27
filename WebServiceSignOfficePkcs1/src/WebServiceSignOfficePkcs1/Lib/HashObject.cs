/*
 * Holds one hash-signing record: a random ID, a base64 digest, its base64 signature, the signer's
 * base64 certificate, a creation time and a file path. SetHash and GetHash fill these shared
 * fields and then call the virtual HashFile and GetFileHash, which return null here, so the work
 * comes from a derived type that overrides them. The protected checks throw when required fields
 * are empty. The two-argument CheckHashSign verifies the stored signature against a digest using
 * the certificate's RSA public key.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using WebServiceSignOfficePkcs1.Lib;

namespace WebServiceSignOfficePkcs1.Lib
{
    #region Class HashObject
    [Serializable]
    public class HashObject
    {
        private string _StrRandomID;
        private string _StrHashValue;
        private string _StrHashSignValue;
        private string _StrCertBase64;
        private DateTime _DTDateTimeCreate;
        private string _StrPathFileName;

        #region Constructor
        public HashObject()
        {
            // Guid text without hyphens gives a 32-character hex ID.
            this.RandomID = System.Guid.NewGuid().ToString().Replace("-", "");
            // Local time, not UTC.
            this.DateTimeCreate = DateTime.Now;
        }
        #endregion

        #region Property
        public string RandomID
        {
            get { return _StrRandomID; }
            set { _StrRandomID = value; }
        }
        public string HashValue
        {
            get { return _StrHashValue; }
            set { _StrHashValue = value; }
        }
        public string HashSignValue
        {
            get { return _StrHashSignValue; }
            set { _StrHashSignValue = value; }
        }
        public string CertBase64
        {
            get { return _StrCertBase64; }
            set { _StrCertBase64 = value; }
        }
        public DateTime DateTimeCreate
        {
            get { return _DTDateTimeCreate; }
            set { _DTDateTimeCreate = value; }
        }
        public string PathFileName
        {
            get { return _StrPathFileName; }
            set { _StrPathFileName = value; }
        }

        #endregion

        /// <summary>
        /// Each failed test overwrites mesErr, so when several fields are empty the message for a
        /// missing CertBase64 wins and only one exception is thrown. When nothing is missing it
        /// returns false.
        /// </summary>
        private bool CheckPrint()
        {
            string mesErr = "";
            if (String.IsNullOrEmpty(RandomID))
                mesErr = "Chữ ký số không hợp lệ.";

            if (String.IsNullOrEmpty(HashValue))
                mesErr = "Chữ ký số không hợp lệ.";

            if (String.IsNullOrEmpty(CertBase64))
                mesErr = "Chưa tạo chữ ký số.";

            if (!String.IsNullOrEmpty(mesErr))
                throw new Exception(mesErr);

            return false;
        }

        /// <summary>
        /// Runs the field checks first, so an empty ID, hash or certificate throws before the
        /// signature is looked at.
        /// </summary>
        protected bool CheckHashSign()
        {
            CheckPrint();

            string str = "";

            if (String.IsNullOrEmpty(HashSignValue))
            {
                str = "Chưa tạo chữ ký số.";
            }

            if (!String.IsNullOrEmpty(str))
                throw new Exception(str);

            return false;
        }

        /// <param name="hashName">The digest that made <paramref name="hashCheck"/>.</param>
        protected bool CheckHashSign(string hashCheck, string hashName = "SHA1")
        {
            try
            {
                // CertBase64 must be base64 of encoded certificate bytes; invalid base64 throws
                // FormatException.
                var x509Certificate2 = new X509Certificate2(Convert.FromBase64String(CertBase64));

                var publicKey = x509Certificate2.PublicKey;

                // The cast needs the key exposed as RSACryptoServiceProvider; any other key type
                // throws InvalidCastException.
                var key = (System.Security.Cryptography.RSACryptoServiceProvider)publicKey.Key;

                byte[] signature = Convert.FromBase64String(HashSignValue);

                var sha1Hashdata = Convert.FromBase64String(hashCheck);

                // VerifyHash checks a signature over an already computed digest, so hashCheck must
                // be the base64 digest itself. hashName maps to the OID of the algorithm that
                // produced it, SHA1 by default.
                var ret = key.VerifyHash(sha1Hashdata, System.Security.Cryptography.CryptoConfig.MapNameToOID(hashName), signature);
                if (!ret)
                {
                    throw new Exception("Dữ liệu không hợp lệ");
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Virtual method
        public virtual HashObject HashFile(string certBase64, string pathFile)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Stores the certificate and path before calling HashFile, so an override can read them
        /// from this instance.
        /// </summary>
        public HashObject SetHash(string certBase64, string pathFile)
        {
            this.CertBase64 = certBase64;
            this.PathFileName = pathFile;

            return HashFile(certBase64, pathFile);
        }

        #region Virtual method
        public virtual string GetFileHash(HashObject hashObject,string path)
        {
            return null;
        }
        #endregion

        public string GetHash(HashObject hashObject,string path)
        {
            // Copies every field but PathFileName from hashObject, so GetFileHash runs with this
            // instance mirroring it.
            this.HashValue = hashObject.HashValue;
            this.CertBase64 = hashObject.CertBase64;
            this.DateTimeCreate = hashObject.DateTimeCreate;
            this.RandomID = hashObject.RandomID;
            this.HashSignValue = hashObject.HashSignValue;
            return GetFileHash(hashObject, path);
        }
    }
    #endregion
}
