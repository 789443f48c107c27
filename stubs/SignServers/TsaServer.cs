// Stand-in for the RFC 3161 time-stamp servers the code names (tsa.norvovan-ca.vn, tsa.ca.gov.vn), which cannot be
// reached here: answers POST application/timestamp-query with a granted TimeStampResp signed by its own TSA key
// (a self-signed certificate with the critical id-kp-timeStamping usage).
using System;
using System.Collections.Generic;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

namespace SignServers
{
    public sealed class TsaServer : LoopbackServer
    {
        private readonly AsymmetricCipherKeyPair key;
        private readonly X509Certificate certificate;
        private long serial;

        public TsaServer()
        {
            // The key pair and self-signed certificate are made anew for each instance, so its
            // tokens verify only against this instance's Certificate; a public time-stamp server
            // signs with a certificate that persists between runs.
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            key = generator.GenerateKeyPair();
            X509V3CertificateGenerator cert = new X509V3CertificateGenerator();
            X509Name name = new X509Name("CN=Local TSA stand-in");
            cert.SetSerialNumber(BigInteger.One);
            cert.SetIssuerDN(name);
            cert.SetSubjectDN(name);
            cert.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cert.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cert.SetPublicKey(key.Public);
            cert.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
            certificate = cert.Generate(new Asn1SignatureFactory("SHA256WithRSA", key.Private));
        }

        public X509Certificate Certificate
        {
            get { return certificate; }
        }

        protected override byte[] Handle(string method, string path, byte[] body, out string contentType)
        {
            contentType = "application/timestamp-reply";
            if (method != "POST")
            {
                return null;
            }
            TimeStampRequest request = new TimeStampRequest(body);
            TimeStampTokenGenerator tokens = new TimeStampTokenGenerator(key.Private, certificate, TspAlgorithms.Sha256, "1.2.3.4.1");
            tokens.SetCertificates(CollectionUtilities.CreateStore(new List<X509Certificate> { certificate }));
            TimeStampResponseGenerator responses = new TimeStampResponseGenerator(tokens, TspAlgorithms.Allowed);
            return responses.Generate(request, BigInteger.ValueOf(System.Threading.Interlocked.Increment(ref serial)), DateTime.UtcNow).GetEncoded();
        }
    }
}
