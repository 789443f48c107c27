/*
 * Signs XML, PDF, Office and CMS content with the fixture certificate through the library's entry
 * points, then checks that each result verifies and that a changed copy does not. Besides the
 * normal path, tests pin down the integer codes the signers return for bad input, such as same
 * source and destination, a missing certificate, missing data, an out-of-range page or an
 * oversized signature. MakePdf and MakeDocx build minimal inputs; MakeDocx is also called from
 * SignCommandRunnerTests. SigningCollection ties the "Signing" name to one SigningFixture shared
 * by every class in that collection.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrivoRio.Signatures;
using SOLDAZO;
using Xunit;

namespace Security.Tests.Signing
{
    /// <summary>
    /// xUnit creates one SigningFixture for the whole collection, passes it to each class marked
    /// [Collection("Signing")], and runs those classes one after another.
    /// </summary>
    [CollectionDefinition("Signing")]
    public class SigningCollection : ICollectionFixture<SigningFixture>
    {
    }

    /// <summary>XML, PDF, Office and CMS signing with the local certificate, and verification of the results.</summary>
    [Collection("Signing")]
    public class DocumentSigningTests
    {
        private readonly SigningFixture fixture;

        public DocumentSigningTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// DLieu is the element XmlSigner gives an Id and signs; SoTien's value 1000 is what the
        /// tamper checks replace.
        /// </summary>
        private const string Declaration = "<TKhai><DLieu><MaDonVi>TA0001</MaDonVi><SoTien>1000</SoTien></DLieu></TKhai>";

        [Fact]
        public void SimpleSignXml_SignsFile_VerifiesAndChangedFileFails()
        {
            string src = fixture.NewFile("tokhai.xml");
            string des = fixture.NewFile("tokhai_signed.xml");
            File.WriteAllText(src, Declaration);

            // 0 is the success code.
            Assert.Equal(0, SignXML.SimpleSignXML(src, des, fixture.Certificate, "sigid", "proid"));

            byte[] signed = File.ReadAllBytes(des);
            Assert.Contains("SignTime", Encoding.UTF8.GetString(signed));
            Assert.True(Xml.Verify(signed));
            // Changing 1000 to 9000 after signing alters signed content, so the same verifier must
            // now fail.
            Assert.False(Xml.Verify(Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(signed).Replace("1000", "9000"))));
        }

        [Fact]
        public void SimpleSignXml_RefusesSameOutputAndMissingCertificate_AndUnknownSignNode()
        {
            string src = fixture.NewFile("tokhai.xml");
            File.WriteAllText(src, Declaration);

            // Source equal to destination gives 101; a null certificate gives 100. Both are
            // checked before any signing.
            Assert.Equal(101, SignXML.SimpleSignXML(src, src, fixture.Certificate, "sigid", "proid"));
            Assert.Equal(100, SignXML.SimpleSignXML(src, fixture.NewFile("x.xml"), null, "sigid", "proid"));
            // A sign-node XPath that is absent from the document throws instead of returning a
            // code.
            Exception ex = Assert.ThrowsAny<Exception>(() => SignXML.SimpleSignXML(src, fixture.NewFile("x.xml"), fixture.Certificate, "sigid", "proid", "/TKhai/ChuKy"));
            Assert.Contains("Sign-Node not found", ex.Message);
        }

        [Fact]
        public void XmlSign_ReferencesTaggedNodeAndStoresSignatureInResultTag()
        {
            Xml xml = new Xml { data = Encoding.UTF8.GetBytes(Declaration) };
            byte[] output;

            // With a default XmlSigner, the test expects DLieu to get the Id "NDTBao" as the
            // signed reference and the Signature element to be stored inside a SERIAL_CTS element.
            Assert.Equal(0, xml.Sign(out output, fixture.Certificate, new XmlSigner()));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(output));
            Assert.Equal("NDTBao", ((XmlElement)doc.GetElementsByTagName("DLieu")[0]).GetAttribute("Id"));
            Assert.Equal("SERIAL_CTS", doc.GetElementsByTagName("Signature")[0].ParentNode.Name);
            Assert.True(Xml.Verify(output));
        }

        [Fact]
        public void XmlSign_ReportsMissingDataTagAndCertificate()
        {
            byte[] output;
            Xml xml = new Xml { data = Encoding.UTF8.GetBytes("<TKhai><Khac/></TKhai>") };
            // No DLieu element gives 8, a null certificate gives 2, and an Xml with no data gives
            // 1. The cast picks the X509Certificate2 overload for null.
            Assert.Equal(8, xml.Sign(out output, fixture.Certificate, new XmlSigner()));
            Assert.Equal(2, xml.Sign(out output, (System.Security.Cryptography.X509Certificates.X509Certificate2)null, new XmlSigner()));
            Assert.Equal(1, new Xml().Sign(out output, fixture.Certificate, new XmlSigner()));
        }

        [Fact]
        public void IvanSignXmlNew_PutsSignatureUnderSignNode_AndVerifies()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Declaration.Replace("</TKhai>", "<CKy_Dvi /></TKhai>"));

            // The Signature goes under the existing CKy_Dvi element found beneath /TKhai.
            NORVOVAN.Ivan.Signning.IvanSign.SignXMLNew(doc, fixture.Certificate, "/TKhai", "CKy_Dvi");

            Assert.Equal("CKy_Dvi", doc.GetElementsByTagName("Signature")[0].ParentNode.Name);
            Assert.True(Xml.Verify(Encoding.UTF8.GetBytes(doc.OuterXml)));
        }

        [Fact]
        public void IvanSignXmlNew_AddsMissingSignNode_AndVerifies()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Declaration);

            // CKy_Dvi is absent here, so SignXMLNew must create it under /TKhai before placing the
            // signature.
            NORVOVAN.Ivan.Signning.IvanSign.SignXMLNew(doc, fixture.Certificate, "/TKhai", "CKy_Dvi");

            Assert.Equal("CKy_Dvi", doc.GetElementsByTagName("Signature")[0].ParentNode.Name);
            Assert.True(Xml.Verify(Encoding.UTF8.GetBytes(doc.OuterXml)));
        }

        [Fact]
        public void PdfSign_SignsAndVerifies_ChangedPdfFails()
        {
            // The title goes into the PDF's metadata, giving the tamper step a known string to
            // replace.
            Pdf pdf = new Pdf(MakePdf("Original title"));
            byte[] signed;

            // A null PdfSigner is accepted and signing still succeeds.
            Assert.Equal(0, pdf.Sign(out signed, fixture.Certificate, null));

            Assert.True(Verify.verifyPdfSignatureByByte(signed));
            // Pdf.Verify returns 0 for an intact signature, 3 after tampering, and 1 for an
            // unsigned file, as tested below.
            Assert.Equal(0, new Pdf(signed).Verify());
            string path = fixture.NewFile("signed.pdf");
            File.WriteAllBytes(path, signed);
            // The certificate read back from the signed file must be the fixture certificate.
            Assert.Equal(fixture.Certificate.Thumbprint, Verify.GetBase64CertificateFromPdfPath(path).Thumbprint);

            // ISO-8859-1 maps each byte to one char and back, so only the title bytes change. Both
            // titles are 14 characters, so the signed byte ranges still line up and only the
            // digest check fails.
            byte[] changed = Encoding.GetEncoding("ISO-8859-1").GetBytes(Encoding.GetEncoding("ISO-8859-1").GetString(signed).Replace("Original title", "Modified title"));
            Assert.False(Verify.verifyPdfSignatureByByte(changed));
            Assert.Equal(3, new Pdf(changed).Verify());
        }

        [Fact]
        public void PdfSign_ReportsPageOutOfRangeAndUnsignedPdf()
        {
            byte[] output;
            // MakePdf produces a one-page document, so page 5 gives 7.
            Assert.Equal(7, new Pdf(MakePdf("t")).Sign(out output, fixture.Certificate, new PdfSigner { page = 5 }));
            Assert.Equal(1, new Pdf(MakePdf("t")).Verify());
            Assert.False(Verify.verifyPdfSignatureByByte(MakePdf("t")));
        }

        [Fact]
        public void VerifyPdf_EarlierSignatureBroken_LastValid_IsNotValid()
        {
            byte[] once;
            Assert.Equal(0, new Pdf(MakePdf("Original title")).Sign(out once, fixture.Certificate, null));
            Encoding latin = Encoding.GetEncoding("ISO-8859-1");
            byte[] twice;
            // The tampered once-signed file is signed again. The second signature is valid over
            // the changed bytes, but both verifiers must still reject the file because the first
            // signature no longer matches.
            Assert.Equal(0, new Pdf(latin.GetBytes(latin.GetString(once).Replace("Original title", "Modified title"))).Sign(out twice, fixture.Certificate, null));
            string path = fixture.NewFile("twice.pdf");
            File.WriteAllBytes(path, twice);

            Assert.False(Verify.verifyPdfSignatureByByte(twice));
            Assert.False(Verify.verifyPdfSignature(path));
        }

        [Fact]
        public void PdfSignMultiplePages_WithImage_FontNotInAppData_Signs()
        {
            // The appearance box runs from (10,10) to (210,110), 200 wide by 100 high, on page 1
            // only, with the image as background.
            PdfSigner signer = new PdfSigner { PagesArray = new[] { 1 }, SetImageBackground = true, llx = 10, lly = 10, urx = 210, ury = 110,
                ImageBase64 = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==" };
            byte[] output;

            Assert.Equal(0, new Pdf(MakePdf("t")).SignMultiplePages(out output, fixture.Certificate, signer));
            Assert.True(Verify.verifyPdfSignatureByByte(output));
        }

        [Fact]
        public void PdfSign_SignatureLargerThanTheReservedSpace_ReportsAnError()
        {
            // a certificate with a hundred alternative names: its signature does not fit the 4000 bytes the PDF keeps for it
            var key = SigningFixture.NewKey();
            var names = new Org.BouncyCastle.Asn1.X509.GeneralNames(Enumerable.Range(0, 100)
                .Select(i => new Org.BouncyCastle.Asn1.X509.GeneralName(Org.BouncyCastle.Asn1.X509.GeneralName.Rfc822Name, "nhanvien" + i + "@donvi-bao-hiem.example.vn")).ToArray());
            var bc = SigningFixture.NewCertificate("CN=Signing Test, O=Security Tests", key, "CN=Local Test CA", fixture.CaKey.Private,
                Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.UtcNow.Ticks + 2), false, null, DateTime.UtcNow.AddYears(1), names);
            var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(SigningFixture.ToPkcs12(bc, key.Private), SigningFixture.Password);
            byte[] output;

            // An oversized signature gives 3 and no output bytes.
            Assert.Equal(3, new Pdf(MakePdf("t")).Sign(out output, certificate, null));
            Assert.Null(output);
        }

        [Fact]
        public void LibMobilePki_SignsPdfHashInTwoSteps_AndRefusesWrongSignature()
        {
            string src = fixture.NewFile("hash.pdf");
            File.WriteAllBytes(src, MakePdf("Hash"));
            string certBase64 = Convert.ToBase64String(fixture.Certificate.RawData);
            RSA key = (RSA)fixture.Certificate.PrivateKey;
            libMobilePki.LibMobilePki lib = new libMobilePki.LibMobilePki();

            // Step one returns the digest to be signed elsewhere for this PDF and certificate.
            WebServiceSignOfficePkcs1.Lib.HashObject hash = lib.GetHashValue(src, certBase64);
            // SignHash with SHA1 takes a 20-byte digest, so the PDF branch's HashValue must be a
            // SHA-1 digest; the Office test uses SHA-256.
            hash.HashSignValue = Convert.ToBase64String(key.SignHash(Convert.FromBase64String(hash.HashValue), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
            string des = fixture.NewFile("hash_signed.pdf");
            // Step two embeds the remotely produced signature and writes the signed PDF.
            lib.SetHashValue(hash, des);

            Assert.True(Verify.verifyPdfSignature(des));

            // A second GetHashValue on the same file yields a digest that the first signature does
            // not match, so SetHashValue must throw.
            WebServiceSignOfficePkcs1.Lib.HashObject other = lib.GetHashValue(src, certBase64);
            other.HashSignValue = hash.HashSignValue;
            Assert.ThrowsAny<Exception>(() => lib.SetHashValue(other, fixture.NewFile("bad.pdf")));
        }

        [Fact]
        public void LibMobilePki_SignsOfficeHashInTwoSteps_TheSignedPackageVerifies()
        {
            // the Office branch takes the extensions .ppt/.pts and reads the file as an OPC package
            string src = fixture.NewFile("hash.pts");
            File.Copy(MakeDocx("Tờ khai"), src);
            string certBase64 = Convert.ToBase64String(fixture.Certificate.RawData);
            RSA key = (RSA)fixture.Certificate.PrivateKey;
            libMobilePki.LibMobilePki lib = new libMobilePki.LibMobilePki();

            WebServiceSignOfficePkcs1.Lib.HashObject hash = lib.GetHashValue(src, certBase64);
            // the remote signer signs the SHA-256 digest of the signature's SignedInfo (RSA-SHA256)
            hash.HashSignValue = Convert.ToBase64String(key.SignHash(Convert.FromBase64String(hash.HashValue), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            string des = fixture.NewFile("hash_signed.pts");
            lib.SetHashValue(hash, des);

            // Verifies the package's digital signature written by SetHashValue under the .pts
            // name.
            Assert.True(Verify.verifyMsSignature(des));
        }

        [Fact]
        public void SimpleSignOffice_SignsDocx_VerifiesAndChangedDocxFails()
        {
            string src = MakeDocx("Nội dung gốc");
            string des = fixture.NewFile("signed.docx");

            Assert.Equal(0, SignOffice.SimpleSignOffice(src, des, fixture.Certificate));

            Assert.True(Verify.verifyMsSignature(des));
            Assert.True(new Office().Verify(File.ReadAllBytes(des)));
            Assert.Equal(fixture.Certificate.Thumbprint, Verify.GetBase64CertificateFromMSPath(des).Thumbprint);
            // The unsigned source must not pass as signed.
            Assert.False(Verify.verifyMsSignature(src));

            // Rewriting the signed document.xml part changes signed content, so verification must
            // fail afterwards.
            using (Package package = Package.Open(des, FileMode.Open, FileAccess.ReadWrite))
            using (Stream stream = package.GetPart(new Uri("/word/document.xml", UriKind.Relative)).GetStream(FileMode.Create))
            {
                byte[] text = Encoding.UTF8.GetBytes("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">sửa</w:document>");
                stream.Write(text, 0, text.Length);
            }
            Assert.False(Verify.verifyMsSignature(des));
        }

        [Fact]
        public void OfficeSign_SignsBytesAndVerifies()
        {
            Office office = new Office { data = File.ReadAllBytes(MakeDocx("a")) };
            byte[] output;

            Assert.Equal(0, office.Sign(out output, fixture.Certificate));

            Assert.True(Verify.verifyMsSignByByte(output));
            // A null certificate gives 2.
            Assert.Equal(2, office.Sign(out output, (System.Security.Cryptography.X509Certificates.X509Certificate2)null));
        }

        [Fact]
        public void CmsSign_AttachedMessageVerifies_ChangedContentFails()
        {
            Cms cms = new Cms { data = Encoding.UTF8.GetBytes("hồ sơ điện tử") };
            byte[] output;

            Assert.Equal(0, cms.Sign(out output, fixture.Certificate));

            SignedCms signed = new SignedCms();
            signed.Decode(output);
            // True means check the signature only, without building or validating the certificate
            // chain.
            signed.CheckSignature(true);
            Assert.Equal(fixture.Certificate.Thumbprint, signed.SignerInfos[0].Certificate.Thumbprint);

            byte[] tampered = (byte[])output.Clone();
            // The content is embedded in the message, so searching for "điện" finds its bytes.
            // Flipping one low bit changes the content without touching any length field, so
            // Decode still succeeds and only CheckSignature fails.
            int at = IndexOf(tampered, Encoding.UTF8.GetBytes("điện"));
            tampered[at] ^= 1;
            SignedCms bad = new SignedCms();
            bad.Decode(tampered);
            Assert.ThrowsAny<CryptographicException>(() => bad.CheckSignature(true));
        }

        [Fact]
        public void CmsSignHash_SignsReadyHash()
        {
            // SignHash signs a digest the caller has already computed; here it is the SHA-256
            // digest of "abc".
            byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("abc"));
            byte[] signature;

            Assert.Equal(0, new Cms { data = hash }.SignHash(out signature, fixture.Certificate));

            RSA key = (RSA)fixture.Certificate.PublicKey.Key;
            // The result must be a PKCS#1 v1.5 RSA signature over that SHA-256 digest, checked
            // with the public key.
            Assert.True(key.VerifyHash(hash, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // A Cms with no data gives 1.
            Assert.Equal(1, new Cms().SignHash(out signature, fixture.Certificate));
        }

        /// <summary>
        /// Returns the index of the first occurrence of part in data, or -1 if there is none; an
        /// empty part matches at 0.
        /// </summary>
        private static int IndexOf(byte[] data, byte[] part)
        {
            // The bound i + part.Length <= data.Length keeps every compared index inside data.
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j]) j++;
                if (j == part.Length) return i;
            }
            return -1;
        }

        /// <summary>
        /// Builds a one-page PDF in memory with the given title and one paragraph; the bytes are
        /// read after Close, once the document is written.
        /// </summary>
        internal static byte[] MakePdf(string title)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Document document = new Document();
                PdfWriter.GetInstance(document, stream);
                document.AddTitle(title);
                document.Open();
                document.Add(new Paragraph("Tờ khai"));
                document.Close();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Builds a minimal docx with one main document part holding the given text and the
        /// package-level officeDocument relationship that points to it.
        /// </summary>
        internal string MakeDocx(string text)
        {
            string path = fixture.NewFile("doc.docx");
            using (Package package = Package.Open(path, FileMode.Create))
            {
                Uri uri = new Uri("/word/document.xml", UriKind.Relative);
                PackagePart part = package.CreatePart(uri, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
                using (Stream stream = part.GetStream(FileMode.Create))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">" + text + "</w:document>");
                    stream.Write(bytes, 0, bytes.Length);
                }
                package.CreateRelationship(uri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
            }
            return path;
        }
    }
}
