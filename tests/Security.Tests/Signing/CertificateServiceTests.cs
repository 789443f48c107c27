/*
 * Checks certificate-status and token services against the local servers that SigningFixture runs:
 * TSA time queries, the expiry code from isAvailable, OCSP and CRL revocation, a CRL signed by the
 * wrong key, certificate details read from the store by serial, and token detection through a
 * SoftHSM PKCS#11 module. Several tests change process-wide state (TSA.TsaUrl, the SOFTHSM2_CONF
 * variable, TokenInteract.Pkcs11Library). The "Signing" collection runs its tests one at a time,
 * so these changes do not overlap with other tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using GetTokenInfo;
using norvovan.tokenutil;
using PrivoRio.Signatures;
using SOLDAZO;
using Xunit;

namespace Security.Tests.Signing
{
    /// <summary>Time-stamps through the TSA stand-in, OCSP/CRL through the CA stand-in, token and certificate info.</summary>
    [Collection("Signing")]
    public class CertificateServiceTests
    {
        private readonly SigningFixture fixture;

        public CertificateServiceTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void CheckTsa_ReturnsTimeFromTsa_AndNothingWhenTsaIsDown()
        {
            Assert.NotNull(TSA.checkTSA());
            // checkTSA2 returns a DateTime, so the time reported by the TSA must lie within five
            // minutes of the local UTC clock.
            Assert.True(Math.Abs((TSA.checkTSA2() - DateTime.UtcNow).TotalMinutes) < 5);

            string url = TSA.TsaUrl;
            // Nothing is expected to listen on port 1 of the loopback address, so both calls must
            // report the TSA as unreachable: null and default(DateTime).
            TSA.TsaUrl = "http://127.0.0.1:1/";
            try
            {
                Assert.Null(TSA.checkTSA());
                Assert.Equal(default(DateTime), TSA.checkTSA2());
            }
            finally
            {
                // Restored in finally so later tests in the collection still reach the working TSA
                // even if an assertion fails.
                TSA.TsaUrl = url;
            }
        }

        [Fact]
        public void IsAvailable_ReportsCertificateExpiredAtTsaTime()
        {
            // The certificate's NotAfter is one day in the past, and the test expects the code 105
            // for that state.
            Assert.Equal(105, CertificateInfos.isAvailable(fixture.IssueCertificate(DateTime.UtcNow.AddDays(-1))));
        }

        [Fact]
        public void OcspVerifyCert_GoodThenRevoked()
        {
            // Valid for a year, so only revocation can change the status between the two pairs of
            // checks.
            X509Certificate2 cert = fixture.IssueCertificate(DateTime.UtcNow.AddYears(1));

            Assert.Equal(OcspCertStatus.GOOD, OcspClient.OcspVerifyCert(cert));
            Assert.Equal(Verify.CrlCertStatus.UNREVOKED, Verify.CrlVerifyCert(cert));

            // SerialNumber is a hex string, hence radix 16. Revoking on the fixture's server flips
            // both the OCSP answer and the CRL check below.
            fixture.Ocsp.Revoke(new Org.BouncyCastle.Math.BigInteger(cert.SerialNumber, 16));

            Assert.Equal(OcspCertStatus.REVOKED, OcspClient.OcspVerifyCert(cert));
            Assert.Equal(Verify.CrlCertStatus.REVOKED, Verify.CrlVerifyCert(cert));
        }

        [Fact]
        public void CrlVerifyCert_RefusesACrlNotSignedByTheIssuer()
        {
            // the certificate's CRL address serves a list with the issuer's name but signed by another key, which leaves out the revoked serial
            using (var forged = new SignServers.OcspServer(fixture.CaCertificate, SigningFixture.NewKey().Private))
            {
                X509Certificate2 cert = fixture.IssueCertificate(DateTime.UtcNow.AddYears(1), forged);
                // The serial is revoked on the real server but absent from the forged list, so a
                // check that accepted the forged CRL would report it unrevoked; an exception is
                // expected instead.
                fixture.Ocsp.Revoke(new Org.BouncyCastle.Math.BigInteger(cert.SerialNumber, 16));

                Assert.ThrowsAny<Exception>(() => Verify.CrlVerifyCert(cert));
            }
        }

        [Fact]
        public void CertUtil_GetCert_ReadsInfoFromStoreBySerial()
        {
            CertUtil util = new CertUtil();
            string message;

            // The message is the failure reason returned by GetCert, shown if the lookup by serial
            // fails.
            Assert.True(util.GetCert(out message, fixture.Serial), message);

            // These are the subject and issuer common names that the fixture puts on its
            // certificates.
            Assert.Equal("Signing Test", util.TenChuTheCTS);
            Assert.Equal("Local Test CA", util.TenToChucCapCKS);
            Assert.Equal(fixture.Certificate.NotAfter, util.DenNgay);
            Assert.Equal(MessageResult.TOKEN_VALID, TokenUtil.IsValidCertificate(fixture.Certificate));
            // A certificate rebuilt from RawData has only the public DER data, so the same
            // certificate without its private key must be rejected.
            Assert.Equal(MessageResult.CERTIFICATE_NO_PRIVATE_KEY, TokenUtil.IsValidCertificate(new X509Certificate2(fixture.Certificate.RawData)));
        }

        [Fact]
        public void DetectToken_ReadsTokenInfoFromSoftHsmToken()
        {
            // The module path is fixed, so this test needs SoftHSM2 installed there and
            // softhsm2-util and pkcs11-tool on the PATH.
            string module = "/usr/lib/softhsm/libsofthsm2.so";
            string tokens = Path.Combine(fixture.Directory, "tokens");
            Directory.CreateDirectory(tokens);
            string conf = Path.Combine(fixture.Directory, "softhsm2.conf");
            // Points SoftHSM's token store into the fixture directory. The variable must be set
            // before the tools run and before the module is loaded through TokenInteract.
            File.WriteAllText(conf, "directories.tokendir = " + tokens + "\nobjectstore.backend = file\n");
            Environment.SetEnvironmentVariable("SOFTHSM2_CONF", conf);
            // The user PIN set here must match the one pkcs11-tool logs in with below.
            Run("softhsm2-util", "--init-token --free --label JALRERO-Token --pin 1234 --so-pin 5678");
            string der = Path.Combine(fixture.Directory, "signer.der");
            File.WriteAllBytes(der, fixture.Certificate.RawData);
            // Stores the signer certificate on the token as a certificate object so DetectToken
            // can find it by the fixture serial.
            Run("pkcs11-tool", "--module " + module + " --login --pin 1234 --write-object " + der + " --type cert --label signer");
            TokenInteract.Pkcs11Library = module;

            string json = TokenInteract.DetectToken(fixture.Serial);

            Assert.Contains("\"Label\":\"JALRERO-Token", json);
            Assert.Contains("SoftHSM", json);
            // A serial that matches no certificate on the token gives null instead of JSON.
            Assert.Null(TokenInteract.DetectToken("0102"));
        }

        /// <summary>
        /// Runs an external tool to completion and fails the test with its combined stdout and
        /// stderr text when the exit code is not zero.
        /// </summary>
        private static void Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, file + ": " + output);
            }
        }
    }
}
