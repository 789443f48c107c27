/*
 * Signs XML held as bytes with an enveloped XML-DSig RSA signature, checks such signatures, and
 * reads an embedded certificate back out. Callers set data first; every instance Sign then parses
 * it into an XmlDocument, builds a SignedXml with one Reference, computes the signature, appends
 * the Signature element and returns the document as UTF-8 bytes. The out-parameter overloads find
 * a certificate through CertificateHandle, either the store default or by serial, and pass it to
 * one worker that reports numeric status codes. The static Verify and GetCertificate work only on
 * the bytes passed in.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using PrivoRio.Common;

namespace PrivoRio.Signatures
{
    public class Xml : Data
    {
        /// <summary>
        /// Unsigned XML input read by Sign and by Verify(); signing returns its result separately
        /// and does not overwrite this field.
        /// </summary>
        byte[] _data;
        DateTime _signingTime;
        XML_SIGING_TYPE _signingType;

        public Xml()
        {
        }

        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }

        public DateTime timeSigning
        {
            get { return _signingTime; }
            set { _signingTime = value; }
        }

        public XML_SIGING_TYPE sigingType
        {
            get { return _signingType; }
            set { _signingType = value; }
        }

        /// <summary>
        /// Signs the whole document with the store certificate and returns the signed bytes, or
        /// null when data is empty or any step throws, logging the outcome either way. KeyInfo
        /// holds only the RSA public key, so GetCertificate finds no X509Certificate element in
        /// this output.
        /// </summary>
        public override byte[] Sign()
        {
            try
            {
                if ((this.data == null) || (this.data.Length == 0))
                {
                    Utils.LOG("SIGNING", "FAIL");
                    return null;
                }
                try
                {
                    XmlDocument xmlDoc = null;
                    using (MemoryStream mw = new MemoryStream(this.data))
                    {
                        xmlDoc = new XmlDocument();
                        // With no resolver, external DTDs and entities referenced by the input are
                        // not fetched while loading.
                        xmlDoc.XmlResolver = null;
                        // Insignificant whitespace is dropped on load, so the bytes returned later
                        // are serialised from the same stripped tree that was digested.
                        xmlDoc.PreserveWhitespace = false;
                        xmlDoc.Load(mw);
                    }
                    if (xmlDoc == null)
                    {
                        Utils.LOG("SIGNING", "Không đọc được file dữ liệu");
                        return null;
                    }
                    SignedXml signedXml = new SignedXml(xmlDoc);
                    X509Certificate2 cert = new CertificateHandle().LoadCertificateFromWindowsStore() as X509Certificate2;
                    signedXml.SigningKey = cert.PrivateKey as RSACryptoServiceProvider;
                    Reference reference = new Reference();
                    // An empty URI references the whole document; the enveloped transform leaves
                    // the Signature element out of the digest, which is required because that
                    // element is appended inside the signed document afterwards.
                    reference.Uri = "";
                    XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                    reference.AddTransform(env);
                    signedXml.AddReference(reference);
                    KeyInfo keyInfo = new KeyInfo();
                    keyInfo.AddClause(new RSAKeyValue((RSA)cert.PublicKey.Key));
                    signedXml.KeyInfo = keyInfo;
                    signedXml.ComputeSignature();
                    XmlElement xmlDigitalSignature = signedXml.GetXml();
                    // GetXml yields an element owned by another document, so it must be imported
                    // before it can be appended under the root.
                    xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                    Utils.LOG("SIGNING", "OK");
                    return Encoding.UTF8.GetBytes(xmlDoc.OuterXml);
                }
                catch (Exception ex)
                {
                    Utils.LOG("SIGNING", ex.Message);
                }
                return null;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                Utils.LOG("SIGNING", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Uses the certificate CertificateHandle loads from the Windows store and returns the
        /// worker's status code.
        /// </summary>
        public int Sign(out byte[] output, XmlSigner xmlSigner)
        {
            X509Certificate2 cert = new CertificateHandle().LoadCertificateFromWindowsStore() as X509Certificate2;
            return this.Sign(out output, cert, xmlSigner);
        }

        /// <summary>
        /// Looks the certificate up by serial; if none is found the worker receives null and
        /// returns 2.
        /// </summary>
        public int Sign(out byte[] output, string serial, XmlSigner xmlSigner)
        {
            X509Certificate2 cert = new CertificateHandle().GetCertificate(serial) as X509Certificate2;
            return this.Sign(out output, cert, xmlSigner);
        }

        /// <summary>
        /// Status codes: 0 signed, 1 empty or unreadable data, 2 no certificate, 3 exception, 4 no
        /// private key, 8 no element named TagSigning, 9 no Id obtained. output stays null for
        /// every code except 0.
        /// </summary>
        public int Sign(out byte[] output, X509Certificate2 cert, XmlSigner xmlSigner)
        {
            output = null;
            try
            {
                if ((this.data == null) || (this.data.Length == 0))
                {
                    Utils.LOG("SIGNING", "FAIL");
                    return 1;
                }
                XmlDocument xmlDoc = null;
                using (MemoryStream mw = new MemoryStream(this.data))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.PreserveWhitespace = false;
                    xmlDoc.Load(mw);
                }
                if (xmlDoc == null)
                {
                    Utils.LOG("SIGNING", "Không đọc được file dữ liệu");
                    return 1;
                }
                SignedXml signedXml = new SignedXml(xmlDoc);
                if (cert == null)
                {
                    Utils.LOG("SIGNING", "Không tìm thấy chứng thư số được cấu hình");
                    return 2;
                }
                if (cert.PrivateKey == null)
                {
                    Utils.LOG("SIGNING", "Chứng thư số cấu hình không chứa khóa bí mật");
                    return 4;
                }
                signedXml.SigningKey = cert.PrivateKey as RSACryptoServiceProvider;
                // With a TagSigning name, only one element is signed, referenced by its Id;
                // otherwise the whole document is signed as in Sign().
                if (xmlSigner != null && !String.IsNullOrEmpty(xmlSigner.TagSigning))
                {
                    // get a list of tabs which can signed
                    XmlNodeList nodelist = xmlDoc.GetElementsByTagName(xmlSigner.TagSigning);
                    if ((nodelist == null) || (nodelist.Count == 0))
                    {
                        return 8;
                    }

                    // The first match whose parent's name equals ParrentTagSigning wins, else the
                    // first match overall. Example: two matches, the second under the named
                    // parent, selects the second; if neither parent matches, the first is used.
                    XmlNode node4Sign = null;
                    // filter with parrent tag
                    if(!String.IsNullOrEmpty(xmlSigner.ParrentTagSigning)){
                        foreach (XmlNode node in nodelist){
                            if(node.ParentNode.Name.Equals(xmlSigner.ParrentTagSigning)){
                                node4Sign = node;
                                break;
                            }
                        }
                        if(node4Sign == null)
                            node4Sign = nodelist[0];
                    }
                    else{
                        node4Sign = nodelist[0];
                    }
                    
                    String id = null;
                    
                    //Get the Id of XmlNode
                    id = node4Sign.Attributes["Id"] == null ? null : node4Sign.Attributes["Id"].Value;
                    if (String.IsNullOrEmpty(id))
                    {
                        id = node4Sign.Attributes["id"] == null ? null : node4Sign.Attributes["id"].Value;
                    }
                    if (String.IsNullOrEmpty(id))
                    {
                        id = node4Sign.Attributes["ID"] == null ? null : node4Sign.Attributes["ID"].Value;
                    }
                    if (String.IsNullOrEmpty(id))
                    {
                        id = node4Sign.Attributes["iD"] == null ? null : node4Sign.Attributes["iD"].Value;
                    }
                    if (String.IsNullOrEmpty(id))
                    {
                        // With no usable id the element is given an Id attribute, set to
                        // NodeToSign when supplied, otherwise to a fixed literal, so the document
                        // is altered before signing.
                        if (String.IsNullOrEmpty(xmlSigner.NodeToSign))
                        {
                            ((XmlElement)node4Sign).SetAttribute("Id", "bemEEaMa6bQspyCQhr9eCMng");
                        }
                        else
                        {
                            ((XmlElement)node4Sign).SetAttribute("Id", xmlSigner.NodeToSign);
                        }
                        id = node4Sign.Attributes["Id"] == null ? null : node4Sign.Attributes["Id"].Value;
                    }
                    //Check if Id not found
                    if (String.IsNullOrEmpty(id))
                    {
                        return 9;
                    }

                    // build reference tag pointing to the node Id
                    Reference reference = new Reference("#" + id);
                    XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                    reference.AddTransform(env);
                    signedXml.AddReference(reference);
                }
                else
                {
                    //build reference tag with Empty Uri
                    Reference reference = new Reference();
                    reference.Uri = "";
                    XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                    reference.AddTransform(env);
                    signedXml.AddReference(reference);
                }
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new RSAKeyValue((RSA)cert.PublicKey.Key));
                // Embedding the certificate writes an X509Certificate element, which is what
                // GetCertificate reads back.
                keyInfo.AddClause(new KeyInfoX509Data(cert));
                signedXml.KeyInfo = keyInfo;
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // When TagSaveResult is set, the signature goes into the first element with that
                // name, or into a new element of that name created under the root; otherwise it
                // goes directly under the root.
                if (xmlSigner != null && !string.IsNullOrEmpty(xmlSigner.TagSaveResult))
                {
                    XmlNodeList saveNodeList = xmlDoc.GetElementsByTagName(xmlSigner.TagSaveResult);
                    if (saveNodeList != null && saveNodeList.Count == 0)
                    {
                        // The created element has no namespace, so it is serialised as a plain
                        // unprefixed tag.
                        XmlNode dummyNode = xmlDoc.CreateNode("element", xmlSigner.TagSaveResult, "");
                        xmlDoc.DocumentElement.AppendChild(dummyNode);
                        dummyNode.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                    }
                    else
                    {
                        saveNodeList[0].AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                    }
                }
                else
                {
                    xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                }
                Utils.LOG("SIGNING", "OK");
                output = Encoding.UTF8.GetBytes(xmlDoc.OuterXml);
                return 0;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                Utils.LOG("SIGNING", ex.Message);
                return 3;
            }
        }

        public override int Verify()
        {
            // Maps the boolean check onto the status codes used by Sign: 0 valid, 3 otherwise.
            return Verify(this.data) ? 0 : 3;
        }

        /// <summary>
        /// Returns false for null input, malformed XML or no element named Signature; otherwise
        /// checks the first Signature element against the key carried in its own KeyInfo.
        /// </summary>
        public static bool Verify(byte[] signedData)
        {
            if (signedData == null)
                return false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(Encoding.UTF8.GetString(signedData));
            }
            catch (XmlException)
            {
                return false;
            }
            SignedXml sign = new SignedXml(doc);
            XmlNodeList nodeList = doc.GetElementsByTagName("Signature");
            // The body returns on its first pass, so this loop runs at most once.
            while (nodeList != null)
            {
                if (nodeList.Count == 0) return false;
                sign.LoadXml((XmlElement)nodeList[0]);
                return sign.CheckSignature();
            }
            return false;
        }
        // GET CERTIFICATE FROM SIGNED XML
        public static X509Certificate2 GetCertificate(byte[] data)
        {
            X509Certificate2 cert = null;
            if (data == null) return null;

            XmlDocument docTo_Sign = new XmlDocument();
            docTo_Sign.XmlResolver = null;
            string strEncodedCert = null;
            try
            {
                // Bytes are decoded with the system default encoding here, unlike the UTF-8
                // decoding in Verify.
                docTo_Sign.LoadXml(Encoding.Default.GetString(data));
                XmlNodeList certNode = docTo_Sign.GetElementsByTagName("X509Certificate");
                if (certNode.Count == 1)
                {
                    // The element text is the base64 DER encoding of the certificate, which is
                    // decoded just below.
                    strEncodedCert = certNode.Item(0).InnerXml;
                }

                //get the certificate from encoded string
                if (strEncodedCert != null)
                    cert = new X509Certificate2(Convert.FromBase64String(strEncodedCert));
            }

            catch (Exception ex)
            {
                Utils.LOG("GetCertificate", ex.Message);
            }

            return cert;
        }
    }
}
