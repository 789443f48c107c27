/*
 * Exercises the batch signer from the aliased SignOffline assembly, whose types are reached only
 * through the SignOffline:: qualifier used in the aliases below. Each test writes source files
 * through the shared fixture and builds SignServiceParam entries for them, keyed by id. It passes
 * the dictionary to SignUtil.Sign with the fixture certificate, then checks each entry's success
 * flag, errorCode and output file.
 */
extern alias SignOffline;
using System.Collections.Generic;
using System.IO;
using PrivoRio.Signatures;
using Security.Tests.Signing;
using Xunit;
using SignServiceParam = SignOffline::JALRERO.SignOffline.SignServiceParam;
using SignUtil = SignOffline::JALRERO.SignOffline.SignUtil;

namespace Security.Tests.SignOffline
{
    /// <summary>JALRERO.SignOffline SignOffline: signing the listed files with the certificate from the user's store.</summary>
    [Collection("Signing")]
    public class SignOfflineSignUtilTests
    {
        /// <summary>
        /// Comes from the "Signing" collection, so every test here uses the same certificate,
        /// serial and file factory as the other signing test classes.
        /// </summary>
        private readonly SigningFixture fixture;

        public SignOfflineSignUtilTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Writes content to a fresh source file and uses a separate fresh "signed_" file as the
        /// destination, with the fixture serial and the name's extension including its dot (".xml"
        /// for "d02.xml"); exportSuccess is set true, and the test below shows a false value leaves
        /// the file unsigned.
        /// </summary>
        private SignServiceParam Param(string name, string content)
        {
            string src = fixture.NewFile(name);
            File.WriteAllText(src, content);
            return new SignServiceParam(name, src, fixture.NewFile("signed_" + name), fixture.Serial, Path.GetExtension(name)) { exportSuccess = true };
        }

        [Fact]
        public void Sign_SignsTwoXmlFiles_AndSignedFilesVerify()
        {
            var list = new Dictionary<string, SignServiceParam>();
            foreach (var p in new[] { Param("d02.xml", "<TKhai><MaDonVi>TA0001</MaDonVi></TKhai>"), Param("tk1.xml", "<TKhai><HoTen>A</HoTen></TKhai>") })
                list[p.id] = p;

            string message;
            Assert.True(SignUtil.Sign(list, fixture.Certificate, out message));

            foreach (var p in list.Values)
            {
                Assert.True(p.success, p.id);
                // Xml.Verify checks the signature embedded in the bytes written to the
                // destination.
                Assert.True(Xml.Verify(File.ReadAllBytes(p.des)), p.des);
            }
        }

        [Fact]
        public void Sign_DamagedUnsupportedOrUnsignableFile_GetsErrorState_OthersStillSigned()
        {
            // Five entries cover each outcome: well-formed XML, truncated XML, a .txt file, an
            // entry not marked as exported, and one whose destination is its own source.
            SignServiceParam good = Param("good.xml", "<TKhai><MaDonVi>TA0001</MaDonVi></TKhai>");
            SignServiceParam damaged = Param("damaged.xml", "<TKhai><MaDonVi>TA0001</Ma");
            SignServiceParam unknown = Param("note.txt", "text");
            SignServiceParam notExported = Param("skip.xml", "<a/>");
            notExported.exportSuccess = false;
            SignServiceParam sameOutput = Param("same.xml", "<TKhai/>");
            sameOutput.des = sameOutput.src;
            // The good entry sits among failing ones, so its success shows that one failed entry
            // does not abort the rest of the batch.
            var list = new Dictionary<string, SignServiceParam> { { damaged.id, damaged }, { unknown.id, unknown }, { good.id, good }, { notExported.id, notExported }, { sameOutput.id, sameOutput } };

            string message;
            // The call still returns true: failures are reported per entry through success and
            // errorCode, not through the return value.
            Assert.True(SignUtil.Sign(list, fixture.Certificate, out message));

            Assert.True(good.success);
            Assert.False(damaged.success);
            Assert.Equal((int)SignOffline::JALRERO.SignOffline.SignStateType.OtherException, damaged.errorCode);
            Assert.False(unknown.success);
            Assert.Equal((int)SignOffline::JALRERO.SignOffline.SignStateType.NotSupport, unknown.errorCode);
            // The skipped entry is judged only by its output, where a missing or empty file both
            // count as unsigned; its success flag is not asserted.
            Assert.False(File.Exists(notExported.des) && new FileInfo(notExported.des).Length > 0);
            Assert.False(sameOutput.success);
            // Signing a file onto itself is reported with OtherException, the same code as the
            // unparsable XML.
            Assert.Equal((int)SignOffline::JALRERO.SignOffline.SignStateType.OtherException, sameOutput.errorCode);
        }
    }
}
