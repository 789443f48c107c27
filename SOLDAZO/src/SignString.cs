/*
 * Signs a string's UTF-8 bytes with the certificate's RSA private key over a SHA-1 hash, returning
 * the Base64 signature and the Base64 raw certificate.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
namespace SOLDAZO
{
    public class SignString
    {
        public static string[] signStr(string text, X509Certificate2 certificate2)
        {
            // A key of another type fails this cast, and a missing private key fails at SignHash.
            RSACryptoServiceProvider privateKey = (RSACryptoServiceProvider)certificate2.PrivateKey;
            SHA1Managed sha1 = new SHA1Managed();
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] data = encoding.GetBytes(text);
            byte[] hash = sha1.ComputeHash(data);
            byte[] signature = privateKey.SignHash(hash, CryptoConfig.MapNameToOID("SHA1"));
            string signatureBase64 = Convert.ToBase64String(signature);
            string certificateBase64 = Convert.ToBase64String(certificate2.GetRawCertData());
            // Index 0 holds the signature, index 1 the certificate.
            string[] result = new string[2];
            result[0] = signatureBase64;
            result[1] = certificateBase64;
            return result;
        }
    }
}
