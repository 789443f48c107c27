/*
 * Signs an XmlDocument with an RSA certificate as an enveloped XML signature and puts the
 * Signature element inside a named child of a given root node. SignXMLNew and Sign_Enveloped_BH
 * each build a SignedXml whose single reference covers the whole document, find or create the
 * target node through SelectNode, compute the signature and then append it. Sign_Enveloped_BH also
 * gives the signature an Id and a UTC signing-time object, and it returns the document text.
 * SignXmlDvi checks for a private key and then calls Sign_Enveloped_BH with fixed ids. Element
 * names, XPath pieces and most messages come from ResolveString by numeric id.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using ResourceHost;

namespace System.Security
{
    /// <summary>
    /// Holds no state: every method is static and changes the XmlDocument passed to it in place.
    /// </summary>
    public class IvanSign
    {
        /// <summary>
        /// Returns the same XmlDocument object it received, now holding the signature. SignXmlDvi
        /// checks HasPrivateKey before signing but this method does not, so the certificate must
        /// carry a private key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static XmlDocument SignXMLNew(XmlDocument doc, X509Certificate2 cert, string nodeStart, string nodeKy)
        {
            XmlNode nodeMaVbhSend = null;
            XmlNode nodeGoc = null;
            try
            {
                // TẠO XMLDOCUMENT TỔNG
                SignedXml signedXml = new SignedXml(doc);


                // Config nâng cao của Xml Văn bản điện tử
                var privateKey = cert.GetRSAPrivateKey();
                signedXml.SigningKey = privateKey;
                // An empty Uri references the whole document. With the enveloped transform, a
                // verifier drops this Signature element before digesting, so appending it into the
                // document after signing leaves the digest valid.
                Reference Ref = new Reference("");
                var tran = new XmlDsigEnvelopedSignatureTransform();// quy định chứ ký xml
                Ref.AddTransform(tran);
                signedXml.AddReference(Ref);
                var Keyinfo = new KeyInfo();
                // KeyInfo carries both the RSA key value and the certificate, so a verifier can
                // check the signature from the document alone.
                Keyinfo.AddClause(new RSAKeyValue(privateKey));
                Keyinfo.AddClause(new KeyInfoX509Data(cert));
                signedXml.KeyInfo = Keyinfo;
                // TÌM NODE XML KÝ VÀ THÔNG TIN VĂN BẢN
                nodeMaVbhSend = SelectNode(doc, "", nodeStart + ResolveString(478) + nodeKy);
                // When the target child is absent, it is created without a namespace and appended
                // to nodeStart, which is found with a plain XPath. A missing root throws an
                // exception that names it.
                if (nodeMaVbhSend == null)
                {
                    nodeMaVbhSend = doc.CreateNode(XmlNodeType.Element, nodeKy, null);
                    nodeGoc = doc.SelectSingleNode(nodeStart);
                    if (nodeGoc != null)
                    {
                        nodeGoc.AppendChild(nodeMaVbhSend);
                    }
                    else
                    {
                        throw new Exception("Không tìm thấy node: " + nodeStart);
                    }
                }
                // The target node must exist before ComputeSignature runs: an element added
                // afterwards would not be in the digest, and the signed document would no longer
                // match it.
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                nodeMaVbhSend.AppendChild(xmlDigitalSignature);
                return doc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Hàm ký XML ngày 03/06/2020
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Sign_Enveloped_BH(XmlDocument xmlDoc, ref string xmlSigned, X509Certificate2 cert, string signedNode, string sigId, string sigIdProperty, string rootNode)
        {
            // Follows the same flow as SignXMLNew, but the Signature also gets the Id sigId and a
            // data object holding a signing time. The result comes back twice, as the return value
            // and through xmlSigned, and both hold xmlDoc.OuterXml after signing.
            XmlElement xmlDigitalSignature = null;
            XmlNode nodeVbhSend = null;
            XmlNode nodeGoc = null;
            try
            {
                XmlElement xmlObject = null;
                RSA key = cert.GetRSAPrivateKey();
                xmlDoc.PreserveWhitespace = false;

                SignedXml signedXml4 = new SignedXml(xmlDoc);
                signedXml4.SigningKey = key;
                var currentSignature4new = signedXml4.Signature;
                // The Id is set on the Signature object itself, so it is written as the Id
                // attribute of the emitted Signature element.
                currentSignature4new.Id = sigId;
                Reference reference3 = new Reference();
                reference3.Uri = "";
                var envelopedSignatureTransformnew = new XmlDsigEnvelopedSignatureTransform();
                reference3.AddTransform(envelopedSignatureTransformnew);
                currentSignature4new.SignedInfo.AddReference(reference3);

                KeyInfo keyInfo3 = new KeyInfo();
                keyInfo3.AddClause(new RSAKeyValue(key));
                KeyInfoX509Data keyInfoX509Data2 = new KeyInfoX509Data(cert);
                // Besides the certificate, the X509Data clause lists the certificate's subject
                // name, added explicitly.
                keyInfoX509Data2.AddSubjectName(cert.Subject);
                keyInfo3.AddClause(keyInfoX509Data2);
                currentSignature4new.KeyInfo = keyInfo3;

                // This properties element is created in xmlDoc but never inserted into it. Only
                // the nodes selected from it by expression 448 become the DataObject's content
                // inside the Signature.
                xmlObject = xmlDoc.CreateElement(ResolveString(172));
                xmlObject.SetAttribute(ResolveString(214), sigIdProperty);
                DataObject newDataObject2 = new DataObject();
                XmlElement xmlSignTime2 = xmlDoc.CreateElement(ResolveString(222), ResolveString(248));
                // The signing time comes from the local clock and is converted to UTC before being
                // formatted with format 330, so the text does not depend on the machine's time
                // zone.
                DateTime vDatenew = DateTime.Now;
                vDatenew = vDatenew.ToUniversalTime();
                xmlSignTime2.InnerText = vDatenew.ToString(ResolveString(330));
                XmlElement xmlSignedProperty2 = xmlDoc.CreateElement(ResolveString(388));
                // The attribute value is string 442 followed by sigId, which ties the properties
                // to this Signature's Id.
                xmlSignedProperty2.SetAttribute(ResolveString(426), ResolveString(442) + sigId);
                xmlSignedProperty2.AppendChild(xmlSignTime2);
                xmlObject.AppendChild(xmlSignedProperty2);
                newDataObject2.Data = xmlObject.SelectNodes(ResolveString(448));
                currentSignature4new.AddObject(newDataObject2);
                // The target node is found and, when absent, created exactly as in SignXMLNew.
                nodeVbhSend = SelectNode(xmlDoc, "", rootNode + ResolveString(478) + signedNode);
                if (nodeVbhSend == null)
                {
                    nodeVbhSend = xmlDoc.CreateNode(XmlNodeType.Element, signedNode, null);
                    nodeGoc = xmlDoc.SelectSingleNode(rootNode);
                    if (nodeGoc != null)
                    {
                        nodeGoc.AppendChild(nodeVbhSend);
                    }
                    else
                    {
                        throw new Exception("Không tìm thấy node: " + rootNode);
                    }
                }
                // The order matters in the same way as in SignXMLNew: the target node is added
                // before the digest is computed, and the Signature is appended after it.
                signedXml4.ComputeSignature();
                xmlDigitalSignature = signedXml4.GetXml();
                nodeVbhSend.AppendChild(xmlDigitalSignature);
                xmlSigned = xmlDoc.OuterXml;
                return xmlSigned;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Hàm ký gia hạn
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SignXmlDvi(XmlDocument xmlDoc, X509Certificate2 cert, string signedNode, string rootNode)
        {
            // Rejects a certificate without a private key, throwing message 576 before anything is
            // added to xmlDoc. Otherwise it signs with Signature Id 54 and property Id 68 and
            // returns the text that Sign_Enveloped_BH wrote into xmlSigned.
            try
            {
                string xmlSigned = string.Empty;
                if (cert.HasPrivateKey)
                {
                    Sign_Enveloped_BH(xmlDoc, ref xmlSigned, cert, signedNode, ResolveString(54), ResolveString(68), rootNode);
                }
                else
                {
                    throw new Exception(ResolveString(576));
                }
                return xmlSigned;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs an XPath that callers build with separator string 478. ResolveString(466) is bound
        /// as a prefix to namespaceUri in a manager that shares the document's NameTable. A path
        /// not starting with 478 gets 484 put in front, and then every 478 is replaced with 498.
        /// Returns the first match, or null when nothing matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static XmlNode SelectNode(XmlDocument doc, string namespaceUri, string xpath)
        {
            try
            {
                // Tạo namespace manager
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace(ResolveString(466), namespaceUri);
                if (!xpath.StartsWith(ResolveString(478)))
                {
                    xpath = ResolveString(484) + xpath;
                }
                return doc.SelectSingleNode(xpath.Replace(ResolveString(478), ResolveString(498)), nsmgr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up text by numeric id in StringTable and casts it to string; element names, path
        /// pieces and the missing-key message of this class come through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResolveString(int index)
        {
            return (string)StringTable.Get(index);
        }
    }
}
