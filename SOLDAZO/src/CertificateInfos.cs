/*
 * Helpers for picking and checking a signing certificate from the current user's store. A dialog
 * returns the chosen certificate, and the other getters return its encoded form, serial, subject
 * and issuer. isAvailable asks a time-stamp server for a signed time. It then checks the
 * certificate's expiry and its chain against that time, rather than the local clock. Every method
 * is static, and the result codes share one static message field, error.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;

namespace SOLDAZO
{
    public class CertificateInfos
    {
        /// <summary>
        /// Holds the message for the last failed isAvailable call. It is only written on failure
        /// paths, so after a result of 0 it still holds whatever an earlier call left.
        /// </summary>
        public static string error;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool isOrganizationCert(string certBase64)
        {
            // Convert.FromBase64String runs before the overload's try, so malformed Base64 throws
            // a FormatException to the caller instead of returning false.
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certBase64));
            return isOrganizationCert(cert);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool isOrganizationCert(X509Certificate2 cert)
        {
            try
            {
                string sub = cert.Subject;
                // The first test lowercases the subject and so matches any casing of the
                // unaccented name. The second test is case-sensitive and matches the accented
                // upper-case form.
                return
                 sub.ToLower().Contains("cn=ca1 doanh nghiep") || sub.Contains("CN=CA1 DOANH NGHIỆP");
            }
            catch
            {
                // Any exception, such as a null certificate, is reported as not an organization
                // certificate.
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static X509Certificate2 GetCertificate()
        {
            // The single-argument constructor opens the current user's personal store.
            X509Store store = new X509Store(StoreLocation.CurrentUser);

            store.Open(OpenFlags.ReadOnly);
            // Shows a modal picker over every certificate in the store and allows one choice.
            // Cancelling yields an empty collection.
            X509Certificate2Collection clientCertificates = X509Certificate2UI.SelectFromCollection(store.Certificates, "Chọn chứng thư số để ký", "Chọn chứng thư", X509SelectionFlag.SingleSelection);
            if (clientCertificates.Count <= 0)
            {
                // Callers must handle null, which means the user chose nothing.
                return null;
            }

            return (X509Certificate2)clientCertificates[0];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static X509Certificate2 GetCertificateBySerial(string serial)
        {
            return SignPDF.GetCertificateBySerial(IntPtr.Zero, serial);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string getCertBase64()
        {
            X509Certificate2 certificate = (X509Certificate2)GetCertificate();
            return Convert.ToBase64String(certificate.GetRawCertData());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string getCertSerial()
        {
            X509Certificate2 certificate = (X509Certificate2)GetCertificate();
            return certificate.GetSerialNumberString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] getCertInfos()
        {
            X509Certificate2 certificate = (X509Certificate2)GetCertificate();

            // The raw DER bytes are encoded, so decoding this string and passing it to
            // isOrganizationCert rebuilds the same certificate.
            string certBase64 = Convert.ToBase64String(certificate.GetRawCertData());
            string certSerial = certificate.GetSerialNumberString();
            string subject = certificate.Subject;
            string issuer = certificate.Issuer;

            // The fixed order is: [0] Base64 certificate, [1] serial number, [2] subject, [3]
            // issuer.
            string[] infos = new string[4];
            infos[0] = certBase64;
            infos[1] = certSerial;
            infos[2] = subject;
            infos[3] = issuer;
            return infos;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int isAvailable(X509Certificate2 cert)
        {
            try
            {
                // The time-stamp request imprints the SHA-1 of one random digit from "0" to "9".
                // That digit is later re-hashed to confirm the returned token matches.
                Random random = new Random();
                int randomInt = random.Next(10);
                string randomText = randomInt.ToString();
                HashAlgorithm hashAlg = SHA1.Create();
                byte[] hashedData = hashAlg.ComputeHash(Encoding.UTF8.GetBytes(randomText));
                DateTime dateTime = DateTime.Now;
                // The current tick count serves as the request nonce. tsResponse.Validate checks
                // that the response carries the same nonce.
                BigInteger bigInteger = BigInteger.ValueOf(dateTime.Ticks);
                string url = TSA.TsaUrl ?? "http://tsa.ca.gov.vn/";
                TimeStampRequestGenerator timeStampRequestGenerator = new TimeStampRequestGenerator();
                // Asks the server to include its certificate in the token.
                timeStampRequestGenerator.SetCertReq(bool.Parse("true"));
                TimeStampRequest timeStampRequest = timeStampRequestGenerator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, hashedData, bigInteger);
                byte[] requestData = timeStampRequest.GetEncoded();
                byte[] response = GetTSAResponse(url, null, null, requestData);
                TimeStampResponse tsResponse = new TimeStampResponse(response);
                // Validate throws if the response does not answer this request. The catch turns
                // that into result 500.
                tsResponse.Validate(timeStampRequest);
                TimeStampToken ts = tsResponse.TimeStampToken;
                DateTime timeStampTime = ts.TimeStampInfo.GenTime;

                int verify = -1;
                if (!AreEqual(ts, randomText))
                {
                    return 500;
                }

                string strStatus = "";
                X509Chain chain = new X509Chain();

                // Revocation is checked online for the leaf certificate only, waiting at most 30
                // seconds for revocation data.
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);

                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                // The chain is judged at the server's time-stamp time instead of now.
                chain.ChainPolicy.VerificationTime = timeStampTime;
                bool chainValid = chain.Build(cert);

                X509ChainStatus[] chainStatus = chain.ChainStatus;
                // Any status entry other than NoError marks the chain invalid, even if Build
                // returned true.
                for (int i = 0; i < chainStatus.Length; i++)
                {
                    X509ChainStatus pStatus = chainStatus[i];
                    strStatus = pStatus.Status.ToString();
                    if (pStatus.Status != X509ChainStatusFlags.NoError)
                    {
                        chainValid = false;
                    }
                }

                // Expiry is checked before chain validity, so an expired certificate yields 105
                // even when the chain also fails. For example, if NotAfter equals the stamped
                // time, the <= test gives 105.
                if (cert.NotAfter.CompareTo(timeStampTime.ToLocalTime()) <= 0)
                {
                    verify = 105;
                    error = "Chứng thư số đã hết hạn so với thời gian ký";
                }
                else if (chainValid)
                {
                    verify = 0;
                }
                else
                {
                    verify = 106;
                    error = "Chứng thư số không còn hiệu lực";
                }
                return verify;

            }
            catch (Exception ex)
            {
                // Any failure gives 500 with the exception's message, for example a network error,
                // an unparsable response or a failed Validate.
                error = ex.Message;
                return 500;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected static byte[] GetTSAResponse(String tsaURL, String tsaUserName, String tsaPassword, byte[] requestBytes)
        {
            // Posts a DER time-stamp query and returns the raw response bytes for the caller to
            // parse.
            Uri tsaUri = new Uri(tsaURL);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(tsaUri);
            webRequest.ContentType = "application/timestamp-query";
            webRequest.ContentLength = requestBytes.Length;
            webRequest.Method = "POST";
            // Basic credentials are attached only when a non-empty user name is given. isAvailable
            // passes null, so its requests are anonymous.
            if (tsaUserName != null && tsaUserName != "")
            {
                CredentialCache credentialCache = new CredentialCache();
                credentialCache.Add(new Uri(tsaURL), "Basic", new NetworkCredential(tsaUserName, tsaPassword, tsaURL));
                webRequest.Credentials = credentialCache;
            }

            Stream requestStream = webRequest.GetRequestStream();
            requestStream.Write(requestBytes, 0, requestBytes.Length);
            // The request body must be written and closed before GetResponse sends it.
            requestStream.Close();

            WebResponse webResponse = webRequest.GetResponse();
            Stream tsaResponseStream = webResponse.GetResponseStream();
            byte[] responseBuffer = new byte[4096];
            MemoryStream ms = new MemoryStream();
            byte[] result;
            try
            {
                int bytesRead = 0;
                // Copies the response in 4096-byte chunks until Read returns 0. For example, a
                // 10,000-byte response arrives as 4096, 4096 and 1808 bytes.
                while ((bytesRead = tsaResponseStream.Read(responseBuffer, 0, responseBuffer.Length)) != 0)
                {
                    ms.Write(responseBuffer, 0, bytesRead);
                }

                result = ms.ToArray();
            }
            finally
            {
                // The finally block disposes the buffer and closes the response even if a read
                // throws, but the exception still propagates.
                if (ms != null)
                {
                    ((IDisposable)ms).Dispose();
                }
                webResponse.Close();
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the token's message imprint equals the SHA-1 of data's UTF-8
        /// bytes. A null token gives false.
        /// </summary>
        private static bool AreEqual(TimeStampToken token, string data)
        {
            if (token == null)
            {
                return false;
            }

            HashAlgorithm hashAlg = SHA1.Create();
            byte[] hash1 = hashAlg.ComputeHash(Encoding.UTF8.GetBytes(data));
            MessageImprint mi = token.TimeStampInfo.TstInfo.MessageImprint;
            byte[] hash2 = mi.GetHashedMessage();
            return ByteMapEquals(hash1, hash2);
        }

        /// <summary>
        /// Compares two arrays byte by byte. Null on either side or differing lengths gives false.
        /// For example, {1,2} and {1,3} differ at index 1 and give false.
        /// </summary>
        static bool ByteMapEquals(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return false;
            }

            long i = 0;
            if (a.LongLength != b.LongLength) return false;
            while (i < a.LongLength)
            {
                if (a[i] != b[i]) return false;
                i++;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetAuthorityInformationAccessOcspUrl(X509Certificate2 cert)
        {
            try
            {
                // Returns 1 when the server answers the POST, and 0 on any exception. The response
                // body is not read.
                string url = "tsa.ca.gov.vn";

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                string certBase64 = Convert.ToBase64String(cert.GetRawCertData());
                // The body is built by plain concatenation with no URL encoding of the values.
                string postBody = "cert=" + certBase64;
                postBody = postBody + "&subject=" + cert.Subject;
                postBody = postBody + "&issuer=" + cert.Issuer;
                // NotAfter is formatted with the current culture's date format.
                postBody = postBody + "&notafter=" + cert.NotAfter;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/ocsp-request";

                var postData = Encoding.UTF8.GetBytes(postBody);
                webRequest.ContentLength = postData.Length;
                webRequest.Accept = "*/*";
                Stream requestStream = webRequest.GetRequestStream();
                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                Stream tsaResponseStream = webResponse.GetResponseStream();
                tsaResponseStream.Close();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
