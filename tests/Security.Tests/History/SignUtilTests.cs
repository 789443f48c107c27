/*
 * Tests JALRERO.Frm.Utils.SignUtil with the certificate of the shared "Signing" fixture.
 * SignedDossier writes a small dossier XML and signs it into a second file; one test checks that
 * file with a separate XML signature verifier, another with SignUtil.VerifyAll before and after
 * its content is altered.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using JALRERO.Utils.Sign;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.History
{
    /// <summary>JALRERO.Frm SignUtil, which signs an exported dossier with the user's certificate before it is sent.</summary>
    [Collection("Signing")]
    public class SignUtilTests
    {
        private readonly SigningFixture fixture;

        public SignUtilTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Sign_SignsDossierXml_WithLocalCertificate()
        {
            // The signed bytes are checked by PrivoRio's verifier rather than SignUtil's own, so
            // the signature must hold outside the code that made it.
            Assert.True(PrivoRio.Signatures.Xml.Verify(File.ReadAllBytes(SignedDossier())));
        }

        /// <summary>A dossier XML signed by SignUtil.Sign with the local certificate; returns the signed file.</summary>
        private string SignedDossier()
        {
            string src = fixture.NewFile("hoso.xml");
            string des = fixture.NewFile("hoso_signed.xml");
            File.WriteAllText(src, "<Hoso><NoiDung><ThongTinHoSo><MaThuTuc>600</MaThuTuc></ThongTinHoSo></NoiDung></Hoso>");
            // A batch of one entry keyed "1", naming the source file, the destination file and
            // fixture.Serial.
            Dictionary<string, SignServiceParam> items = new Dictionary<string, SignServiceParam>
            {
                { "1", new SignServiceParam("1", src, des, fixture.Serial, "xml") }
            };

            string message;
            // message is passed as the assertion text, so a refusal shows SignUtil's reason.
            Assert.True(JALRERO.Frm.Utils.SignUtil.Sign(items, fixture.Certificate, out message), message);
            return des;
        }

        [Fact]
        public void VerifyAll_AcceptsSignedXml_AndRefusesItOnceChanged()
        {
            string des = SignedDossier();

            SignStateType state;
            Assert.True(JALRERO.Frm.Utils.SignUtil.VerifyAll(des, out state));
            Assert.Equal(SignStateType.OK, state);

            // Changing one signed value, 600 to 601, must break the signature: VerifyAll then
            // returns false and sets INVALID_SIGNATURE.
            File.WriteAllText(des, File.ReadAllText(des).Replace("<MaThuTuc>600</MaThuTuc>", "<MaThuTuc>601</MaThuTuc>"));
            Assert.False(JALRERO.Frm.Utils.SignUtil.VerifyAll(des, out state));
            Assert.Equal(SignStateType.INVALID_SIGNATURE, state);
        }

        [Fact]
        public void Sign_IsNoSuccess_ForAnEmptyBatch_OrWithoutCertificate()
        {
            string message;
            // An empty batch is no success, yet a non-empty message must still be set.
            Assert.False(JALRERO.Frm.Utils.SignUtil.Sign(new Dictionary<string, SignServiceParam>(), fixture.Certificate, out message));
            Assert.False(string.IsNullOrEmpty(message));

            string src = fixture.NewFile("hoso.xml");
            string des = fixture.NewFile("hoso_signed.xml");
            File.WriteAllText(src, "<Hoso><NoiDung /></Hoso>");
            Dictionary<string, SignServiceParam> items = new Dictionary<string, SignServiceParam>
            {
                { "1", new SignServiceParam("1", src, des, "00", "xml") }
            };
            // Without a certificate the call fails and writes nothing, so the destination file
            // must not exist afterwards.
            Assert.False(JALRERO.Frm.Utils.SignUtil.Sign(items, null, out message));
            Assert.False(File.Exists(des));
        }
    }
}
