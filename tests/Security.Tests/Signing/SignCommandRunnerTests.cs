/*
 * Runs SOLDAZO.SignUtil.exe under mono as a separate process and checks its exit code and output.
 * Run wraps one SignServiceParam in an OptionSign with IOption 1 (sign) or 2 (verify), serializes
 * it to JSON, and writes it Base64-encoded into a file. Start passes that file's path, itself
 * Base64-encoded, as the only argument. The process's standard output, Base64 JSON of the
 * processed entries, is decoded into result, and its exit code is read as a SignStateType.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Packaging;
using System.Text;
using System.Web.Script.Serialization;
using JALRERO.Utils.Sign;
using Xunit;

namespace Security.Tests.Signing
{
    /// <summary>The out-of-process signer SOLDAZO.SignUtil.exe, started the way JALRERO.Frm SignUtil starts it.</summary>
    [Collection("Signing")]
    public class SignCommandRunnerTests
    {
        private readonly SigningFixture fixture;

        public SignCommandRunnerTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SignUtilExe_SignsDocx_ThenVerifies_AndReportsChangedFile()
        {
            string src = new DocumentSigningTests(fixture).MakeDocx("Hồ sơ");
            string des = fixture.NewFile("signed.docx");
            SignServiceParam item = new SignServiceParam("1", src, des, fixture.Serial, "docx");

            List<SignServiceParam> result;
            // Option 1 signs the docx and must report SuccessSignService with the entry marked
            // successful.
            Assert.Equal(SignStateType.SuccessSignService, Run(1, item, out result));
            Assert.True(result[0].success);
            Assert.True(SOLDAZO.Verify.verifyMsSignature(des));

            // Option 2 verifies the file just signed, reusing the same entry.
            Assert.Equal(SignStateType.SuccessVerify, Run(2, item, out result));

            using (Package package = Package.Open(des, FileMode.Open, FileAccess.ReadWrite))
            using (Stream stream = package.GetPart(new Uri("/word/document.xml", UriKind.Relative)).GetStream(FileMode.Create))
            {
                // Replacing document.xml with a single byte breaks the signed content, so
                // verification gives ERROR_UNKNOW and a false success flag.
                stream.WriteByte((byte)'x');
            }
            Assert.Equal(SignStateType.ERROR_UNKNOW, Run(2, item, out result));
            Assert.False(result[0].success);
        }

        [Fact]
        public void SignUtilExe_RejectsMissingParameterFileAndUnknownCertificate()
        {
            List<SignServiceParam> result;
            // The argument names a file that was never written, giving FileParamMissing.
            Assert.Equal(SignStateType.FileParamMissing, Start(Convert.ToBase64String(Encoding.UTF8.GetBytes(fixture.NewFile("none.txt"))), out result));
            // Serial 0102 is not in the store, which is reported as CERT_NOT_FOUND.
            Assert.Equal(SignStateType.CERT_NOT_FOUND, Run(1, new SignServiceParam("1", "a.docx", "b.docx", "0102", "docx"), out result));
        }

        private SignStateType Run(int option, SignServiceParam item, out List<SignServiceParam> result)
        {
            OptionSign param = new OptionSign { IOption = option, Serial = item.serial };
            param.LstSignServiceParams.Add(item);
            string json = new JavaScriptSerializer().Serialize(param);
            string file = fixture.NewFile("param.txt");
            File.WriteAllText(file, Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
            return Start(Convert.ToBase64String(Encoding.UTF8.GetBytes(file)), out result);
        }

        private static SignStateType Start(string argument, out List<SignServiceParam> result)
        {
            // The executable is expected next to the test assembly.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLDAZO.SignUtil.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + argument)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Empty output leaves result null, as happens on the early-exit error paths tested
                // above.
                result = output.Length == 0 ? null
                    : new JavaScriptSerializer().Deserialize<List<SignServiceParam>>(Encoding.UTF8.GetString(Convert.FromBase64String(output)));
                // a Linux exit status is one byte: -10 arrives as 246
                return (SignStateType)(sbyte)process.ExitCode;
            }
        }
    }
}
