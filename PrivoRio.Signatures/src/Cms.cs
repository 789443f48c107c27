/*
 * Builds CMS/PKCS#7 signatures over the bytes held in the data property, using a certificate from
 * CertificateHandle or one passed in. Sign() throws on missing input, while the int-returning
 * overloads report a status code and fill an out buffer. Most of those overloads funnel into
 * Sign(out, X509Certificate2), but SignHash returns a bare RSA signature instead. data must be set
 * before any call.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using PrivoRio.Common;
using System.Security.Cryptography.Pkcs;

namespace PrivoRio.Signatures
{
    public class Cms : Data
    {
        /// <summary>
        /// Bytes every signing method reads; null until data is assigned.
        /// </summary>
        byte[] content;

        public byte[] data
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Embeds data in the CMS (detached is false) and names the signer by issuer and serial
        /// number; the certificate is loaded before data is checked.
        /// </summary>
        public override byte[] Sign()
        {
            X509Certificate2 cert = new CertificateHandle().LoadCertificateFromWindowsStore();
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (cert == null)
            {
                throw new ArgumentNullException("certificate");
            }
            ContentInfo contentInfo = new ContentInfo(data);
            SignedCms signedData = new SignedCms(contentInfo, false);
            CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, cert);

            signedData.ComputeSignature(signer);
            return signedData.Encode();
        }

        /// <summary>
        /// Same as the certificate overload, using the certificate returned by CertificateHandle's
        /// store loader.
        /// </summary>
        public int Sign(out byte[] output)
        {
            X509Certificate2 certificate = new CertificateHandle().LoadCertificateFromWindowsStore();
            return Sign(out output, certificate);
        }

        public int Sign(out byte[] output, String serial)
        {
            X509Certificate2 certificate = new CertificateHandle().GetCertificate(serial);
            return Sign(out output, certificate);
        }

        /// <summary>
        /// Treats data as an already computed SHA-256 digest; a key that is not an
        /// RSACryptoServiceProvider, or a digest of the wrong length, throws inside the try and
        /// yields 3.
        /// </summary>
        public int SignHash(out byte[] output, X509Certificate2 cert)
        {
            output = null;

            if (data == null)
                return 1;

            if (data.Length == 0)
                return 1;

            if (cert == null)
                return 2;

            if (cert.PrivateKey == null)
                return 4;

            try
            {
                byte[] signature = ((RSACryptoServiceProvider)cert.PrivateKey).SignHash(data, CryptoConfig.MapNameToOID("SHA256"));

                output = signature;

                return 0;
            }
            catch (Exception e)
            {
                Utils.LOG(ServiceConstants.LogTitle, e.Message);
            }

            return 3;
        }

        /// <summary>
        /// Returns 0 with output set to the encoded SignedCms, otherwise output stays null: 1 for
        /// null or empty data, 2 for no certificate, 4 for no private key, 3 when signing throws.
        /// </summary>
        public int Sign(out byte[] output, X509Certificate2 certificate)
        {
            output = null;

            if (data == null)
            {
                return 1;
            }

            if (data.Length == 0)
            {
                return 1;
            }

            if (certificate == null)
            {
                Utils.LOG(ServiceConstants.LogTitle, ServiceConstants.InputDataError);
                return 2;
            }

            if (certificate.PrivateKey == null)
            {
                Utils.LOG(ServiceConstants.LogTitle, "Certificate private key not found");
                return 4;
            }

            SignedCms singed;
            int ret;

            try
            {
                singed = new SignedCms(new ContentInfo(data), false);
                CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate);

                // silent is false, so the key provider may prompt the user, for example for a
                // smart card PIN.
                singed.ComputeSignature(signer, false);
                output = singed.Encode();

                ret = 0;
            }
            catch (Exception e)
            {
                Utils.LOG(ServiceConstants.LogTitle, e.Message);
                return 3;
            }
            return ret;
        }

        /// <summary>
        /// Verification is not offered here; this always throws.
        /// </summary>
        public override int Verify()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks the signature against c and also validates c's chain, since verifySignatureOnly
        /// is false; a malformed blob throws from Decode, outside the try.
        /// </summary>
        private Boolean VerifyCertificate(byte[] sign, X509Certificate2 c)
        {
            SignedCms signed;
            if (sign == null)
            {
                throw new ArgumentNullException("sign");
            }
            else if (c == null)
            {
                throw new ArgumentNullException("certificate");
            }
            else
            {
                signed = new SignedCms();
            }

            signed.Decode(sign);
            try
            {
                signed.CheckSignature(new X509Certificate2Collection(c), false);
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
           
        }
    }
}
