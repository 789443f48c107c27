/*
 * Produces XML-DSig enveloped signatures over whole XML documents and writes the signed result to
 * a new file. SignXMLDIGSIG loads a file with whitespace preserved and passes it to SignXml, which
 * asks the user to pick a certificate through LetUserChooseCertificate, rejects it on a time or
 * chain-status check, signs with the certificate's private key and appends the Signature to the
 * root. SimpleSignXML instead takes the certificate from its caller, adds KeyInfo and a
 * signing-time object, and can place the Signature under an XPath-selected node. The static
 * fileSigned is shared by every call and holds the output path of the latest SignXMLDIGSIG call.
 */
using System;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;

namespace SOLDAZO
{
    public class SignXML
    {
        /// <summary>
        /// Assigned before any signing step, so after a failed SignXMLDIGSIG call it still names
        /// the file that was not written.
        /// </summary>
        public static string fileSigned;

        #region ...SignXMLDIGSIG
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SignXMLDIGSIG(string fileName, string dateTime)
        {
            try
            {
                // The output name is whatever precedes the first occurrence of this separator,
                // plus "_sig.xml"; if the separator is absent, the whole name gets the suffix.
                string[] arrayProperty = new string[] { StringTable.Strings.PfwNBHN6M(2294) };
                string[] fileNameArray = fileName.Split(arrayProperty, StringSplitOptions.None);

                fileSigned = fileNameArray[0] + "_sig.xml";

                // Opens or creates the named CSP key container; SignXml only checks this key for
                // null and signs with the chosen certificate's key.
                CspParameters cspParams = new CspParameters();
                cspParams.KeyContainerName = "NORVOVAN-CA";
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(cspParams);

                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;

                // Must be set before Load, because whitespace removed at load time would change
                // the digested content.
                doc.PreserveWhitespace = true;
                doc.Load(fileName);
                SignXml(doc, rsaKey, dateTime);
                doc.Save(fileSigned);

                // Callers treat null as success and any string as the failure message.
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region ...SimpleSignXML
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SimpleSignXML(string fileName, string output, X509Certificate2 cert, string sigId, string sigIdProperty, string signNodePath = null)
        {
            try
            {
                // The certificate check runs first, so a missing certificate reports 100 even when
                // the output path is also invalid.
                if (cert == null)
                {
                    // signed certificate not found!
                    return (100);
                }

                // Refuses to overwrite the input or to write to an empty path; a null fileName
                // throws here and is rethrown.
                if (fileName.Equals(output) || string.IsNullOrEmpty(output)) return (101);

                string xml = System.IO.File.ReadAllText(fileName);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Insignificant whitespace is dropped, both in what is digested and in the saved
                // file.
                doc.PreserveWhitespace = false;
                doc.LoadXml(xml);

                // create sign object
                SignedXml signed = new SignedXml(doc);

                RSA rsaKey = cert.GetRSAPrivateKey();
                signed.SigningKey = rsaKey;

                // An empty URI digests the whole document; the enveloped transform leaves the
                // Signature out of the digest, so appending it afterwards does not break
                // verification.
                Reference signReference = new Reference("");
                signReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(signReference);

                // create keyInfo
                KeyInfo ki = new KeyInfo();
                // KeyInfo carries both the bare RSA public key and the certificate with its
                // subject name.
                ki.AddClause(new RSAKeyValue((RSA)rsaKey));
                KeyInfoX509Data ki509 = new KeyInfoX509Data(cert);
                ki509.AddSubjectName(cert.SubjectName.Name);
                ki.AddClause(ki509);

                signed.KeyInfo = ki;

                Signature _sig = signed.Signature;
                // This Id is what the SignatureProperty Target attribute points to as "#" + sigId.
                _sig.Id = sigId;

                XmlElement xe = doc.CreateElement("custom");
                xe.SetAttribute("Id", sigIdProperty);

                System.Security.Cryptography.Xml.DataObject dataObject = new System.Security.Cryptography.Xml.DataObject();

                XmlElement cTime = doc.CreateElement("SignTime", @"http://uri.etsi.org/01903/v1.3.2#");
                // UTC time to the second with no offset or "Z" suffix.
                cTime.InnerText = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss");

                XmlElement propertyElement = doc.CreateElement("SignatureProperty");
                propertyElement.SetAttribute("Target", "#" + sigId);
                propertyElement.AppendChild(cTime);

                xe.AppendChild(propertyElement);

                XmlNodeList nodeList = xe.SelectNodes("./*");

                dataObject.Data = nodeList;

                _sig.AddObject(dataObject);

                // sign
                signed.ComputeSignature();

                // get signature element
                XmlElement signedElement = (XmlElement)signed.GetXml();

                // A null or empty path appends to the root; otherwise the XPath must match an
                // element or the method throws and nothing is written.
                if (string.IsNullOrEmpty(signNodePath))
                {
                    doc.DocumentElement.AppendChild(signedElement);
                } else
                {
                    // read sign element
                    XmlElement signNode = (XmlElement)doc.SelectSingleNode(signNodePath);
                    if (signNode == null)
                    {
                        // Signature node not found
                        throw new Exception("Sign-Node not found! " + signNodePath);
                    }

                    signNode.AppendChild(signedElement);
                }

                // Removing the declaration after signing leaves the output starting at the root
                // element; canonicalization ignores the declaration, so the digest is unaffected.
                if (doc.FirstChild is XmlDeclaration)
                {
                    doc.RemoveChild(doc.FirstChild);
                }

                // save to file
                System.IO.File.WriteAllBytes(output, Encoding.UTF8.GetBytes(doc.OuterXml));

                return (0);
            }
            catch (Exception ex)
            {
                // Anything other than the two coded cases reaches the caller as an exception.
                throw ex;
            }
        }
        #endregion

        #region ...SignXml
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SignXml(XmlDocument Doc, RSA Key, string dateTSAString)
        {
            if (Doc == null)
                throw new ArgumentException("Doc");
            if (Key == null)
                throw new ArgumentException("Key");

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(Doc);

            // The dialog is shown before any date or chain check; cancelling it ends signing with
            // an exception.
            X509Certificate2 cert = LetUserChooseCertificate();
            if (cert == null)
                throw new CryptographicException("No certificate was selected.");

            DateTime dateTSA;

            // Parsed with the current culture; a null string yields DateTime.MinValue, and
            // unparsable text throws.
            dateTSA = Convert.ToDateTime(dateTSAString);

            int compareResult = -1;

            // When no time is given, compareResult stays -1, so the time check below always
            // rejects the certificate.
            if (dateTSAString != null)
            {
                // Zero or negative means NotAfter is at or before the given time; an equal time is
                // also rejected.
                compareResult = DateTime.Compare(cert.NotAfter, dateTSA);
            }

            string certificateVerificationResult = "";

            // Verify Certificate
            X509Chain chain = new X509Chain();

            // Checks revocation online for the end certificate only, waiting up to 30 seconds for
            // URL retrieval, at the current time.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
            chain.ChainPolicy.VerificationTime = DateTime.Now;

            // The certificate is judged only from ChainStatus below.
            chain.Build(cert);

            foreach (X509ChainStatus status in chain.ChainStatus)
            {
                // Only statuses whose name equals this table entry are recorded, and any such
                // match makes signing fail.
                if (((Object)status.Status).ToString() == StringTable.Strings.PfwNBHN6M(926))
                    certificateVerificationResult = ((Object)status.Status).ToString();
            }

            // check time
            if (compareResult <= 0)
                throw new CryptographicException("The certificate is not valid for the given time.");

            // The time check runs first, so an expired certificate reports the time error even if
            // the chain check also failed.
            if (certificateVerificationResult != "")
                throw new CryptographicException("Certificate verification failed: " + certificateVerificationResult);

            // Add the key to the SignedXml document.
            signedXml.SigningKey = cert.PrivateKey;

            // Create a reference to be signed.
            Reference reference = new Reference();
            reference.Uri = "";

            // Reference the root element and add the enveloped transform.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();

            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the signature and append it to the document root.
            XmlElement Sig = (XmlElement)signedXml.GetXml();

            // ImportNode makes the generated element belong to Doc before it is appended.
            Doc.DocumentElement.AppendChild(Doc.ImportNode(Sig, true));
        }
        #endregion

        #region ...LetUserChooseCertificate
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static X509Certificate2 LetUserChooseCertificate()
        {
            // The single-argument constructor opens the current user's personal store.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Single-selection dialog whose title and prompt come from the string table.
                X509Certificate2Collection collection = X509Certificate2UI.SelectFromCollection((X509Certificate2Collection)store.Certificates, StringTable.Strings.PfwNBHN6M(2694), StringTable.Strings.PfwNBHN6M(2730), X509SelectionFlag.SingleSelection);

                // An empty selection, as on cancel, gives null.
                if (collection.Count <= 0)
                    return null;
                return collection[0];
            }
            finally
            {
                // The store is closed even if the dialog throws.
                store.Close();
            }
        }
        #endregion
    }
}
