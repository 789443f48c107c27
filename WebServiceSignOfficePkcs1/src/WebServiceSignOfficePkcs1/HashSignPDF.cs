/*
 * Signs a PDF in two steps, with the private key held outside this class. HashFile writes a
 * signing copy of the PDF to a temporary file next to the input and reserves room for the
 * signature. It then hashes the signed byte ranges with SHA-1, wraps that digest in PKCS#7
 * authenticated attributes, and gives out the SHA-1 of those attributes as HashValue for an
 * outside RSA signer. GetFileHash must then run on the same instance: it checks HashSignValue
 * against the certificate, embeds the PKCS#7 block, writes the finished PDF to the given path and
 * deletes the temporary file. The stamper, appearance, stream and PKCS#7 object are kept in fields
 * so they survive between the two calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using WebServiceSignOfficePkcs1.Lib;

namespace WebServiceSignOfficePkcs1
{
    [Serializable]
    public class HashSignPDF : Lib.HashObject
    {
        private string randomFileName = null;
        /// <summary>
        /// Base64 of the 20-byte SHA-1 over the PDF byte ranges; it is reused as the message digest
        /// when the PKCS#7 block is built.
        /// </summary>
        private string digestBase64 = null;
        /// <summary>
        /// Base64 of the exact bytes the outside signer is expected to sign; GenPkcs1SignedData
        /// verifies the returned signature against them.
        /// </summary>
        private string authenticatedAttributesBase64 = null;
        private  FileStream fs = null;
        private PdfSignatureAppearance sap = null;
        private PdfPkcs7 sgn = null;
        private PdfStamper stamper = null;
        public override HashObject HashFile(string certbase64Str, string pathFile)
        {
            PdfReader reader = null;
            fs = null;
            sap = null;
            try
            {
                #region 创建文件输出流
                PathFileName = pathFile;

                byte[] pdfPathBytes = System.IO.File.ReadAllBytes(pathFile);

                // The temporary output sits in the input's directory, named by RandomID with a
                // .pdf extension; Dispose deletes it.
                randomFileName = System.IO.Path.ChangeExtension(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pathFile), RandomID), ".pdf");

                X509CertificateParser p = new X509CertificateParser();
                // The chain holds only the signer certificate, parsed from the caller's Base64
                // DER.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[] { p.ReadCertificate(Convert.FromBase64String(certbase64Str)) };

                reader = new PdfReader(pdfPathBytes);
                AcroFields af = reader.AcroFields;
                af.GetSignatureNames();
                fs = new FileStream(randomFileName, FileMode.Create, FileAccess.Write);

                {
                    // Append mode keeps the original revision and any earlier signatures intact,
                    // and '\0' keeps the PDF version; output goes to the temporary file stream.
                    stamper = PdfStamper.CreateSignature(reader, fs, '\0', null, true);
                    sap = stamper.SignatureAppearance;
                    // No private key is passed here because the signature value arrives later from
                    // outside.
                    sap.SetCrypto(null, chain, null, PdfSignatureAppearance.SelfSigned);
                    BaseFont font = BaseFont.CreateFont("SimHei.ttf", "Identity-H", true, true, (byte[])libMobilePki.Properties.Resources.GetResourceBytes(), null);
                    Font fontSelf = new Font(font, 11);
                    fontSelf.Color = BaseColor.Red;
                    Rectangle rect = new Rectangle(1, 1, 200, 100);
                    // Visible box on page 1 from (1,1) to (200,100), i.e. 199 by 99 points near
                    // the lower-left corner.
                    sap.SetVisibleSignature(rect, 1, null);
                    sap.Render = PdfSignatureAppearance.SignatureRender.Description;
                    sap.Acro6Layers = true;
                    string certificateInfo = PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");
                    sap.Layer2Text = "Digitally signed by " + certificateInfo + ";" + "Date: " + DateTimeCreate.ToString("yyyy-MM-dd HH:mm:ss");
                    sap.Layer2Font = fontSelf;
                    sap.Reason = "";
                    sap.Contact = "";
                    sap.Location = "";
                    sap.SignDate = DateTimeCreate;
                    #endregion
                    try
                    {
                        #region 创建SignatureDictionary对象并创建印章图片

                        PdfSignature dic = new PdfSignature(PdfName.AdobePpklite, new PdfName("adbe.pkcs7.detached"));
                        //签名时间
                        dic.Date = new PdfDate(DateTimeCreate);
                        //人名
                        dic.Name = certificateInfo;
                        //签证原因, 盖章原因
                        dic.Reason = sap.Reason;
                        dic.Location = sap.Location;
                        dic.Contact = sap.Contact;
                        //把构造好的值负值到签名对象里
                        sap.CryptoDictionary = dic;
                        #endregion
                        #region 与iTextSharp 交互数据
                        System.util.NullValueDictionary<PdfName, int> exc = new System.util.NullValueDictionary<PdfName, int>();
                        // Reserves 20002 bytes for /Contents: 10000 signature bytes written as two
                        // hex digits each, plus the two angle brackets; GenPkcs1SignedData pads to
                        // the same 10000 bytes.
                        exc.Add(PdfName.Contents, 10000 * 2 + 2);
                        // PreClose fixes the byte layout and leaves the reserved gap, so
                        // RangeStream can be hashed before the signature exists.
                        sap.PreClose(exc);

                        IDigest sha1 = DigestUtilities.GetDigest("SHA1");
                        Stream s = sap.RangeStream;
                        byte[] buff = new byte[8192];
                        int read;
                        // Streams the signed ranges through SHA-1 in 8 KB chunks, which excludes
                        // the reserved /Contents gap.
                        while ((read = s.Read(buff, 0, buff.Length)) > 0)
                        {
                            sha1.BlockUpdate(buff, 0, read);
                        }
                        byte[] hashBytes3 = new byte[sha1.GetDigestSize()];
                        sha1.DoFinal(hashBytes3, 0);
                        digestBase64 = Convert.ToBase64String(hashBytes3);
                        #region BouncyCastle侧计算摘要值
                        // 创建PdfPKCS7的实例并注入额外的鉴名属性  
                        sgn = new PdfPkcs7(null, chain, null, "SHA1", false);

                        //创建SHA1算法提供者
                        SHA1CryptoServiceProvider sha1Provider = new SHA1CryptoServiceProvider();

                        // The attributes embed the range digest and DateTimeCreate;
                        // GetEncodedPkcs7 is later given the same digest and time so that it
                        // rebuilds exactly these bytes.
                        byte[] authenticatedAttributeBytes = PdfPkcs7.GetAuthenticatedAttributeBytes(hashBytes3, DateTimeCreate, null);
                        authenticatedAttributesBase64 = Convert.ToBase64String(authenticatedAttributeBytes);
                        reader.Close();

                        //对AuthencodeAttributes进行散列处理
                        byte[] authenticatedAttributeBytesHash = sha1Provider.ComputeHash(authenticatedAttributeBytes);

                        //待签名数据的摘要值
                        HashValue = Convert.ToBase64String(authenticatedAttributeBytesHash);
                        #endregion
                    }
                    catch (Exception)
                    {
                        // Closes the pending signature and removes the temporary file before the
                        // outer handler also cleans up.
                        Dispose(true);
                        throw;
                    }
                }
                #endregion
                return this;
            }
            catch (Exception ee)
            {
                // Failures before the appearance exists still leave an open stamper and reader, so
                // those are closed here before the temporary file is removed.
                if (stamper != null)
                    stamper.Close();
                if (reader != null)
                    reader.Close();

                Dispose(true);
                throw;
            }
        }

        public override string GetFileHash(HashObject hashObject, string path)
        { 
            try
            {
                byte[] outArr = GenPkcs1SignedData();
                File.WriteAllBytes(path, outArr);
                return path;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // On success Dispose(false) has already cleared the stream, appearance and file
                // name; on failure this closes the pending signature and deletes the temporary
                // file.
                Dispose(true);
            }
        }


        byte[] GenPkcs1SignedData()
        {
            try
            {
                #region 签名服务端调用，进行PKCS#7的相关操作
                CheckHashSign();
                //设置证书
                X509Certificate2 Certificate = new X509Certificate2(Convert.FromBase64String(CertBase64));
                //由证书产生RSA签名初始化对象
                RSACryptoServiceProvider RSAProvider = (RSACryptoServiceProvider)Certificate.PublicKey.Key;
                //验证签名
                bool VerifySignRet = RSAProvider.VerifyData(Convert.FromBase64String(authenticatedAttributesBase64),
                CryptoConfig.MapNameToOID("SHA1"), Convert.FromBase64String(HashSignValue));
                // VerifyData hashes the authenticated attributes with SHA-1 and checks
                // HashSignValue with the certificate's public key, so a signature over anything
                // but the HashValue from HashFile is rejected.
                if (!VerifySignRet)
                {
                    throw new Exception("签名验证失败");
                }
                else
                { 
                    #region bouncycastle处理PKCS#7封装

                    byte[] newSignatureBytes = Convert.FromBase64String(HashSignValue);
                    byte[] authenByte = Convert.FromBase64String(digestBase64);

                    sgn.SetExternalDigest(newSignatureBytes, null, "RSA");
                    // Builds the detached PKCS#7 from the range digest, the injected RSA signature
                    // and the certificate chain.
                    byte[] encodedSigFinal = sgn.GetEncodedPkcs7(authenByte, DateTimeCreate, null, null);
                    PdfDictionary dic1 = new PdfDictionary();
                    byte[] paper = new byte[10000];
                    // BlockCopy throws if the encoded PKCS#7 exceeds 10000 bytes; shorter blocks
                    // are zero-padded to fill the reserved gap exactly.
                    Buffer.BlockCopy(encodedSigFinal, 0, paper, 0, encodedSigFinal.Length);
                    dic1.Put(PdfName.Contents, new PdfString(paper).SetHexWriting(true));
                    // 将PdfDictionary 放入sap，并关闭sap
                    sap.Close(dic1);
                    // The stream must be closed before the finished file is read back from disk.
                    fs.Close();

                    byte[] attachyData = (byte[])SignOfficeFileSerialization.SignDocumentSerializer.ReadFileBytes(randomFileName);
                    // False skips closing the appearance, which sap.Close already finalized, but
                    // still closes the stream and stamper and deletes the temporary file.
                    Dispose(false);
                    #endregion

                    return attachyData;

                }
                #endregion
            }
            catch (Exception ex)
            { 
                #region 异常信息处理
                throw;
                #endregion
            }
        }


        /// <summary>
        /// Releases state shared between the two signing steps; isDelete also closes a still-open
        /// appearance with an empty /Contents so the stamper can finish.
        /// </summary>
        private void Dispose(bool isDelete = true)
        {
            if (isDelete)
            {
                if (sap != null)
                {
                    PdfDictionary emptyDic = new PdfDictionary();
                    emptyDic.Put(PdfName.Contents, new PdfString().SetHexWriting(true));
                    sap.Close(emptyDic);
                }
            }
            if (fs != null)
            {
                fs.Close();
                fs.Dispose();
            }
            if (stamper != null)
            {
                stamper.Close();
                stamper.Dispose();
            }
            // After an earlier call the name is an empty string, for which File.Exists returns
            // false, so repeated calls skip the delete.
            if (File.Exists(randomFileName))
                File.Delete(randomFileName);
            sap = null;
            fs = null;
            randomFileName = "";
        }

    }

}
