/*
 * Builds a temporary certificate setup for signing tests: a self-signed CA key and certificate, an
 * OcspServer holding that CA, a TsaServer whose Url is stored in SOLDAZO.TSA.TsaUrl, and a signing
 * certificate whose key pair is packed into a PKCS#12 file and imported with certmgr. The
 * constructor's order matters, because the signing certificate embeds the OcspServer's addresses
 * and the store lookup needs the serial read from the generated certificate. Tests use the store
 * copy through Certificate, ask for more CA-issued certificates through IssueCertificate and put
 * their files under Directory via NewFile. Dispose removes the store entry, disposes both servers
 * and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using SignServers;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace Security.Tests.Signing
{
    /// <summary>
    /// A local test CA and a signing certificate issued by it, put with its key into Mono's CurrentUser\My store by
    /// certmgr (the code reads the store by serial); the CA's OCSP/CRL/issuer addresses and the TSA are stand-ins on 127.0.0.1.
    /// </summary>
    public sealed class SigningFixture : IDisposable
    {
        /// <summary>
        /// The same password protects the PKCS#12 file and is passed to certmgr with -p, so the
        /// import works only while both uses read this one constant.
        /// </summary>
        public const string Password = "test";
        /// <summary>
        /// One random source is shared by key generation and by the PKCS#12 salts written in
        /// ToPkcs12.
        /// </summary>
        private static readonly SecureRandom Random = new SecureRandom();

        public SigningFixture()
        {
            // The "N" format gives 32 hex digits with no dashes, so every fixture gets its own
            // folder under the temp path.
            Directory = Path.Combine(Path.GetTempPath(), "signing-tests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            CaKey = NewKey();
            // Subject and issuer are the same name and the certificate is signed with its own key,
            // which makes it self-signed; serial 1, CA flag set, and a null server, so it gets no
            // key usage, OCSP, issuer or CRL extensions.
            CaCertificate = NewCertificate("CN=Local Test CA", CaKey, "CN=Local Test CA", CaKey.Private, BigInteger.One, true, null, DateTime.UtcNow.AddYears(1));
            Ocsp = new OcspServer(CaCertificate, CaKey.Private);
            Tsa = new TsaServer();
            // This is a static setting, so after the fixture is built any code reading TsaUrl uses
            // this fixture's server.
            SOLDAZO.TSA.TsaUrl = Tsa.Url;

            AsymmetricCipherKeyPair key = NewKey();
            // The serial is the current tick count, so fixtures built at different times put
            // different serials into the store and the lookup below matches this certificate.
            BcCertificate bc = NewCertificate("CN=Signing Test, O=Security Tests", key, "CN=Local Test CA", CaKey.Private,
                BigInteger.ValueOf(DateTime.UtcNow.Ticks), false, Ocsp, DateTime.UtcNow.AddYears(1));
            string pfx = Path.Combine(Directory, "signer.pfx");
            File.WriteAllBytes(pfx, ToPkcs12(bc, key.Private));
            // The serial is read back through X509Certificate2 so it is in the same hex string
            // form that FindBySerialNumber compares against.
            Serial = new X509Certificate2(bc.GetEncoded()).SerialNumber;
            RunCertmgr("-add -c -p " + Password + " My " + pfx);
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Indexing with [0] throws when the import added nothing, which fails the fixture
            // before any test runs.
            Certificate = store.Certificates.Find(X509FindType.FindBySerialNumber, Serial, false)[0];
            store.Close();
            // The store copy must carry the private key; NewKey's retry loop exists so that this
            // holds.
            Assert.True(Certificate.HasPrivateKey);
        }

        public string Directory { get; private set; }
        public AsymmetricCipherKeyPair CaKey { get; private set; }
        public BcCertificate CaCertificate { get; private set; }
        public OcspServer Ocsp { get; private set; }
        public TsaServer Tsa { get; private set; }
        public X509Certificate2 Certificate { get; private set; }
        public string Serial { get; private set; }

        public string NewFile(string name)
        {
            // The random prefix keeps names distinct when several tests ask for the same name, and
            // the files go away with Directory in Dispose.
            return Path.Combine(Directory, Guid.NewGuid().ToString("N") + "_" + name);
        }

        /// <summary>A certificate issued by the test CA, without key, valid until notAfter; its OCSP, issuer and CRL addresses
        /// are those of ocsp (the fixture's server when none is given).</summary>
        public X509Certificate2 IssueCertificate(DateTime notAfter, OcspServer ocsp = null)
        {
            // Adding one keeps this serial different from the signer's even when both are taken in
            // the same clock tick; passing a past notAfter yields an expired certificate.
            BcCertificate bc = NewCertificate("CN=Other Test", NewKey(), "CN=Local Test CA", CaKey.Private,
                BigInteger.ValueOf(DateTime.UtcNow.Ticks + 1), false, ocsp ?? Ocsp, notAfter);
            return new X509Certificate2(bc.GetEncoded());
        }

        public static AsymmetricCipherKeyPair NewKey()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(Random, 2048));
            // Mono's store gives no private key for a certificate whose key has a part with a leading zero byte
            while (true)
            {
                AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
                RsaPrivateCrtKeyParameters k = (RsaPrivateCrtKeyParameters)pair.Private;
                // With a 2048-bit key the private exponent fills 256 bytes and each CRT part 128
                // bytes; a bit length above 2040 (or 1016) means the top byte is non-zero. For
                // example, a P of 1012 bits would start with a zero byte, so the pair is discarded
                // and another generated.
                if (k.Exponent.BitLength > 2040 && new[] { k.P, k.Q, k.DP, k.DQ, k.QInv }.All(part => part.BitLength > 1016))
                    return pair;
            }
        }

        internal static BcCertificate NewCertificate(string subject, AsymmetricCipherKeyPair key, string issuer, AsymmetricKeyParameter issuerKey,
            BigInteger serial, bool ca, OcspServer ocsp, DateTime notAfter, GeneralNames altNames = null)
        {
            Org.BouncyCastle.X509.X509V3CertificateGenerator generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
            generator.SetSerialNumber(serial);
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetIssuerDN(new X509Name(issuer));
            // Backdating by two years makes every certificate already valid when it is made,
            // whatever notAfter the caller picks.
            generator.SetNotBefore(DateTime.UtcNow.AddYears(-2));
            generator.SetNotAfter(notAfter);
            generator.SetPublicKey(key.Public);
            generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
            if (altNames != null)
                generator.AddExtension(X509Extensions.SubjectAlternativeName, false, altNames);
            if (ocsp != null)
            {
                // Key usage and the three address extensions are added only when a server is
                // given, so the CA certificate carries none of them.
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
                generator.AddExtension(X509Extensions.AuthorityInfoAccess, false, new AuthorityInformationAccess(new[]
                {
                    new AccessDescription(AccessDescription.IdADOcsp, new GeneralName(GeneralName.UniformResourceIdentifier, ocsp.OcspUrl)),
                    new AccessDescription(AccessDescription.IdADCAIssuers, new GeneralName(GeneralName.UniformResourceIdentifier, ocsp.IssuerUrl))
                }));
                generator.AddExtension(X509Extensions.CrlDistributionPoints, false, new CrlDistPoint(new[]
                {
                    new DistributionPoint(new DistributionPointName(new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, ocsp.CrlUrl))), null, null)
                }));
            }
            // For the chain to check out, issuerKey must be the private key of the certificate
            // named by issuer; every call here passes CaKey.Private with the CA's name.
            return generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey));
        }

        internal static byte[] ToPkcs12(BcCertificate certificate, AsymmetricKeyParameter key)
        {
            // The certificate bag is encrypted with SHA and three-key triple DES, and the store is
            // written in DER.
            Pkcs12Store store = new Pkcs12StoreBuilder()
                .SetCertAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc)
                .SetUseDerEncoding(true)
                .Build();
            X509CertificateEntry entry = new X509CertificateEntry(certificate);
            // The key entry's chain holds only the signing certificate, not the CA.
            store.SetKeyEntry("signer", new AsymmetricKeyEntry(key), new[] { entry });
            using (MemoryStream stream = new MemoryStream())
            {
                store.Save(stream, Password.ToCharArray(), Random);
                return stream.ToArray();
            }
        }

        private static void RunCertmgr(string arguments)
        {
            // Redirecting output requires UseShellExecute to be false.
            ProcessStartInfo info = new ProcessStartInfo("certmgr", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                // Output is read to its end before waiting, so certmgr cannot block on a full
                // output pipe while the test waits for it to exit.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // The entry is found by the certificate itself, the same one the constructor read from
            // this store.
            store.Remove(Certificate);
            store.Close();
            Ocsp.Dispose();
            Tsa.Dispose();
            try
            {
                // Only IOException is swallowed, so a file still in use does not fail disposal
                // while other errors still surface.
                System.IO.Directory.Delete(Directory, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
