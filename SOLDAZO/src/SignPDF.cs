/*
 * Signs PDF files with a certificate from the current user's stores, doing the RSA step outside
 * iTextSharp. SimpleSignPDF reserves a signature field, hashes the byte ranges iTextSharp exposes,
 * has SignHash sign the authenticated attributes with the certificate's private key, then wraps
 * the result as PKCS#7 and writes it into the reserved Contents slot. GetCertificate and
 * GetCertificateBySerial choose that certificate from what GetAllCertificates gathers. SignMsg
 * builds a CMS signature and attaches a time-stamp token from GetTimestamp as an unsigned
 * attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography.Pkcs;

namespace SOLDAZO
{
    public class SignPDF {
        /// <summary>
        /// Set only on the 100 and 101 paths and never cleared, so a later success leaves the
        /// previous message in place.
        /// </summary>
        public static string errorPDF;
        public SignPDF() { }

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern int GetForegroundWindow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SimpleSignPDF(string fileName, string output, X509Certificate2 signCert) {
            // A file that cannot be opened exclusively for read/write returns 400 before any other
            // check; a missing file does not count as locked here.
            if (IsFileLocked(fileName))
            {
                return 400;
            }
            if (signCert == null)
            {
                errorPDF = StringTable.Strings.PfwNBHN6M(1578);
                return 100;
            }
            try
            {
                // The comparison is on the path strings exactly as given; identical paths or an
                // empty output return 101.
                if (fileName.Equals(output) || string.IsNullOrEmpty(output))
                {
                    errorPDF = StringTable.Strings.PfwNBHN6M(1636);
                    return 101;
                }
                X509CertificateParser x509CertificateParser = new X509CertificateParser();
                // The chain holds only the signing certificate, converted from its DER bytes to
                // BouncyCastle form; no intermediate certificates are added.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[]
                {
                    x509CertificateParser.ReadCertificate(signCert.RawData)
                };
                PdfReader reader = new PdfReader(fileName);
                FileStream os = new FileStream(output, FileMode.Create, FileAccess.ReadWrite, FileShare.Write);
                // The '\0' version keeps the source PDF version, and true appends an incremental
                // revision so the existing bytes stay unchanged.
                PdfStamper stamper = PdfStamper.CreateSignature(reader, os, '\0', null, true);
                PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                // The box sits at the lower left of page 1, spanning x 1 to 200 and y 1 to 100
                // points.
                iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(1f, 1f, 200f, 100f);
                appearance.SetVisibleSignature(pageSize, 1, null);
                appearance.SignDate = DateTime.Now;
                // Only the chain is supplied, with no private key, because the signature bytes
                // come later from SignHash.
                appearance.SetCrypto(null, chain, null, null);
                BaseFont baseFont = BaseFont.CreateFont(StringTable.Strings.PfwNBHN6M(2016), StringTable.Strings.PfwNBHN6M(2040), true, true, Properties.Resources.SignatureFont(), null);
                // Subsetting is off, so the whole embedded font goes into the file.
                baseFont.Subset = false;
                iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, 10f);
                font.Color = iTextSharp.text.BaseColor.Red;
                appearance.Layer2Font = font;
                appearance.Acro6Layers = true;
                appearance.Render = PdfSignatureAppearance.SignatureRender.Description;
                // The signer name shown in the dictionary is read from a subject field of the
                // signing certificate.
                PdfSignature dic = new PdfSignature(PdfName.AdobePpklite, new PdfName(StringTable.Strings.PfwNBHN6M(2064)))
                {
                    Date = new PdfDate(appearance.SignDate),
                    Name = PdfPkcs7.GetSubjectFields(chain[0]).GetField(StringTable.Strings.PfwNBHN6M(2106))
                };
                appearance.CryptoDictionary = dic;
                System.util.NullValueDictionary<PdfName, int> table2 = new System.util.NullValueDictionary<PdfName, int>();
                // 20002 is 10000 bytes at two hex digits each plus two delimiters, matching the
                // estimatedSize buffer written at the end.
                table2[PdfName.Contents] = 20002;
                // PreClose fixes the byte ranges around the reserved Contents hole; RangeStream
                // and Close both depend on it having run first.
                appearance.PreClose(table2);
                PdfPkcs7 sgn = new PdfPkcs7(null, chain, null, StringTable.Strings.PfwNBHN6M(2114), false);
                IDigest sha = DigestUtilities.GetDigest(StringTable.Strings.PfwNBHN6M(2114));
                // The range stream covers the whole output except the Contents hole, fed to the
                // digest in 8192-byte chunks.
                Stream s = appearance.RangeStream;
                byte[] data = new byte[8192];
                int count;
                while ((count = s.Read(data, 0, data.Length)) > 0)
                {
                    sha.BlockUpdate(data, 0, count);
                }
                byte[] hash = new byte[sha.GetDigestSize()];
                sha.DoFinal(hash, 0);
                // The same signtime must reach both GetAuthenticatedAttributeBytes and
                // GetEncodedPkcs7, since the attributes signed here are rebuilt there and must
                // match byte for byte.
                DateTime signtime = DateTime.Now;
                byte[] ocsp = null;
                int estimatedSize = 10000;
                // These DER attribute bytes, which embed the document hash, are what SignHash
                // signs, not the hash itself.
                byte[] sh = PdfPkcs7.GetAuthenticatedAttributeBytes(hash, signtime, ocsp);
                byte[] encodedSig;
                try
                {
                    encodedSig = SignHash(signCert, sh);
                }
                catch (Exception)
                {
                    // Any signing failure, including a missing or non-RSA key, closes the stream
                    // and reader and returns 500.
                    os.Close();
                    reader.Close();
                    return 500;
                }
                sgn.SetExternalDigest(encodedSig, hash, StringTable.Strings.PfwNBHN6M(2126));
                byte[] paddedSig = new byte[estimatedSize];
                byte[] encodedPKCS = sgn.GetEncodedPkcs7(hash, signtime, null, ocsp);
                // Array.Copy throws if the encoded PKCS#7 exceeds 10000 bytes; shorter output is
                // zero-padded to fill the reserved slot exactly.
                System.Array.Copy(encodedPKCS, 0, paddedSig, 0, encodedPKCS.Length);
                PdfDictionary dic2 = new PdfDictionary();
                dic2.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));
                // Close writes the padded signature into the reserved hole and finishes the output
                // file; 0 means success.
                appearance.Close(dic2);
                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static byte[] SignHash(X509Certificate2 cert, byte[] data) {
            // Ký SHA-1 (PKCS#1) bằng khóa bí mật của chứng thư (thay CryptoAPI, không có trên Mono)
            RSA key = (RSA)cert.PrivateKey;
            if (key == null)
            {
                throw new CryptographicException("Private key not found");
            }
            // SignData hashes its input with SHA-1 before PKCS#1 v1.5 padding, so callers pass raw
            // bytes rather than a digest.
            return key.SignData(data, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
        }

        public static byte[] SignMsg(byte[] msg, X509Certificate2 signerCert, bool detached)
        {
            // When detached is true the encoded result omits msg and carries only the signature
            // over it.
            ContentInfo contentInfo = new ContentInfo(msg);
            SignedCms signedCms = new SignedCms(contentInfo, detached);
            CmsSigner cmsSigner = new CmsSigner(signerCert);
            // Only the signer's own certificate is embedded, not its chain.
            cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
            signedCms.ComputeSignature(cmsSigner, false);
            byte[] empty = signedCms.Encode();
            CmsSignedData cmsSignedData = new CmsSignedData(empty);
            SignerInformationStore signers = cmsSignedData.GetSignerInfos();
            SignerInformation firstSigner = null;
            // ComputeSignature ran once with a single CmsSigner, so the first signer found is the
            // only one.
            foreach (SignerInformation signer in signers.GetSigners())
            {
                firstSigner = signer;
                break;
            }
            byte[] signature = firstSigner.GetSignature();
            // The time-stamp is taken over this signer's signature value and added as an unsigned
            // attribute, leaving the signed attributes untouched.
            Org.BouncyCastle.Asn1.Cms.AttributeTable attributes = new Org.BouncyCastle.Asn1.Cms.AttributeTable(GetTimestamp(signature));
            firstSigner = SignerInformation.ReplaceUnsignedAttributes(firstSigner, attributes);
            ArrayList list = new ArrayList();
            list.Add(firstSigner);
            // ReplaceSigners rebuilds the signed data around the updated signer while keeping its
            // content and certificates.
            cmsSignedData = CmsSignedData.ReplaceSigners(cmsSignedData, new SignerInformationStore(list.Cast<SignerInformation>()));
            empty = cmsSignedData.GetEncoded();
            return empty;
        }

        public static Asn1EncodableVector GetTimestamp(byte[] signature)
        {
            // The digest of the signature bytes, not the signature itself, is what goes to the
            // time-stamp server.
            byte[] digest = DigestUtilities.CalculateDigest(StringTable.Strings.PfwNBHN6M(2114), signature);
            // A null TSA.TsaUrl falls back to a default from StringTable.Strings.PfwNBHN6M.
            ITsaClient tsaClient = new TsaClientBouncyCastle(TSA.TsaUrl ?? StringTable.Strings.PfwNBHN6M(858), null, null);
            string oid = StringTable.Strings.PfwNBHN6M(2136);
            Asn1InputStream asn1InputStream = new Asn1InputStream(new MemoryStream(tsaClient.GetTimeStampToken(null, digest)));
            Asn1EncodableVector result = new Asn1EncodableVector();
            Asn1EncodableVector attribute = new Asn1EncodableVector();
            // Builds one attribute as SEQUENCE { OID, SET { token } }; result holds that single
            // attribute for AttributeTable.
            attribute.Add(new DerObjectIdentifier(oid));
            // The token bytes must decode to an ASN.1 sequence, or the cast throws.
            Asn1Sequence sequence = (Asn1Sequence)asn1InputStream.ReadObject();
            attribute.Add(new DerSet((Asn1Encodable)sequence));
            result.Add(new DerSequence(attribute));
            return result;
        }

        /// <summary>
        /// FileNotFoundException must be caught before IOException, which it derives from;
        /// DirectoryNotFoundException still lands in the IOException branch and returns true, while
        /// access errors propagate.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            FileStream fileStream = null;
            FileInfo fileInfo = new FileInfo(path);
            try
            {
                fileStream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return false;
        }

        public static byte[] FileToByteArray(string fileName)
        {
            byte[] result = null;
            // Reads the whole file in one call, sized by FileInfo.Length.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fs);
            long length = new FileInfo(fileName).Length;
            result = binaryReader.ReadBytes((int)length);
            fs.Close();
            binaryReader.Close();
            return result;
        }

        private static byte[] ReadStreamToEnd(Stream input)
        {
            // Copies the stream in 16 KB chunks until Read returns 0; ToArray takes the bytes
            // before the memory stream is disposed.
            byte[] buffer = new byte[16384];
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                int count2;
                while ((count2 = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, count2);
                }
                return memoryStream.ToArray();
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Dispose();
                }
            }
        }

        private static X509Certificate2Collection GetAllCertificates()
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            // Certificates from all three CurrentUser stores are merged without removing
            // duplicates, so the same certificate can appear more than once.
            X509Store store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Store store2 = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store2.Open(OpenFlags.ReadOnly);
            X509Store store3 = new X509Store(StoreName.TrustedPeople, StoreLocation.CurrentUser);
            store3.Open(OpenFlags.ReadOnly);
            try
            {
                collection.AddRange(store.Certificates);
                collection.AddRange(store2.Certificates);
                collection.AddRange(store3.Certificates);
            }
            finally
            {
                store.Close();
                store2.Close();
                store3.Close();
            }
            return collection;
        }

        public static X509Certificate2 GetCertificate(IntPtr parentHandle)
        {
            // Only certificates with a private key are offered; cancelling the dialog or an empty
            // list returns null.
            X509Certificate2[] array = GetAllCertificates().Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToArray();
            X509Certificate2Collection certs2 = new X509Certificate2Collection(array);
            X509Certificate2Collection x509Certificate2Collection = X509Certificate2UI.SelectFromCollection(certs2, StringTable.Strings.PfwNBHN6M(2192), StringTable.Strings.PfwNBHN6M(2230), X509SelectionFlag.SingleSelection, parentHandle);
            if (x509Certificate2Collection.Count != 0)
            {
                return x509Certificate2Collection[0];
            }
            return null;
        }

        public static X509Certificate2 GetCertificateBySerial(IntPtr parentHandle, string serial)
        {
            X509Certificate2 result = null;
            X509Certificate2[] array = GetAllCertificates().Cast<X509Certificate2>().Where(c => c.SerialNumber == serial && c.HasPrivateKey).ToArray();
            // Zero matches give null and one match returns it without a dialog; only duplicates of
            // one serial, for example a copy in both My and TrustedPeople, reach the selection
            // dialog. The serial must match SerialNumber's text exactly.
            if (array.Length <= 1)
            {
                result = array.FirstOrDefault();
                return result;
            }
            X509Certificate2Collection certs2 = new X509Certificate2Collection(array);
            X509Certificate2Collection x509Certificate2Collection = X509Certificate2UI.SelectFromCollection(certs2, StringTable.Strings.PfwNBHN6M(2192), StringTable.Strings.PfwNBHN6M(2230), X509SelectionFlag.SingleSelection, parentHandle);
            if (x509Certificate2Collection.Count > 0)
            {
                result = x509Certificate2Collection[0];
            }
            return result;
        }
    }
}
