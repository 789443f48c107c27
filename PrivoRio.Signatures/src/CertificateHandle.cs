/*
 * Picks an X.509 certificate from the current user's personal store, formats its details as text,
 * asks an OCSP responder for its status and sets parameters on the CryptoAPI provider that holds
 * its RSA key. GetCertificate and GetCertInfo both fall back on LoadCertificateFromWindowsStore,
 * which returns the store's only certificate, the single entry chosen through SelectFromCollection
 * when there are several, or null. The two OcspVerifyCert overloads differ only in where the
 * issuer certificate comes from: a local ROOT.cer file, or a download from the certificate's CA
 * issuers URL. Both then post a BouncyCastle OCSP request to the first OCSP URL and pass the reply
 * to OcspClient. The class has no fields, so calls share no state.
 */
using Org.BouncyCastle.X509;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using PrivoRio.Common;
using SOLDAZO;
using X509Certificate2UI = SOLDAZO.X509Certificate2UI;
using System.Runtime.CompilerServices;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace PrivoRio.Signatures
{
    public class CertificateHandle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public X509Certificate2 LoadCertificateFromWindowsStore()
        {
            // Every method here reads the CurrentUser My store, so certificates installed for the
            // machine are never seen.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                // OpenExistingOnly makes Open throw rather than create a missing store; the
                // CryptographicException is caught below and turns into null.
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection certificates = store.Certificates;

                // Multiple certificates found.
                if (certificates.Count > 1)
                {
                    // The process is captured on the calling thread so the helper thread acts on
                    // this process.
                    Process process = Process.GetCurrentProcess();
                    // The thread starts before SelectFromCollection is called, and that call does
                    // not return until a selection is made, so after 500 ms SetProcessAlwaysTop
                    // runs while the selection is still open. IsBackground keeps this thread from
                    // holding the process open.
                    new Thread(delegate ()
                    {
                        Thread.CurrentThread.IsBackground = true;
                        Thread.Sleep(500);
                        ProcessManager.SetProcessAlwaysTop(process);
                    }).Start();
                    X509Certificate2Collection collection = X509Certificate2UI.SelectFromCollection(
                                        certificates,
                                        "CHỌN CHỨNG THƯ SỐ CỦA BẠN",
                                        "Vui lòng chọn chứng thư số bạn muốn sử dụng",
                                        X509SelectionFlag.SingleSelection);
                    // Only a result of exactly one certificate counts. An empty result, for
                    // example when nothing is picked, gives null.
                    if (collection.Count == 1)
                    {
                        return collection[0];
                    }
                    return null;
                }
                else if (certificates.Count == 1)
                {
                    // There's just one certificate in the store.
                    foreach (X509Certificate2 myCert in certificates)
                    {
                        // The loop returns on its first pass, because Count is 1 here.
                        return myCert;
                    }
                    return null;
                }
                else
                {
                    // Not a single certificate in the store.
                    return null;
                }
            }
            catch (CryptographicException e)
            {
                // Handle the exception.
                Console.WriteLine(e.Message);
                // Callers cannot tell a store that failed to open from an empty store or a
                // cancelled choice, since all of them return null.
                return null;
            }
            finally
            {
                // The finally block runs on every return above, including the ones inside the
                // catch and the selection branch.
                store.Close();
            }
        }
        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so
        /// MethodInfo.GetCurrentMethod().Name below reports GetCertificate and not a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public X509Certificate2 GetCertificate(string serialNumber)
        {
            // With no serial number, the choice falls straight to the store-wide selection.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return LoadCertificateFromWindowsStore();
            }
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // The serial number is lower-cased before the search. Passing false as validOnly means
            // expired or untrusted certificates still match. Only the first match is used.
            X509Certificate2Collection certificates = store.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber.ToLower(), false);
            if (certificates.Count == 0)
            {
                // A serial number with no match is logged and then handled like an empty one, so
                // the result can be a different certificate than the one asked for.
                Utils.LOG(MethodInfo.GetCurrentMethod().Name, "USB");
                return LoadCertificateFromWindowsStore();
            }
            return certificates[0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCertInfo()
        {
            string certinfo = "";
            try
            {
                // A null certificate passes through the null-conditional call and yields a null
                // serial number, which is caught by the check that follows.
                X509Certificate2 certificate = LoadCertificateFromWindowsStore();
                //Mã
                //Tên
                //Số
                //Cơ quan cấp
                //Ngày cấp
                //Ngày hết hiệu lực
                string serialnumber = certificate?.GetSerialNumberString();
                if (serialnumber == null)
                {
                    return "";
                }
                // GetNameInfo with SimpleName returns the subject's simple name when the second
                // argument is false and the issuer's when it is true.
                string subjectname = certificate.GetNameInfo(X509NameType.SimpleName, false);
                string issuername = certificate.GetNameInfo(X509NameType.SimpleName, true);
                // The DER encoding is Base64-encoded so the whole certificate fits into one quoted
                // field.
                string rowcert = Convert.ToBase64String(certificate.Export(X509ContentType.Cert));
                // ToShortDateString follows the current culture. Only slashes are replaced, so a
                // short date written with slashes turns into the same text with hyphens, and other
                // separators stay as they are.
                string dateissue = certificate.NotBefore.ToShortDateString().Replace("/", "-");
                string dateexpire = certificate.NotAfter.ToShortDateString().Replace("/", "-");

                // Fields run in this order: serial, Base64 certificate, subject, issuer, start
                // date, end date. Each is wrapped in double quotes and the set is then wrapped in
                // braces, giving {"serial","cert",...}.
                certinfo = string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\"",
                    serialnumber,
                    rowcert,
                    subjectname,
                    issuername,
                    dateissue,
                    dateexpire);
                certinfo = "{" + certinfo + "}";
            }
            catch (Exception ex)
            {
                // Any failure while exporting or formatting gives an empty string, the same value
                // returned when no certificate was found.
                Utils.LOG("GetCertInfo", ex.Message);
                return "";
            }
            return certinfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(X509Certificate2 Cert)
        {
            if (Cert == null) throw new ArgumentNullException("Cert");
            //Tìm OCSP URL trong chữ ký số
            List<String> listOcsp = CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
            if (listOcsp.Count == 0)
            {
                throw new Exception("OCSP URL Not Found!");
            }
            // When the certificate lists several OCSP URLs, only the first is tried.
            string ocspUrl = listOcsp[0];

            //Parse certificate
            X509CertificateParser parser = new X509CertificateParser();
            // The .NET certificate is parsed again as a BouncyCastle certificate, because the OCSP
            // helpers take that type.
            X509Certificate cert = parser.ReadCertificate(Cert.GetRawCertData());

            //Load certificate Root 
            X509Certificate2 certroot = new X509Certificate2("ROOT.cer");
            X509Certificate rootcacert = parser.ReadCertificate(certroot.GetRawCertData());

            //Generate OCSP request
            Org.BouncyCastle.Ocsp.OcspReq req = OcspClient.GenerateOcspRequest(rootcacert, cert.SerialNumber);

            //Get ocsp response from server
            byte[] responseOcspByte = OcspClient.PostData(ocspUrl, req.GetEncoded(), "application/ocsp-request", "application/ocsp-response");

            //Process ocsp response readed from server
            OcspCertStatus status = OcspClient.ProcessOcspResponse(cert, rootcacert, responseOcspByte);

            //Kiểm đã verify với số seri
            return status;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OcspCertStatus OcspVerifyCert(string CertBase64)
        {
            X509Certificate2 Cert;
            // Only an empty string is rejected here. Text that is not valid Base64 makes
            // FromBase64String throw.
            if (CertBase64 == "")
            {
                throw new ArgumentNullException("Cert");
            }
            else
            {
                // The Base64 text must decode to a certificate encoding that X509Certificate2
                // accepts, such as DER.
                Cert = new X509Certificate2(Convert.FromBase64String(CertBase64));
            }
            //Tìm OCSP URL trong chữ ký số
            List<String> listOcsp = CertExtention.GetAuthorityInformationAccessOcspUrl(Cert);
            if (listOcsp.Count == 0)
            {
                throw new Exception("OCSP URL Not Found!");
            }
            string ocspUrl = listOcsp[0];

            //CA ISSUER on cert URL
            List<String> listCaIssuerUrl = CertExtention.GetAuthorityInformationAccessIssuerCertUrl(Cert);
            if (listCaIssuerUrl.Count == 0)
            {
                throw new Exception("CA ISSUER on cert Url Not Found!");
            }
            string issuerCertUrl = listCaIssuerUrl[0];

            //Parse certificate

            X509CertificateParser parser = new X509CertificateParser();
            Org.BouncyCastle.X509.X509Certificate cert = parser.ReadCertificate(Cert.GetRawCertData());

            //Download intermediate cert from Issuer certiface url.

            byte[] issuerCerByte = new WebClient().DownloadData(new Uri(issuerCertUrl));

            // The downloaded bytes become the issuer for the OCSP request, in place of the fixed
            // ROOT.cer used by the other overload.
            X509Certificate rootcacert = parser.ReadCertificate(issuerCerByte);

            //The downloaded issuer must be the one that signed the certificate
            if (rootcacert == null || !cert.IssuerDN.Equivalent(rootcacert.SubjectDN))
            {
                throw new Exception("CA ISSUER certificate does not match!");
            }
            // The issuer's name must match the certificate's issuer DN, and BouncyCastle's Verify
            // throws unless the issuer's public key checks the certificate's signature. Together
            // these keep the OCSP request from naming an unrelated CA.
            cert.Verify(rootcacert.GetPublicKey());

            //Generate OCSP request
            Org.BouncyCastle.Ocsp.OcspReq req = OcspClient.GenerateOcspRequest(rootcacert, cert.SerialNumber);

            //Get ocsp response from server
            byte[] responseOcspByte = OcspClient.PostData(ocspUrl, req.GetEncoded(), "application/ocsp-request", "application/ocsp-response");

            //Process ocsp response readed from server
            OcspCertStatus status = OcspClient.ProcessOcspResponse(cert, rootcacert, responseOcspByte);

            //Kiểm đã verify với số seri
            return status;
        }
        // Clear PIN
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClearPINCache(X509Certificate2 cert)
        {
            try
            {
                // A key that is missing or not a CryptoAPI RSA key makes the cast or the static
                // overload throw, and the catch turns that into false.
                return ClearPINCache((RSACryptoServiceProvider)cert.PrivateKey);
            }
            catch (Exception ex)
            {
                Utils.LOG(MethodInfo.GetCurrentMethod().Name, ex.Message);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClearPINCache(RSACryptoServiceProvider key)
        {
            bool ok = false;
            IntPtr pKeyHandle = IntPtr.Zero;
            // The context is opened on the same container, provider name and provider type that
            // the key uses, so the parameters below apply to that key's provider.
            if (Crypto.CryptAcquireContext(ref pKeyHandle,
                                            key.CspKeyContainerInfo.KeyContainerName,
                                            key.CspKeyContainerInfo.ProviderName,
                                            (uint)key.CspKeyContainerInfo.ProviderType, 0))
            {
                // Parameter 32 is set first, and parameter 33 is tried only if that succeeds. Both
                // take null data of length 0, and ok becomes true only when the acquire and both
                // sets succeed.
                if (Crypto.CryptSetProvParam(pKeyHandle, 32, null, 0))
                {
                    if (Crypto.CryptSetProvParam(pKeyHandle, 33, null, 0))
                    {
                        ok = true;
                    }
                }
            }
            // The handle is released whenever the acquire produced one, whether or not the
            // parameter calls succeeded.
            if (pKeyHandle != IntPtr.Zero)
            {
                Crypto.CryptReleaseContext(pKeyHandle, 0);
                pKeyHandle = IntPtr.Zero;
            }
            return ok;
        }
    }
}
