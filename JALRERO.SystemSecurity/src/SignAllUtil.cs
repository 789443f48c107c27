/*
 * Produces an enveloped XML digital signature for an XML file using an X.509 certificate's RSA
 * key, and writes the signed copy next to the input. Both public methods follow the same path.
 * They derive the output path and load the XML. They find or create the element that will hold the
 * signature through SelectNodeInNamespace. They build a SignedXml with a whole-document reference,
 * key info and a signing-time object, then append the resulting Signature element and write the
 * document as UTF-8 bytes. Every literal they need comes by index from GetLocalizedText.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using UltilsLog;

namespace System.Security
{
    public class SignAllUtil

    {

        public const string Loi_khong_nhap_pass_chung_thu = "The action was cancelled by the user.";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SigningStatus SignToKhai(string pathFile, X509Certificate2 x509Certificate2, out string pathFileOut, string noteCha, string noteCon, bool disablePreserveWhitespace = false)
        {
            string valueSign;
            XmlDocument xmlDoc;
            X509Certificate2 cert;
            string keyValue;
            string rootId;
            RSA Key;
            XmlNode node;
            XmlElement sigToken;
            pathFileOut = "";

            try
            {
                // Output path is directory + entry 0 + file name + entry 6 + original extension.
                // For example, "C:\in\a.xml" yields "C:\in", entry 0, "a", entry 6, ".xml".
                // GetDirectoryName returns no trailing separator, so any separator between
                // directory and name must come from entry 0.
                pathFileOut = Path.GetDirectoryName(pathFile) + GetLocalizedText(0) + Path.GetFileNameWithoutExtension(pathFile)
                                                                 + GetLocalizedText(6) + Path.GetExtension(pathFile);

                valueSign = File.ReadAllText(pathFile);

                // PreserveWhitespace is set before LoadXml so that whitespace nodes are kept in
                // the tree. The null XmlResolver stops loading from fetching external DTDs or
                // entities.
                xmlDoc = new XmlDocument
                { PreserveWhitespace = true, XmlResolver = null };

                xmlDoc.LoadXml(valueSign);

                XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration(GetLocalizedText(20), null, null);
                declaration.Encoding = GetLocalizedText(30);
                declaration.Standalone = GetLocalizedText(44);

                cert = x509Certificate2;
                keyValue = GetLocalizedText(54);
                rootId = GetLocalizedText(68);

                // Returns null when the certificate has no RSA private key. The null key then
                // makes ComputeSignature throw, which the catch turns into Loi.
                Key = cert.GetRSAPrivateKey();

                // The flag is switched only after loading, so whitespace nodes already parsed stay
                // in the document.
                if (disablePreserveWhitespace)
                {
                    xmlDoc.PreserveWhitespace = false;
                }

                // Have to get Node where digital signing is located..Like for Electronic Bill
                node = SelectNodeInNamespace(xmlDoc, "", noteCha, noteCon);

                // When the child is not found, a new empty child is appended under the first node
                // matching noteCha. If that also fails, the method throws, and the catch reports
                // Loi.
                if (node == null)
                {
                    //mean child isn't existed in parrent
                    node = xmlDoc.CreateNode(XmlNodeType.Element, noteCon, null);
                    XmlNode parentChild = xmlDoc.SelectSingleNode(noteCha);
                    if (parentChild == null)
                    {
                        throw new Exception(GetLocalizedText(82) + noteCha + GetLocalizedText(126) + noteCon);
                    }
                    parentChild.AppendChild(node);
                }

                // Create new SignedXml object for node
                SignedXml signedXml = new SignedXml(xmlDoc);

                signedXml.SigningKey = Key;

                // Add signed info to signature
                SignedInfo signedInfo = signedXml.Signature.SignedInfo;

                signedXml.Signature.Id = keyValue;

                // Add reference to signed info, to be ready for processing node with singed node
                Reference reference = new Reference { Uri = "" };
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);
                signedInfo.AddReference(reference);

                // Add key info to signature
                KeyInfo keyInfo = new KeyInfo();

                // add public key
                keyInfo.AddClause(new RSAKeyValue(Key));

                // add subject name
                KeyInfoX509Data x509Data =
                    new KeyInfoX509Data(cert);
                x509Data.AddSubjectName(cert.Subject);
                keyInfo.AddClause(x509Data);


                // Add other info to signature
                signedXml.Signature.KeyInfo = keyInfo;

                XmlElement root = xmlDoc.CreateElement(GetLocalizedText(172));
                root.SetAttribute(GetLocalizedText(214), rootId);

                // Add object for signature, then add to node going to be signed
                DataObject dataObj = new DataObject();
                // The signing-time element is created with a namespace URI, and its text is the
                // local time. It is formatted with the DateTimeFormat of the culture named by
                // entry 374, so the format does not depend on the machine's culture.
                XmlElement objXEle1 = xmlDoc.CreateElement(GetLocalizedText(222), GetLocalizedText(248));
                objXEle1.InnerText = DateTime.Now.ToString(GetLocalizedText(330), System.Globalization.CultureInfo.GetCultureInfo(GetLocalizedText(374)).DateTimeFormat);

                XmlElement objXEle = xmlDoc.CreateElement(GetLocalizedText(388));
                // The attribute value is entry 442 followed by keyValue, the same value assigned
                // to Signature.Id. This ties the properties to this signature.
                objXEle.SetAttribute(GetLocalizedText(426), GetLocalizedText(442) + keyValue);
                objXEle.AppendChild(objXEle1);
                root.AppendChild(objXEle);
                // The XPath from entry 448 runs against the detached root element, not the
                // document. Its result becomes the content of the DataObject placed inside the
                // Signature.
                XmlNodeList sigProperties = root.SelectNodes(GetLocalizedText(448));

                dataObj.Data = sigProperties;
                signedXml.Signature.AddObject(dataObj);


                // Complete signature
                signedXml.ComputeSignature();

                sigToken = signedXml.GetXml();
                node.AppendChild(sigToken);

                var data = Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

                File.WriteAllBytes(pathFileOut, data);
            }
            catch (Exception err)
            {
                LogFile.LogExceptionToFile(err, LogFileType.ERROR, "");
                return SigningStatus.Loi;
            }

            // These checks run only when no exception occurred. The output file has already been
            // written before its extension is compared with entry 454. Because the output keeps
            // the input's extension, an input with any other extension returns Loi.
            if (!Directory.Exists(Path.GetDirectoryName(pathFileOut)))
            {
                return SigningStatus.Loi;
            }

            if (!File.Exists(pathFileOut))
            {
                return SigningStatus.Loi;
            }

            if (Path.GetExtension(pathFileOut) != GetLocalizedText(454))
            {
                return SigningStatus.Loi;
            }

            return SigningStatus.ThanhCong;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SigningStatus SignHoSo_Ivan(string pathFile, X509Certificate2 cert, out string pathFileOut)
        {
            string valueSign;
            XmlDocument xmlDoc;
            string xmlOut = string.Empty;
            string nodeName;
            string signatureId;
            string rootId;
            string parentPath;

            RSA key;
            XmlNode node;
            XmlElement sigToken;
            XmlNode parentNode;

            pathFileOut = Path.GetDirectoryName(pathFile) + GetLocalizedText(0) + Path.GetFileNameWithoutExtension(pathFile)
                                                                 + GetLocalizedText(6) + Path.GetExtension(pathFile);

            LogFile.LogToFile(LogFileType.DEBUG, GetLocalizedText(514) + pathFileOut, "");

            //open file and load file's xml
            valueSign = File.ReadAllText(pathFile);

            // PreserveWhitespace is still false when LoadXml runs, so insignificant whitespace is
            // dropped at load, unlike SignToKhai.
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            xmlDoc.LoadXml(valueSign);

            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration(GetLocalizedText(20), null, null);
            declaration.Encoding = GetLocalizedText(30);
            declaration.Standalone = GetLocalizedText(44);

            nodeName = GetLocalizedText(538);
            signatureId = GetLocalizedText(54);
            rootId = GetLocalizedText(68);
            parentPath = GetLocalizedText(558);

            //verify certificate has private key
            key = cert.GetRSAPrivateKey();

            xmlDoc.PreserveWhitespace = false;

            node = SelectNodeInNamespace(xmlDoc, "", parentPath, nodeName);

            if (node == null)
            {
                node = xmlDoc.CreateNode(XmlNodeType.Element, nodeName, null);

                parentNode = xmlDoc.SelectSingleNode(parentPath);
                // Returns Loi without writing a file. The newly created child node stays
                // unattached.
                if (parentNode == null)
                {
                    return SigningStatus.Loi;
                }
                parentNode.AppendChild(node);
            }

            SignedXml signedXml = new SignedXml(xmlDoc);

            signedXml.SigningKey = key;

            // Get the signature object from the signedXml instance.
            Signature xmlSignature = signedXml.Signature;

            xmlSignature.Id = signatureId;

            Reference reference = new Reference {Uri = ""};

            // Add the enveloped transform.
            XmlDsigEnvelopedSignatureTransform env =
                new XmlDsigEnvelopedSignatureTransform();

            reference.AddTransform(env);

            xmlSignature.SignedInfo.AddReference(reference);

            //// Add the KeyInfo to the signature.
            KeyInfo keyInfo = new KeyInfo();

            keyInfo.AddClause(new RSAKeyValue(key));

            KeyInfoX509Data x509Data =
                new KeyInfoX509Data(cert);

            x509Data.AddSubjectName(cert.Subject);

            keyInfo.AddClause(x509Data);

            xmlSignature.KeyInfo = keyInfo;

            XmlElement _root = xmlDoc.CreateElement(GetLocalizedText(172));
            _root.SetAttribute(GetLocalizedText(214), rootId);

            DataObject dataObject = new DataObject();
            XmlElement signingTime = xmlDoc.CreateElement(GetLocalizedText(222), GetLocalizedText(248));
            // The signing time here is converted to UTC and formatted with the current culture,
            // whereas SignToKhai uses local time and a fixed culture.
            DateTime signingTimeUtc = DateTime.Now.ToUniversalTime();
            signingTime.InnerText = signingTimeUtc.ToString(GetLocalizedText(330));

            XmlElement xadesQualifyingProperties = xmlDoc.CreateElement(GetLocalizedText(388));
            xadesQualifyingProperties.SetAttribute(GetLocalizedText(426), GetLocalizedText(442) + signatureId);
            xadesQualifyingProperties.AppendChild(signingTime);

            _root.AppendChild(xadesQualifyingProperties);

            XmlNodeList signedPropertiesList = _root.SelectNodes(GetLocalizedText(448));

            dataObject.Data = signedPropertiesList;

            signedXml.Signature.AddObject(dataObject);

            // Calculate the signature.
            signedXml.ComputeSignature();

            sigToken = signedXml.GetXml();
            node.AppendChild(sigToken);

            xmlOut = xmlDoc.OuterXml;

            File.WriteAllBytes(pathFileOut, Encoding.UTF8.GetBytes(xmlOut));

            if (!File.Exists(pathFileOut))
            {
                return SigningStatus.Loi;
            }

            if (Path.GetExtension(pathFileOut) != GetLocalizedText(454))
            {
                return SigningStatus.Loi;
            }

            return SigningStatus.ThanhCong;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlNode SelectNodeWithDefaultNamespace(XmlDocument document, string namespaceUri, string xpath)
        {
            try
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
                nsmgr.AddNamespace(GetLocalizedText(466), namespaceUri);
                if (!xpath.StartsWith(GetLocalizedText(478)))
                {
                    xpath = GetLocalizedText(484) + xpath;
                }
                return document.SelectSingleNode(xpath.Replace(GetLocalizedText(478), GetLocalizedText(498)), nsmgr);
            }
            catch (Exception exception)
            {
                // Rethrowing with throw exception resets the exception's stack trace to this
                // method.
                throw exception;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static XmlNode SelectNodeInNamespace(XmlDocument document, string namespaceUri, string prefix, string path)
        {
            XmlNamespaceManager nsmgr;
            try
            {
                string xpath = prefix + GetLocalizedText(478) + path;
                nsmgr = new XmlNamespaceManager(document.NameTable);
                // The prefix is bound to namespaceUri, which both callers pass as an empty string.
                nsmgr.AddNamespace(prefix, namespaceUri);
                if (!xpath.StartsWith(GetLocalizedText(478)))
                {
                    xpath = prefix + GetLocalizedText(570) + xpath;
                }
                return document.SelectSingleNode(xpath.Replace(GetLocalizedText(478), GetLocalizedText(478) + prefix + GetLocalizedText(570)), nsmgr);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLocalizedText(int index)
        {
            // Casts whatever the string table stores at index to string. A non-string entry there
            // throws InvalidCastException.
            return (string)ResourceHost.StringTable.Get(index);
        }

    }
}
