/*
 * Checks a certificate's revocation status over OCSP and maps the responder's answer to
 * OcspCertStatus. Each public OcspVerifyCert overload first normalizes its inputs. Certificates
 * arrive as X509Certificate2 objects or Base64 DER strings. The OCSP URL and issuer are either
 * passed in or read from the certificate's authority information access entries. Both certificates
 * are then re-parsed into BouncyCastle form, a SHA-1 based request is built by GenerateOcspRequest
 * and sent by PostData, and the reply bytes go to ProcessOcspResponse. That method checks the
 * responder's signature, the update times and the certificate ID before returning a status. Shared
 * state is limited to the read buffer size set statically and the time tolerance set per instance,
 * which is why ProcessOcspResponse creates an instance for its freshness checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Utilities.Date;
using Org.BouncyCastle.Utilities;
using System.Runtime.CompilerServices;
using SOLDAZO;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace PrivoRio.Signatures
{
	public class OcspClient
	{
        #region Member Variables

        /// <summary>
        /// Tolerance in milliseconds used by ValidateThisUpdate. The constructor sets it to
        /// 36,000,000, which is ten hours.
        /// </summary>
        private readonly long _checkDuration;

        /// <summary>
        /// Chunk size in bytes for ToByteArray, set to 32768 by the static constructor before any
        /// static member runs.
        /// </summary>
        private static readonly long _maxBufferSize;

        #endregion

        #region Public Methods

        #region OcspVerifyCert

        //Tra ket qua kiem tra OCSP dua vao cert, issuer cert, OCSP URL
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(X509Certificate2 Cert, X509Certificate2 IssuerCert, string OcspUrl)
        {
            if (Cert == null)
                throw new ArgumentNullException("Certificate");
            if (IssuerCert == null)
                throw new ArgumentNullException("IssuerCertificate");
            // Only an empty string is rejected here, and it is reported as ArgumentNullException;
            // any other value goes on to PostData.
            if ("" == OcspUrl)
                throw new ArgumentNullException("OcspUrl");

            
                // Both certificates are re-read from their raw DER bytes because the BouncyCastle
                // OCSP classes work on their own X509Certificate type, not X509Certificate2.
                X509CertificateParser certParser = new X509CertificateParser();
                X509Certificate eeCert =
                    (X509Certificate)
                    certParser.ReadCertificate(Cert.GetRawCertData());
                X509Certificate issuerCert =
                    (X509Certificate)
                    certParser.ReadCertificate(IssuerCert.
                                               GetRawCertData());
            
                // The request names the certificate by hashes of the issuer's name and key plus
                // the end-entity serial number, so IssuerCert must be the CA that actually signed
                // Cert.
                OcspReq request = GenerateOcspRequest(issuerCert,
                eeCert.SerialNumber);

                // The body is the DER-encoded request, and the raw response bytes come back
                // unparsed.
                byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                              "application/ocsp-request",
                              "application/ocsp-response");
                // Responder errors and failed checks surface as exceptions rather than as a
                // returned status.
                return ProcessOcspResponse(eeCert, issuerCert, binaryResp);
            
           
        }


        /// <summary>
        /// Same flow as the X509Certificate2 overload with a URL, but each certificate is given as
        /// Base64 DER text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(string CertBase64, string IssuerCertBase64, string OcspUrl)
        {
            if (CertBase64 == "")
                throw new ArgumentNullException("CertificateBase64");
            if (IssuerCertBase64 == "")
                throw new ArgumentNullException("IssuerCertificateBase64");
            if ("" == OcspUrl)
                throw new ArgumentNullException("OcspUrl");

            
            // Convert.FromBase64String throws FormatException on malformed text before any network
            // call is made.
            X509Certificate2 Cert = new X509Certificate2(Convert.FromBase64String(CertBase64));

            X509Certificate2 IssuerCert = new X509Certificate2(Convert.FromBase64String(IssuerCertBase64));

            X509CertificateParser certParser = new X509CertificateParser();
            X509Certificate eeCert =
                (X509Certificate)
                certParser.ReadCertificate(Cert.GetRawCertData());
            X509Certificate issuerCert =
                (X509Certificate)
                certParser.ReadCertificate(IssuerCert.
                                           GetRawCertData());

            OcspReq request = GenerateOcspRequest(issuerCert,
                                                  eeCert.SerialNumber);

            byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                                         "application/ocsp-request",
                                         "application/ocsp-response");
            return ProcessOcspResponse(eeCert, issuerCert, binaryResp);
        }


        //Tra ket qua kiem tra OCSP dua vao cert, issuer cert, lay ben trong certificate ra OCSP URL
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(X509Certificate2 Cert, X509Certificate2 IssuerCert)
        {
                if (Cert == null)
                    throw new ArgumentNullException("Certificate");
                if (IssuerCert == null)
                    throw new ArgumentNullException("IssuerCertificate");
                // OCSP responder URLs come from the certificate's authority information access
                // extension via CertExtention. Only the first entry is used, and later entries are
                // never tried.
                List<string> OcspUrls=CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
                if (OcspUrls.Count == 0)
                    throw new Exception("Cannot get OCSP url from CRT");
                string OcspUrl = OcspUrls[0];

                X509CertificateParser certParser = new X509CertificateParser();
                X509Certificate eeCert =
                    (X509Certificate)
                    certParser.ReadCertificate(Cert.GetRawCertData());
                X509Certificate issuerCert =
                    (X509Certificate)
                    certParser.ReadCertificate(IssuerCert.
                                               GetRawCertData());

                OcspReq request = GenerateOcspRequest(issuerCert,
                    eeCert.SerialNumber);

                byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                              "application/ocsp-request",
                              "application/ocsp-response");
                return ProcessOcspResponse(eeCert, issuerCert, binaryResp);

        
        }

       

        //from cert Base64 --> byte array
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(string CertBase64, string IssuerCertBase64)
        {
            if (CertBase64 == "")
                throw new ArgumentNullException("CertificateBase64");
            if (IssuerCertBase64 == "")
                throw new ArgumentNullException("IssuerCertificateBase64");



            X509Certificate2 Cert = new X509Certificate2(Convert.FromBase64String(CertBase64));

            X509Certificate2 IssuerCert = new X509Certificate2(Convert.FromBase64String(IssuerCertBase64));
            // Same URL lookup as the X509Certificate2 overload, done after decoding so it reads
            // the decoded certificate.
            List<string> OcspUrls=CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
            if (OcspUrls.Count == 0)
                throw new Exception("Cannot get OCSP url from CRT");
            string OcspUrl = OcspUrls[0];

            X509CertificateParser certParser = new X509CertificateParser();



            X509Certificate eeCert =
                (X509Certificate)
                certParser.ReadCertificate(Cert.GetRawCertData());
            X509Certificate issuerCert =
                (X509Certificate)
                certParser.ReadCertificate(IssuerCert.
                                           GetRawCertData());

            OcspReq request = GenerateOcspRequest(issuerCert,
                                                  eeCert.SerialNumber);

            byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                                         "application/ocsp-request",
                                         "application/ocsp-response");
            return ProcessOcspResponse(eeCert, issuerCert, binaryResp);
        }


        //Tra ket qua kiem tra OCSP dua vao cert
        //tu lay issuer cert ben trong cert, tu lay ocsp url ben trong cert
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(X509Certificate2 Cert)
        {
                if (Cert == null)
                    throw new ArgumentNullException("Certificate");
                // With no issuer supplied, both the responder URL and the issuer location must
                // come from the certificate itself.
                List<string> OcspUrls=CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
                if (OcspUrls.Count == 0)
                    throw new Exception("Cannot get OCSP url from CRT");
                string OcspUrl = OcspUrls[0];

                // The issuer certificate location is the first CA issuers URL in the same
                // extension. Its absence is an error, just like a missing OCSP URL.
                List<string> IssuerCertUrls=CertExtention.GetAuthorityInformationAccessIssuerCertUrl(Cert);
                if (IssuerCertUrls.Count == 0)
                    throw new Exception("Cannot get Issuer URL from CRT");
                string IssuerCertUrl = IssuerCertUrls[0];

                X509CertificateParser certParser = new X509CertificateParser();



                X509Certificate eeCert =
                    (X509Certificate)
                    certParser.ReadCertificate(Cert.GetRawCertData());
                // Downloads the issuer certificate synchronously before any OCSP traffic. A
                // network failure surfaces as a WebException from WebClient.
                byte[] issuerCertBin = new WebClient().DownloadData(new Uri(IssuerCertUrl));
                X509Certificate issuerCert =
                    (X509Certificate)
                    certParser.ReadCertificate(issuerCertBin);
                OcspReq request = GenerateOcspRequest(issuerCert,
                    eeCert.SerialNumber);

                byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                              "application/ocsp-request",
                              "application/ocsp-response");
                return ProcessOcspResponse(eeCert, issuerCert, binaryResp);

        
        }



        //Tra ket qua kiem tra OCSP dua vao cert
        //tu lay issuer cert ben trong cert, tu lay ocsp url ben trong cert
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(string CertBase64)
        {
            if (CertBase64 == "")
                throw new ArgumentNullException("CertificateBase64");


            // Decoded first so the extension lookups below read the certificate's own data.
            X509Certificate2 Cert = new X509Certificate2(Convert.FromBase64String(CertBase64));
            
            {
                List<string> OcspUrls=CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
                if (OcspUrls.Count == 0)
                    throw new Exception("Cannot get OCSP url from CRT");
                string OcspUrl = OcspUrls[0];

                List<string> IssuerCertUrls=CertExtention.GetAuthorityInformationAccessIssuerCertUrl(Cert);
                if (IssuerCertUrls.Count == 0)
                    throw new Exception("Cannot get Issuer URL from CRT");
                string IssuerCertUrl = IssuerCertUrls[0];

                X509CertificateParser certParser = new X509CertificateParser();



                X509Certificate eeCert =
                    (X509Certificate)
                    certParser.ReadCertificate(Cert.GetRawCertData());
                // The downloaded bytes are trusted as the issuer only through the response checks
                // later. ValidateCertificateId and VerifyResponseSigner both rely on this
                // certificate.
                byte[] issuerCertBin = new WebClient().DownloadData(new Uri(IssuerCertUrl));
                X509Certificate issuerCert =
                    (X509Certificate)
                    certParser.ReadCertificate(issuerCertBin);
                OcspReq request = GenerateOcspRequest(issuerCert,
                    eeCert.SerialNumber);

                byte[] binaryResp = PostData(OcspUrl, request.GetEncoded(),
                              "application/ocsp-request",
                              "application/ocsp-response");
                return ProcessOcspResponse(eeCert, issuerCert, binaryResp);
            }
        }

        #endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] PostData(string url, byte[] data, string contentType, string accept)
		{
		    // Sends one HTTP POST and returns the full response body.
		    HttpWebRequest req = (HttpWebRequest) WebRequest.Create(url);
		    req.Method = "POST";
		    req.ContentType = contentType;
		    // The body length is declared before GetRequestStream is opened, and exactly that many
		    // bytes are written.
		    req.ContentLength = data.Length;
		    req.Accept = accept;
		    using (Stream stream = req.GetRequestStream())
		    {
		        stream.Write(data, 0, data.Length);
		        stream.Close();
		    }
		    // HttpWebRequest throws WebException for HTTP error statuses, so only a successful
		    // reply reaches ToByteArray.
		    using (HttpWebResponse httpResp = (HttpWebResponse) req.GetResponse())
		    using (Stream respStr = httpResp.GetResponseStream())
		    {
		        byte[] resp = ToByteArray(respStr);
		        respStr.Close();
		        return resp;
		    }
		}

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public static byte[] ToByteArray(Stream stream)
		{
		    // Copies the stream until Read returns 0. For example, a 70,000-byte reply might
		    // arrive as 32768, 32768 and 4464 bytes, and all chunks are appended to the
		    // MemoryStream. Read may also return fewer bytes per call.
		    byte[] buffer = new byte[_maxBufferSize];
		    MemoryStream output = new MemoryStream();
		    int bytesRead;
		    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
		    {
		        output.Write(buffer, 0, bytesRead);
		    }

		    return output.ToArray();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus ProcessOcspResponse(X509Certificate eeCert,
                                                    X509Certificate issuerCert,
                                                    byte[] binaryResp)
        {
            OcspResp ocspResp;
            // UNKNOWN is the default. It is what callers get when the response holds other than
            // exactly one entry, because every per-entry check is skipped then.
            OcspCertStatus ret = OcspCertStatus.UNKNOWN;
            ocspResp = new OcspResp(binaryResp);
            // Any responder-level error status aborts with an exception that names the status, so
            // no certificate status is read from it.
            if (ocspResp.Status != OcspRespStatus.Successful)
                throw new Exception("OCSP did NOT return SUCCESS. It was: " + ocspResp.Status);

            // The cast assumes the response body is the basic OCSP response type.
            BasicOcspResp or = (BasicOcspResp)ocspResp.GetResponseObject();
            // The signer is verified before any status is read, so a response that no acceptable
            // key signed never yields a result.
            VerifyResponseSigner(or, issuerCert);
            if (or.Responses.Length == 1)
            {
                SingleResp resp = (SingleResp)or.Responses[0];
                // The freshness checks are instance methods because they read the per-instance
                // _checkDuration.
                OcspClient client = new OcspClient();
                client.ValidateNextUpdate(resp);
                // The thisUpdate tolerance only applies when the responder gives no nextUpdate.
                // Otherwise nextUpdate alone bounds the response's validity.
                if (resp.NextUpdate == null)
                    client.ValidateThisUpdate(resp);
                Object status = resp.GetCertStatus();
                // The status object is compared against the library's Good marker. Revoked and
                // unknown statuses are told apart by their type.
                if (status == CertificateStatus.Good)
                {
                    ret = OcspCertStatus.GOOD;

                }
                else if (status is RevokedStatus)
                {
                    ret = OcspCertStatus.REVOKED;
                }
                else if (status is UnknownStatus)
                {

                    ret = OcspCertStatus.UNKNOWN;
                }
                // The ID check runs after the status is chosen but before it is returned. A
                // response about a different certificate or issuer throws instead of reporting a
                // status.
                ValidateCertificateId(issuerCert, eeCert, resp.GetCertID());
            }
            return ret;
        }

        /// <summary>
        /// Requires the response to verify under the issuer's own key. It then takes the first
        /// embedded certificate as the signer and compares it with the issuer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateResponse(BasicOcspResp or, X509Certificate issuerCert)
        {
            ValidateResponseSignature(or, issuerCert.GetPublicKey());

            X509Certificate signerCert = (X509Certificate)or.GetCerts()[0];
            ValidateSignerAuthorization(issuerCert, signerCert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateSignerAuthorization(X509Certificate issuerCert, X509Certificate signerCert)
        {
            // Both certificates must have an equivalent issuer name and the same serial number,
            // which makes the signer the issuer certificate itself.
            if (!issuerCert.IssuerDN.Equivalent(signerCert.IssuerDN)
                || !issuerCert.SerialNumber.Equals(signerCert.SerialNumber))
            {
                throw new Exception("Incorrect OCSP signer");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateResponseSignature(BasicOcspResp or, AsymmetricKeyParameter asymmetricKeyParameter)
        {
            // Verify returns false on a signature mismatch, and that is turned into an exception
            // here.
            if (!or.Verify(asymmetricKeyParameter))
            {
                throw new Exception("OCSP response verification failed");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateNextUpdate(SingleResp resp)
        {
            DateTime nextUpdate;

            // A missing nextUpdate means the responder set no upper bound, so there is nothing to
            // compare.
            if (resp.NextUpdate == null)
                return;
            nextUpdate = resp.NextUpdate.Value;

            // Check whether currentTime is before nextUpdate
            long nextUpdateLong = nextUpdate.Ticks;
            DateTime currenttimeDatetime = DateTime.UtcNow;

            long currentTime = currenttimeDatetime.Ticks;
            // Reaching nextUpdate exactly already counts as expired. For example, if nextUpdate is
            // 12:00 UTC, a check at 12:00:00 throws.
            if (currentTime >= nextUpdateLong)
                throw new Exception("nextUpdate in OCSP response is past");
        }
        /// <summary>
        /// Math.Abs makes the bound two-sided. A thisUpdate 11 hours away gives 39,600,000 ms,
        /// which exceeds 36,000,000 and throws. One 9 hours away in either direction gives
        /// 32,400,000 and passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateThisUpdate(SingleResp resp)
        {
            // Check that thisUpdate is not further in the past than enforced by
            // policy
            if (Math.Abs((resp.ThisUpdate.ToUniversalTime() - DateTime.UtcNow).TotalMilliseconds) > _checkDuration)
            {
                throw new Exception("thisUpdate in OCSP response is too far in the past.");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValidateCertificateId(X509Certificate issuerCert, X509Certificate eeCert, CertificateID certificateId)
        {
            // The expected ID is rebuilt with the same SHA-1 hashing used for the request, so its
            // hashes compare directly with the responder's.
            CertificateID id = new CertificateID(CertificateID.HashSha1,
                                                 issuerCert,
                                                 eeCert.SerialNumber);
            // The response must concern the exact serial number that was requested.
            if (!id.SerialNumber.Equals(certificateId.SerialNumber))
                throw new Exception("Wrong serial number");

            // The issuer name hashes are compared byte by byte. A response for a same-serial
            // certificate from another issuer name fails here.
            if (!Arrays.AreEqual(id.GetIssuerNameHash(), certificateId.GetIssuerNameHash()))
            {
                throw new Exception("Wrong hash of issuer name");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspReq GenerateOcspRequest(X509Certificate issuerCert,
                                                  BigInteger serialNumber)
        {
            // SHA-1 is chosen here. ValidateCertificateId hashes the same way, and both must agree
            // for the comparison to hold.
            return GenerateOcspRequest(
                new CertificateID(CertificateID.HashSha1, issuerCert,
                                  serialNumber));
        }

        #endregion

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public OcspClient()
		{
			// 36,000,000 milliseconds sets the ten-hour thisUpdate tolerance.
			_checkDuration = Convert.ToInt64(36000000);
		}

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    static OcspClient()
	    {
	        // Runs once before first use of the class, so ToByteArray always sees this size.
	        _maxBufferSize = Convert.ToInt64(32768);
	    }

	    #region Private Methods
        // Request format according to RFC2560
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static OcspReq GenerateOcspRequest(CertificateID id)
        {
            // Builds a request with a single certificate entry. No extensions or requestor
            // signature are added.
            OcspReqGenerator gen = new OcspReqGenerator();

            gen.AddRequest(id);

            return gen.Generate();
        }

        // The response must be signed by the issuer itself or by a responder
        // certificate issued by it for OCSP signing (RFC2560 4.2.2.2)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void VerifyResponseSigner(BasicOcspResp or, X509Certificate issuerCert)
        {
            AsymmetricKeyParameter issuerKey = issuerCert.GetPublicKey();
            // Fast path: the CA signed the response with its own key.
            if (or.Verify(issuerKey))
                return;

            // Otherwise a delegated responder certificate must be among those embedded in the
            // response. With none embedded, verification fails below.
            X509Certificate[] certs = or.GetCerts();
            if (certs != null)
            {
                foreach (X509Certificate signer in certs)
                {
                    // A candidate must name the issuer's subject as its issuer and be within its
                    // validity period right now.
                    if (!signer.IssuerDN.Equivalent(issuerCert.SubjectDN) || !signer.IsValidNow)
                        continue;
                    try
                    {
                        // Verify throws when the candidate was not signed by the issuer's key, and
                        // that candidate is then skipped.
                        signer.Verify(issuerKey);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    var eku = signer.GetExtendedKeyUsage();
                    // A candidate without an extended key usage extension, or without the OCSP
                    // signing purpose, is skipped.
                    if (eku == null || !eku.Contains(KeyPurposeID.id_kp_OCSPSigning))
                        continue;
                    // The first candidate whose key verifies the response ends the check
                    // successfully.
                    if (or.Verify(signer.GetPublicKey()))
                        return;
                }
            }
            // Reached when neither the issuer nor any embedded candidate verifies the response.
            throw new Exception("OCSP response verification failed");
        }
        #endregion	
	}
}
