// Stand-in for a certificate authority's OCSP responder, CRL and issuer-certificate download (the addresses put in
// a certificate's AIA and CRL distribution point extensions), which cannot be reached here. It answers for the
// issuer it is given: POST application/ocsp-request -> BasicOCSPResponse signed by the issuer; GET issuer.cer; GET ca.crl.
using System;
using System.Collections.Generic;
using System.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.X509;

namespace SignServers
{
    public sealed class OcspServer : LoopbackServer
    {
        private readonly X509Certificate issuer;
        private readonly AsymmetricKeyParameter issuerKey;
        private readonly HashSet<BigInteger> revoked = new HashSet<BigInteger>();

        public OcspServer(X509Certificate issuer, AsymmetricKeyParameter issuerKey)
        {
            this.issuer = issuer;
            this.issuerKey = issuerKey;
        }

        public string OcspUrl { get { return Url + "ocsp"; } }
        public string IssuerUrl { get { return Url + "issuer.cer"; } }
        public string CrlUrl { get { return Url + "ca.crl"; } }

        /// <summary>Marks a serial number as revoked (OCSP and CRL).</summary>
        public void Revoke(BigInteger serialNumber)
        {
            lock (revoked)
            {
                revoked.Add(serialNumber);
            }
        }

        protected override byte[] Handle(string method, string path, byte[] body, out string contentType)
        {
            if (method == "GET" && path.EndsWith("issuer.cer"))
            {
                contentType = "application/pkix-cert";
                return issuer.GetEncoded();
            }
            if (method == "GET" && path.EndsWith("ca.crl"))
            {
                contentType = "application/pkix-crl";
                return Crl().GetEncoded();
            }
            contentType = "application/ocsp-response";
            // Only the POST form of OCSP is served here. The base64 GET form that RFC 6960 also
            // defines gets 404.
            if (method != "POST")
            {
                return null;
            }
            OcspReq request = new OcspReq(body);
            BasicOcspRespGenerator generator = new BasicOcspRespGenerator(new RespID(issuer.SubjectDN));
            DateTime now = DateTime.UtcNow;
            foreach (Req one in request.GetRequestList())
            {
                CertificateID id = one.GetCertID();
                // Any serial not passed to Revoke is reported good, even for a certificate this
                // issuer did not sign, because the issuer hashes in the request are never checked.
                // An RFC 6960 responder would answer unknown.
                CertificateStatus status = CertificateStatus.Good;
                if (IsRevoked(id.SerialNumber))
                {
                    status = new RevokedStatus(now.AddMinutes(-1), CrlReason.KeyCompromise);
                }
                generator.AddResponse(id, status, now.AddMinutes(-1), now.AddHours(1), null);
            }
            BasicOcspResp basic = generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey), new[] { issuer }, now);
            return new OCSPRespGenerator().Generate(OcspRespStatus.Successful, basic).GetEncoded();
        }

        private bool IsRevoked(BigInteger serialNumber)
        {
            lock (revoked)
            {
                return revoked.Contains(serialNumber);
            }
        }

        private X509Crl Crl()
        {
            X509V2CrlGenerator generator = new X509V2CrlGenerator();
            generator.SetIssuerDN(issuer.SubjectDN);
            generator.SetThisUpdate(DateTime.UtcNow.AddMinutes(-1));
            generator.SetNextUpdate(DateTime.UtcNow.AddDays(1));
            lock (revoked)
            {
                foreach (BigInteger serial in revoked.ToList())
                {
                    generator.AddCrlEntry(serial, DateTime.UtcNow.AddMinutes(-1), CrlReason.KeyCompromise);
                }
            }
            return generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey));
        }
    }
}
