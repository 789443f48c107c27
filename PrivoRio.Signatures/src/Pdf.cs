/*
 * Signs PDF documents with an X.509 certificate and checks their existing signatures. It uses
 * iTextSharp for the PDF structure and the .NET CMS classes for the signature bytes. Every Sign
 * overload ends in the three-argument Sign. That method validates input, opens an
 * incremental-update stamper, lays out the visible box and text through the layout helpers, then
 * hashes the signed byte ranges and embeds a CMS blob. SignMultiplePages repeats that call per
 * page, feeding each result back into data so signatures accumulate. Font size and the temporary
 * font path live in instance fields shared by the layout helpers and Sign's cleanup.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.X509;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using PrivoRio.Common;
using PrivoRio.Properties;

namespace PrivoRio.Signatures
{
    public class Pdf : Data
    {
        /// <summary>
        /// Default RGB for signature text, used when the caller gives no colour or one that fails
        /// to parse.
        /// </summary>
        private int colorR = 243;
        private int colorG = 163;
        private int colorB = 95;
        private float startX = 220f;
        /// <summary>
        /// Vertical offset at which signPdfMultiPage places the signature image inside the box.
        /// </summary>
        private float startY = 40f;
        private float colWidth = 150f;
        private float rowHeight = 75f;
        private int MAP_LINE = 5;
        /// <summary>
        /// Appearance font size; signPdfDescription overwrites it with a positive SigTextSize, and
        /// that value stays on this instance for later calls.
        /// </summary>
        private int BASE_FONT_SIZE = 6;
        /// <summary>
        /// Path of a font file written to the temp folder when the AppData font is absent; Sign
        /// deletes it in its finally block. Before any write it is null, and File.Exists(null) is
        /// simply false.
        /// </summary>
        private string tempFileToRemove;
        /// <summary>
        /// Document bytes to sign or verify; SignMultiplePages and the incremental-update fallback
        /// in Sign replace them with rewritten bytes.
        /// </summary>
        public byte[] data { get; set; }

        public Pdf()
        {
        }

        public Pdf(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Discards the status code; output stays null whenever signing did not produce a document.
        /// </summary>
        public override byte[] Sign()
        {
            byte[] output;
            Sign(out output);
            return output;
        }

        /// <summary>Kiểm tra mọi chữ ký trong PDF: 0 hợp lệ, 1 không có dữ liệu hoặc chưa ký, 3 chữ ký không hợp lệ.</summary>
        public override int Verify()
        {
            if (this.data == null || this.data.Length == 0)
            {
                return 1;
            }
            // PdfReader parses the whole document, so malformed input throws out of Verify instead
            // of returning a code.
            AcroFields fields = new PdfReader(this.data).AcroFields;
            IList<string> names = fields.GetSignatureNames();
            if (names.Count == 0)
            {
                return 1;
            }
            foreach (string name in names)
            {
                // VerifySignature builds the PKCS#7 object for the named field, and Verify checks
                // it against the covered bytes; the first failing signature decides the result.
                if (!fields.VerifySignature(name).Verify())
                {
                    return 3;
                }
            }
            return 0;
        }

        public int Sign(out byte[] output)
        {
            // If the store lookup yields null, the three-argument Sign reports it with code 2.
            var x509 = (X509Certificate2)new CertificateHandle().LoadCertificateFromWindowsStore();
            return Sign(out output, x509, null);
        }

        public int Sign(out byte[] output, string serial)
        {
            var x509 = (X509Certificate2)new CertificateHandle().GetCertificate(serial);
            return Sign(out output, x509, null);
        }

        /// <summary>
        /// Return codes: 0 signed, 1 empty data, 2 no certificate, 4 no private key, 7 requested
        /// page beyond the page count, 3 any other failure. A null signer means the default box
        /// position on page 1 and the default text.
        /// </summary>
        public int Sign(out byte[] output, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, PdfSigner signer)
        {
            PdfReader pdfReader;
            iTextSharp.text.pdf.PdfSignatureAppearance appearance;

            output = null;

            if (this.data == null || this.data.Length == 0)
            {
                Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_InvalidData);
                return 1;
            }
            else if (certificate == null)
            {
                Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_CertificateNotFound);
                return 2;
            }
            else if (certificate.PrivateKey == null)
            {
                Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_PrivateKeyNotFound);
                return 4;
            }
            else
                pdfReader = null;

            try
            {
                pdfReader = new PdfReader(this.data);

                // Only the upper bound is checked; page 0 or a negative page passes here, and the
                // single-page layout then falls back to page 1 when SetVisibleSignature rejects
                // it.
                if (signer != null && pdfReader != null && signer.page > pdfReader.NumberOfPages)
                {
                    Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_SigPositionIsNotExist);
                    return 7;
                }

                MemoryStream outputStream = new MemoryStream();
                try
                {
                    // '7' writes a PDF 1.7 header, null keeps the work in memory, and true appends
                    // an incremental update so earlier signatures stay intact.
                    PdfStamper signatureStamper = PdfStamper.CreateSignature(pdfReader, outputStream, '7', null, true);
                    try
                    {
                        X509CertificateParser cp = new X509CertificateParser();
                        // The chain holds only the end certificate; its CN supplies the default
                        // signer name.
                        Org.BouncyCastle.X509.X509Certificate[] chain = { (Org.BouncyCastle.X509.X509Certificate)cp.ReadCertificate(certificate.RawData) };

                        appearance = signatureStamper.SignatureAppearance;
                        // SetImageBackground selects the hand-drawn layer layout; otherwise the
                        // box is placed from the existing signature count and the text is set by
                        // signPdfDescription.
                        if (signer != null && signer.SetImageBackground)
                        {
                            signPdfMultiPage(appearance, chain, signer);
                        }
                        else
                        {
                            signPdfSinglePage(appearance, pdfReader.AcroFields.GetSignatureNames().Count, chain, signer);
                            signPdfDescription(appearance, chain, signer);
                        }
                        // Must run last: it closes the appearance, which finishes writing the
                        // stamper's output into outputStream, so ToArray reads the complete signed
                        // file.
                        signPdfContent(appearance, certificate, chain);

                        output = outputStream.ToArray();
                    }
                    finally
                    {
                        if (signatureStamper != null) signatureStamper.Dispose();
                    }
                }
                finally
                {
                    if (outputStream != null) outputStream.Dispose();
                }

                return 0;
            }
            catch (Exception ex)
            {
                Utils.LOG(LogLevel.Information, ex.Message);
                // Matching is by message text, so any other wording from the library skips this
                // path and returns 3.
                if (ex.Message.ToLower().Contains("an incremental update must be appended"))
                {
                    pdfReader = null;
                    pdfReader = new PdfReader(this.data);
                    // Rewrites the document as a fresh PDF 1.5 file with full compression,
                    // removing form fields and unused objects, so the retry can append to a plain
                    // base. RemoveFields drops existing signature fields too, and this.data is
                    // replaced with the rewritten bytes.
                    using (var memoryStream1 = new MemoryStream())
                    {
                        PdfStamper stamper1;
                        stamper1 = new PdfStamper(pdfReader, memoryStream1, '5');
                        stamper1.Writer.SetPdfVersion(PdfWriter.PdfVersion15);
                        stamper1.Writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
                        pdfReader.RemoveFields();
                        pdfReader.RemoveUnusedObjects();
                        stamper1.Reader.RemoveUnusedObjects();
                        stamper1.SetFullCompression();
                        stamper1.Writer.SetFullCompression();
                        stamper1.Close();
                        this.data = memoryStream1.ToArray();
                    }
                    pdfReader = new PdfReader(this.data);

                    using (var MemoryStreamOuput = new MemoryStream())
                    {
                        // (Char)0 keeps the rewritten file's version; this retry always uses the
                        // single-page layout, even when SetImageBackground is set.
                        using (var stamper = PdfStamper.CreateSignature(pdfReader, MemoryStreamOuput, (Char)0, null, true))
                        {
                            X509CertificateParser p = new X509CertificateParser();
                            Org.BouncyCastle.X509.X509Certificate[] chain = { (Org.BouncyCastle.X509.X509Certificate)p.ReadCertificate(certificate.RawData) };

                            appearance = stamper.SignatureAppearance;
                            signPdfSinglePage(appearance, pdfReader.AcroFields.GetSignatureNames().Count, chain, signer);
                            signPdfDescription(appearance, chain, signer);
                            signPdfContent(appearance, certificate, chain);
                            output = MemoryStreamOuput.ToArray();
                        }
                    }

                    return 0;
                }

                // Any other exception yields 3 with output still null.
                return 3;
            }
            finally
            {
                // Runs on every path, including the early return of 7, so the reader is closed and
                // any temp font file written by a layout helper is deleted.
                if (pdfReader != null) pdfReader.Close();
                if (File.Exists(tempFileToRemove)) File.Delete(tempFileToRemove);
            }
        }

        /// <summary>
        /// Requires a non-null signer. Signs each page in PagesArray in order by calling Sign on
        /// the current data and then replacing data with the result, so each pass adds one more
        /// incremental signature. Codes: 6 no pages, 5 unexpected exception, otherwise the first
        /// failing Sign code.
        /// </summary>
        public int SignMultiplePages(out byte[] output, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, PdfSigner signer)
        {
            output = null;

            if (signer.PagesArray == null || signer.PagesArray.Length == 0)
            {
                return 6;
            }

            try
            {
                byte[] outputByte = null;
                int nextPage = 0;
                var sigPages = signer.PagesArray;

                for (int i = 0; i < sigPages.Length; i++)
                {
                    int totalSigPage = sigPages[i];
                    // Mutates the caller's signer; afterwards its page holds the last page
                    // attempted.
                    signer.page = totalSigPage;
                    int result = Sign(out outputByte, certificate, signer);

                    if (result == 0)
                    {
                        nextPage++;
                        this.data = outputByte;
                        output = outputByte;
                    }
                    else
                    {
                        // A page past the end after at least one success ends the loop as success.
                        // Example: PagesArray {1, 2, 9} on a 3-page file signs pages 1 and 2. Page
                        // 9 returns 7, which becomes 0, and output holds the two-signature
                        // document.
                        if (result == 7 && nextPage > 0)
                        {
                            result = 0;
                        }

                        // On other failures output keeps the last successfully signed bytes, or
                        // null if the first page failed.
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.LOG(LogLevel.Error, ex.Message);
                return 5;
            }

            return 0;
        }

        private void signPdfContent(
            PdfSignatureAppearance sap,
            X509Certificate2 certificate,
            Org.BouncyCastle.X509.X509Certificate[] chain)
        {
            try
            {
                // No private key is given because the signature is computed outside iText by
                // SignHash.
                sap.SetCrypto(null, chain, null, PdfSignatureAppearance.SelfSigned);

                // With the adbe.pkcs7.sha1 sub-filter, Contents hold a PKCS#7 over the SHA-1
                // digest of the signed byte ranges.
                PdfSignature signature = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);
                signature.Date = new PdfDate(sap.SignDate);
                signature.Name = PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");
                signature.Reason = sap.Reason;
                signature.Location = sap.Location;

                sap.CryptoDictionary = signature;

                // Bytes reserved for Contents in the file: 4000 signature bytes written as 8000
                // hex digits plus two angle brackets. It must stay consistent with the 4000-byte
                // buffer below.
                const int contentEstimated = 8002;
                System.util.NullValueDictionary<PdfName, int> exc = new System.util.NullValueDictionary<PdfName, int>();
                exc[PdfName.Contents] = contentEstimated;

                // PreClose writes the document with the Contents placeholder and fixes the byte
                // ranges; RangeStream then yields every byte except that placeholder.
                sap.PreClose(exc);

                HashAlgorithm sha1 = new SHA1CryptoServiceProvider();
                Stream s = sap.RangeStream;

                byte[] buff = new byte[8192];
                int read;

                // Hashes in 8192-byte chunks; TransformFinalBlock with zero length finishes the
                // digest so Hash can be read.
                while ((read = s.Read(buff, 0, 8192)) > 0)
                {
                    sha1.TransformBlock(buff, 0, read, buff, 0);
                }
                sha1.TransformFinalBlock(buff, 0, 0);

                byte[] hashDocSign = SignHash(sha1.Hash, certificate, false);
                // Zero-padded to exactly the reserved size; a CMS blob longer than 4000 bytes
                // makes Array.Copy throw, which is logged and rethrown to Sign.
                byte[] paddedSig = new byte[4000];
                System.Array.Copy(hashDocSign, 0, paddedSig, 0, hashDocSign.Length);

                PdfDictionary dic2 = new PdfDictionary();
                dic2.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));

                // Close writes the padded Contents into the placeholder and completes the output.
                sap.Close(dic2);
            }
            catch (Exception ex)
            {
                Utils.LOG(LogLevel.Error, ex.Message);
                // Rethrown so Sign's catch picks the code: 3, or the incremental-update retry.
                throw;
            }
        }

        /// <summary>
        /// Wraps the digest as CMS content; with detached false the digest itself is embedded in
        /// the SignedData. EndCertOnly attaches just the signing certificate, and ComputeSignature
        /// signs with that certificate's private key, with silent false allowing UI such as a PIN
        /// prompt.
        /// </summary>
        private byte[] SignHash(byte[] pkDigest, X509Certificate2 certificate, bool detached)
        {
            SignedCms signedCms3 = new SignedCms(new ContentInfo(pkDigest), detached);
            CmsSigner signer2 = new CmsSigner(certificate);
            signer2.IncludeOption = X509IncludeOption.EndCertOnly;
            signedCms3.ComputeSignature(signer2, false);
            return signedCms3.Encode();
        }

        /// <summary>
        /// Returns newHeight scaled by width/height, keeping the aspect ratio. Example: height 100,
        /// width 200 and newHeight 50 give 100. A zero height gives infinity or NaN.
        /// </summary>
        private float ResizeWidth(float height, float width, float newHeight)
        {
            float ratio = 0;
            ratio = width / height;
            return newHeight * ratio;
        }

        /// <summary>
        /// Mirror of ResizeWidth: returns newWidth times height/width.
        /// </summary>
        private float ResizeHeight(float height, float width, float newWidth)
        {
            float ratio = 0;
            ratio = height / width;
            return newWidth * ratio;
        }

        /// <summary>
        /// Parses "hour:minute:second day/month/year", with time and date separated by one space.
        /// Too few parts, non-numeric fields or an impossible date all yield DateTime.Now, and
        /// parse errors are logged. Parts beyond the third are ignored.
        /// </summary>
        public DateTime ConvertStringToDateTime(string SigningTime)
        {
            try
            {
                string[] d = SigningTime.Split(' ');

                if (d.Length > 1)
                {
                    string[] ts = d[0].Split(':');

                    if (ts.Length > 2)
                    {
                        int hour = int.Parse(ts[0]);
                        int mis = int.Parse(ts[1]);
                        int second = int.Parse(ts[2]);

                        string[] ds = d[1].Split('/');

                        if (ds.Length > 2)
                        {
                            int day = int.Parse(ds[0]);
                            int month = int.Parse(ds[1]);
                            int year = int.Parse(ds[2]);

                            DateTime dateTime = new DateTime(year, month, day, hour, mis, second);
                            return dateTime;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.LOG(LogLevel.Error, ex.Message);
            }

            return DateTime.Now;
        }

        private void signPdfDescription(iTextSharp.text.pdf.PdfSignatureAppearance appearance, Org.BouncyCastle.X509.X509Certificate[] chain, PdfSigner signer)
        {
            // Sets SignDate to now; signPdfContent later copies it into the signature dictionary,
            // so this must run before signPdfContent.
            appearance.SignDate = DateTime.Now;

            string description = "";
            string name = iTextSharp.text.pdf.PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");
            DateTime signingTime = appearance.SignDate;

            if (signer != null)
            {
                if (signer.Signer != null)
                    name = signer.Signer;

                // SigningTime changes only the displayed text; the signature dictionary keeps
                // SignDate.
                if (signer.SigningTime != null)
                    signingTime = ConvertStringToDateTime(signer.SigningTime);

                if (signer.Description != null)
                    description = signer.Description;
            }

            // The font is expected under the user's AppData folder. When it is absent, the
            // embedded font resource is written to a uniquely named temp file, which Sign deletes.
            String fontPDFPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Message.UtilsMessage.Common_FontPath;
            Utils.LOG(LogLevel.Information, fontPDFPath);

            iTextSharp.text.Font font = null;

            if (!File.Exists(fontPDFPath))
            {
                byte[] data = Resources.NinaSignicat;

                #region Copy File Far From System
                string tempFileName = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + Message.UtilsMessage.Common_Font_TTF;
                FileUtils.WriteFileFromByte(data, tempFileName);

                fontPDFPath = tempFileName;

                // Need To Delete
                tempFileToRemove = tempFileName;
                #endregion
            }

            if (File.Exists(fontPDFPath))
            {
                if (signer != null && signer.SigTextSize > 0)
                {
                    // Stored in the field, so the size carries into later signings on this
                    // instance, including signPdfMultiPage's default size.
                    BASE_FONT_SIZE = signer.SigTextSize;
                }

                int bgColorR = this.colorR;
                int bgColorG = this.colorG;
                int bgColorB = this.colorB;

                try
                {
                    // Expects "R,G,B" with exactly three parts, e.g. "0,0,255". Any other part
                    // count keeps the defaults silently, while a non-numeric part throws and
                    // resets all three to the defaults.
                    if (signer != null && !String.IsNullOrEmpty(signer.SigColorRGB))
                    {
                        string[] rgbs = signer.SigColorRGB.Split(',');
                        if (rgbs.Length == 3)
                        {
                            bgColorR = int.Parse(rgbs[0]);
                            bgColorG = int.Parse(rgbs[1]);
                            bgColorB = int.Parse(rgbs[2]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_Error_RGB_Format);
                    Utils.LOG(LogLevel.Information, ex.Message);
                    bgColorR = this.colorR;
                    bgColorG = this.colorG;
                    bgColorB = this.colorB;
                }

                iTextSharp.text.BaseColor bgColor = new iTextSharp.text.BaseColor(bgColorR, bgColorG, bgColorB);

                // Loads the font as embedded, and disabling subsetting embeds the full font.
                font = iTextSharp.text.FontFactory.GetFont(fontPDFPath, Message.UtilsMessage.Common_FontNamePDF, true, BASE_FONT_SIZE, iTextSharp.text.Font.NORMAL, bgColor);
                font.Size = BASE_FONT_SIZE;
                font.BaseFont.Subset = false;
                appearance.Layer2Font = font;

                // OnlyDescription shows the caller's description alone; otherwise the template
                // names the signer and time, switching to a shorter template when the name is
                // empty.
                if (signer != null && signer.OnlyDescription)
                {
                    appearance.Layer2Text = description;
                }
                else
                {
                    if (name.Equals(""))
                    {
                        appearance.Layer2Text = String.Format("Chữ ký Số đã được sử dụng ngày {0} bởi {1}.\n", signingTime, description);
                    }
                    else
                    {
                        appearance.Layer2Text = String.Format("Chữ ký Số đã được sử dụng bởi {0} ngày {1}.\n{2}.", name, signingTime, description);
                    }
                }
            }
            else if (signer != null && signer.OnlyDescription)
            {
                appearance.Layer2Text = description;
            }
            else
            {
                if (name.Equals(""))
                {
                    appearance.Layer2Text = String.Format("Chữ ký Số đã được sử dụng ngày {0} bởi {1}.\n", signingTime, description);
                }
                else
                {
                    appearance.Layer2Text = String.Format("Chữ ký Số đã được sử dụng bởi {0} ngày {1}.\n{2}", name, signingTime, description);
                }
            }

            iTextSharp.text.Image signatureImage = null;

            // A base64 image switches rendering to graphic plus description; bad base64 or
            // unreadable image data falls back to text only.
            if (signer != null && signer.ImageBase64 != null)
            {
                appearance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.GraphicAndDescription;

                try
                {
                    signatureImage = iTextSharp.text.Image.GetInstance(Convert.FromBase64String(signer.ImageBase64));
                    appearance.SignatureGraphic = signatureImage;
                }
                catch (Exception ex)
                {
                    Utils.LOG(LogLevel.Information, ex.Message);
                    appearance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.Description;
                }
            }
            else
            {
                appearance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.Description;
            }

            // Acro6Layers is set only when ValidationOption is false; otherwise the library
            // default stands.
            if (signer != null && !signer.ValidationOption)
            {
                appearance.Acro6Layers = true;
            }
        }

        /// <summary>
        /// Without a signer, places a 150×75 box on page 1, on a grid of five per row based on how
        /// many signatures already exist. Example: a count of 7 gives llx 240, lly 45, urx 390, ury
        /// 120. With a signer, its coordinates and page replace all of that.
        /// </summary>
        private void signPdfSinglePage(iTextSharp.text.pdf.PdfSignatureAppearance appearance, int totalSigPage, Org.BouncyCastle.X509.X509Certificate[] chain, PdfSigner signer)
        {
            float llx = 120 * (totalSigPage % 5);
            float lly = 45 * (totalSigPage / 5);

            float urx = llx + 150;
            float ury = lly + 75;

            int pageShow = 1;
            if (signer != null)
            {
                llx = signer.llx;
                lly = signer.lly;
                urx = signer.urx;
                ury = signer.ury;
                pageShow = signer.page;
            }

            try
            {
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(llx, lly, urx, ury), pageShow, null);
            }
            catch (Exception ex)
            {
                Utils.LOG(LogLevel.Information, ex.Message);
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(llx, lly, urx, ury), 1, null);
            }
        }

        /// <summary>
        /// Called only when SetImageBackground is set, so signer is non-null. Draws directly into
        /// layer 2: the image, then two left-aligned text lines. With no image, only the box is set
        /// and nothing is drawn. signPdfDescription is skipped on this path, so SignDate is
        /// whatever the appearance already holds.
        /// </summary>
        private void signPdfMultiPage(iTextSharp.text.pdf.PdfSignatureAppearance appearance, Org.BouncyCastle.X509.X509Certificate[] chain, PdfSigner signer)
        {
            appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(signer.llx, signer.lly, signer.urx, signer.ury), signer.page, null);

            if (!String.IsNullOrEmpty(signer.ImageBase64))
            {
                String fontPDFPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Message.UtilsMessage.Common_FontPath;
                // Same font fallback as signPdfDescription, recording the temp file for deletion
                // by Sign.
                if (!File.Exists(fontPDFPath))
                {
                    fontPDFPath = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + Message.UtilsMessage.Common_Font_TTF;
                    FileUtils.WriteFileFromByte(Resources.NinaSignicat, fontPDFPath);
                    tempFileToRemove = fontPDFPath;
                }
                iTextSharp.text.Font font = null;
                font = iTextSharp.text.FontFactory.GetFont(fontPDFPath, Message.UtilsMessage.Common_FontNamePDF, true, BASE_FONT_SIZE, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Blue);

                if (signer.SigTextSize > 0)
                {
                    font.Size = signer.SigTextSize;
                }
                else
                {
                    font.Size = BASE_FONT_SIZE;
                }

                font.BaseFont.Subset = false;
                appearance.Layer2Font = font;
                // On this path Acro6Layers follows ValidationOption directly.
                appearance.Acro6Layers = signer.ValidationOption;
                iTextSharp.text.Image signatureImage = iTextSharp.text.Image.GetInstance(Convert.FromBase64String(signer.ImageBase64));

                float newHeight = ResizeHeight(signatureImage.Width, signatureImage.Height, signer.ury - signer.lly);
                float newWidth = ResizeWidth(signatureImage.Width, signatureImage.Height, signer.urx - signer.llx);

                signatureImage.ScaleToFit(newHeight, newWidth);

                float x = (signer.urx - signer.llx - newHeight) / 2;
                // The image sits startY (40) units above the bottom of the box.
                signatureImage.SetAbsolutePosition(x, startY);

                appearance.GetLayer(2).AddImage(signatureImage);

                appearance.GetLayer(2).BeginText();

                int bgColorR = this.colorR;
                int bgColorG = this.colorG;
                int bgColorB = this.colorB;

                try
                {
                    if (!String.IsNullOrEmpty(signer.SigColorRGB))
                    {
                        string[] rgbs = signer.SigColorRGB.Split(',');
                        if (rgbs.Length == 3)
                        {
                            bgColorR = int.Parse(rgbs[0]);
                            bgColorG = int.Parse(rgbs[1]);
                            bgColorB = int.Parse(rgbs[2]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.LOG(LogLevel.Information, Message.UtilsMessage.Common_Error_RGB_Format);
                    Utils.LOG(LogLevel.Information, ex.Message);
                    bgColorR = this.colorR;
                    bgColorG = this.colorG;
                    bgColorB = this.colorB;
                }

                // Text fill colour comes from SigColorRGB, with the same parsing rules as
                // signPdfDescription.
                appearance.GetLayer(2).SetRgbColorFill(bgColorR, bgColorG, bgColorB);
                appearance.GetLayer(2).SetFontAndSize(font.BaseFont, font.Size);

                string signer1 = iTextSharp.text.pdf.PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");
                DateTime signingTime = appearance.SignDate;

                if (signer != null)
                {
                    if (signer.Signer != null)
                        signer1 = signer.Signer;

                    if (signer.SigningTime != null)
                    {
                        signingTime = ConvertStringToDateTime(signer.SigningTime);
                    }
                }

                // Text starts 5 units from the left edge, at two thirds of the box height, and the
                // second line sits 20 units lower. Example: box height 75 gives baselines at 50
                // and 30.
                appearance.GetLayer(2).ShowTextAligned(iTextSharp.text.Element.ALIGN_LEFT, Message.UtilsMessage.Common_SigDescriptionExist + signer1, 5, (signer.ury - signer.lly) * 2 / 3, 0);
                // Formats signingTime with a format string taken from the message resources.
                string time = String.Format(Message.UtilsMessage.Common_SigDateSignDefaultStandard, signingTime);
                appearance.GetLayer(2).ShowTextAligned(iTextSharp.text.Element.ALIGN_LEFT, time, 5, (signer.ury - signer.lly) * 2 / 3 - 20, 0);
                appearance.GetLayer(2).EndText();
            }
        }
    }
}
