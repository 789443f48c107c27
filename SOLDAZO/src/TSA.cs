/*
 * Asks a time-stamp authority over HTTP for its current time. checkTSA and checkTSA2 follow the
 * same path. Each hashes a random one-digit string with SHA-1 and builds an RFC 3161 request that
 * carries a nonce taken from local clock ticks and asks for the signing certificate.
 * GetTSAResponse posts that request, and the response is parsed and validated against it. Then
 * verifyTimestampImprint and CompareByteArray check that the returned message imprint equals the
 * hash of the same digit. The only shared state is the static TsaUrl, and any exception turns into
 * the method's failure value.
 */
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Text;


namespace SOLDAZO
{
    public class TSA
    {
        /// <summary>Địa chỉ máy chủ TSA lấy từ cấu hình (appSettings "TsaUrl"); rỗng thì dùng địa chỉ mặc định.</summary>
        public static string TsaUrl = System.Configuration.ConfigurationManager.AppSettings["TsaUrl"];

        /// <summary>
        /// Returns the authority's generation time as a string formatted with the current culture,
        /// or null on mismatch or on any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string checkTSA()
        {
            string randomValue;
            HashAlgorithm tsaDigest;
            byte[] hashBytes;
            string ost;
            Org.BouncyCastle.Tsp.TimeStampRequestGenerator tsaReqGenerator;
            BigInteger nonceValue;
            TimeStampRequest timeStampRequest;
            byte[] requestBytes, tsaResponseBytes;
            TimeStampResponse tsAiticamResponse;
            DateTime timeStampStringDT;
            PkiFailureInfo failure;
            TimeStampToken tsAiticamToken;
            string dd;
            DateTime rgasts;
            try
            {
                Random r = new Random();
                // Next(10) yields 0 to 9, so randomValue is one digit such as "7".
                // verifyTimestampImprint rehashes this exact string, so the encoding and digest
                // here must match the ones used there.
                int i = r.Next(10);
                randomValue = i.ToString();
                tsaDigest = SHA1.Create();
                hashBytes = tsaDigest.ComputeHash(Encoding.UTF8.GetBytes(randomValue));
                ost = TsaUrl ?? "http://tsa.norvovan-ca.vn:2020/TSS/HttpTspServer";
                tsaReqGenerator = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
                // Asks the authority to embed its signing certificate in the returned token.
                tsaReqGenerator.SetCertReq(true);
                rgasts = DateTime.Now;
                long ticks = rgasts.Ticks;
                // Ticks of local time, e.g. roughly 6.3e17, fit in a long, so ValueOf takes them
                // without loss. The nonce lets the response be tied to this request.
                nonceValue = BigInteger.ValueOf(ticks);
                // The SHA-1 OID must match the digest that produced hashBytes, or the authority
                // and the later imprint check will disagree.
                timeStampRequest = tsaReqGenerator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, hashBytes, nonceValue);
                requestBytes = timeStampRequest.GetEncoded();
                tsaResponseBytes = GetTSAResponse(ost, null, null, requestBytes);
                tsAiticamResponse = new TimeStampResponse(tsaResponseBytes);
                // Throws when the response does not match the request or reports failure. The
                // catch below then returns null.
                tsAiticamResponse.Validate(timeStampRequest);
                timeStampStringDT = tsAiticamResponse.TimeStampToken.TimeStampInfo.GenTime;
                failure = tsAiticamResponse.GetFailInfo();
                if (failure != null)
                {
                    int value = failure.IntValue;
                }
                tsAiticamToken = tsAiticamResponse == null ? null : tsAiticamResponse.TimeStampToken;
                // Passes the original digit string, not its hash, because verifyTimestampImprint
                // hashes it again itself.
                if (tsAiticamToken != null && verifyTimestampImprint(tsAiticamToken, randomValue))
                {
                    dd = timeStampStringDT.ToString();
                }    
                    
                else
                {
                    dd = null;
                }
            }
            catch (Exception ex)
            {
                // Network errors, unparsable bytes and validation exceptions all end here.
                dd = null;
            }
            return dd;
           
        }
        /// <summary>
        /// Same request flow as checkTSA, but the time is returned as a DateTime. Every failure
        /// path yields default(DateTime), equal to DateTime.MinValue, so callers must treat that
        /// value as no time obtained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
       public static DateTime checkTSA2()
        {
            string randomValue;
            HashAlgorithm tsaDigest;
            byte[] hashBytes;
            string ost;
            TimeStampRequestGenerator tsaReqGenerator;
            BigInteger nonceValue;
            TimeStampRequest timeStampRequest;
            byte[] requestBytes, tsaResponseBytes;
            TimeStampResponse tsAiticamResponse;
            DateTime timeStampStringDT;
            PkiFailureInfo failure;
            TimeStampToken tsAiticamToken;
            DateTime rgasts,dd,rrr=default, rrS=default;
            try
            {
                Random r = new Random();
                int i = r.Next(10);
                randomValue = i.ToString();
                tsaDigest = SHA1.Create();
                hashBytes = tsaDigest.ComputeHash(Encoding.UTF8.GetBytes(randomValue));
                ost = TsaUrl ?? "http://tsa.norvovan-ca.vn:2020/TSS/HttpTspServer";
                tsaReqGenerator = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
                tsaReqGenerator.SetCertReq(true);
                rgasts = DateTime.Now;
                long ticks = rgasts.Ticks;
                nonceValue = BigInteger.ValueOf(ticks);
                timeStampRequest = tsaReqGenerator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, hashBytes, nonceValue);
                requestBytes = timeStampRequest.GetEncoded();
                tsaResponseBytes = GetTSAResponse(ost, null, null, requestBytes);

                tsAiticamResponse = new TimeStampResponse(tsaResponseBytes);
                tsAiticamResponse.Validate(timeStampRequest);
                timeStampStringDT = tsAiticamResponse.TimeStampToken.TimeStampInfo.GenTime;

                failure = tsAiticamResponse.GetFailInfo();
                if (failure != null)
                {
                    int value = failure.IntValue;
                }

                tsAiticamToken = tsAiticamResponse.TimeStampToken;
                // No null test is needed here because verifyTimestampImprint returns false for a
                // null token.
                if (verifyTimestampImprint(tsAiticamToken, randomValue))
                {
                    dd = timeStampStringDT;
                }
                else
                {
                    dd = rrr;
                }
            }
            catch (Exception ex)
            {
                dd = rrS;
            }
            return dd;
        }
        /// <summary>
        /// Posts DER-encoded request bytes and returns the whole response body. Both callers pass
        /// null credentials, so the Basic-auth branch only runs when a non-empty user name is
        /// supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  static byte[] GetTSAResponse(string tsaURL, string tsaUserName, string tsaPassword, byte[] requestBytes)
        {

            Uri uri = new Uri(tsaURL);
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            httpWebRequest.ContentType = "application/timestamp-query";
            // ContentLength is set before GetRequestStream and must equal the bytes written below.
            httpWebRequest.ContentLength = (long)requestBytes.Length;
            httpWebRequest.Method = "POST";
            if (tsaUserName != null && tsaUserName != "")
            {
                CredentialCache credentialCache = new CredentialCache();
                credentialCache.Add(new Uri(tsaURL), "Basic", new NetworkCredential(tsaUserName, tsaPassword, tsaURL));
                httpWebRequest.Credentials = credentialCache;
            }
            using (Stream stream = httpWebRequest.GetRequestStream())
            {
                stream.Write(requestBytes, 0, requestBytes.Length);
                stream.Close();
            }
            // Reads in 4096-byte chunks until Read returns 0. A 5000-byte body, for example, may
            // arrive as 4096 and then 904 bytes, and both are appended to memoryStream. A
            // non-success HTTP status makes GetResponse throw, which propagates to the caller.
            byte[] buffer = new byte[4096];
            byte[] result;
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            using (Stream stream2 = httpWebResponse.GetResponseStream())
            using (MemoryStream memoryStream = new MemoryStream())
            {
                int num;
                while ((num = stream2.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, num);
                }
                result = memoryStream.ToArray();
                httpWebResponse.Close();
            }
            return result;
        }//GetTSAResponse

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool verifyTimestampImprint(TimeStampToken tsToken, string randomValue)
        {
            if (tsToken == null)
                return false;

            HashAlgorithm tsaDigest;
            byte[] toBeHashed;
            MessageImprint imprint;
            byte[] hashedMessage;
            bool retCheckBytes;

            //check messsage is not tampered
            tsaDigest = SHA1.Create();

            toBeHashed = tsaDigest.ComputeHash(Encoding.UTF8.GetBytes(randomValue));
            imprint = tsToken.TimeStampInfo.TstInfo.MessageImprint;
            hashedMessage = imprint.GetHashedMessage();
            retCheckBytes = CompareByteArray(toBeHashed, hashedMessage);
            if (retCheckBytes == false)
                return false;

            return true;
        }//verifyTimestampImprint


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CompareByteArray(byte[] source, byte[] target)
        {
            if (source == null || target == null)
                return false;
            if (source.LongLength != target.LongLength)
                return false;

            for (long lints = 0; lints < source.LongLength; lints++)
            {
                if (source[lints] != target[lints])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
