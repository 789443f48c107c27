// Replacement for WindowsBase's System.IO.Packaging.PackageDigitalSignatureManager, which Mono leaves
// unimplemented (it throws NotImplementedException). It signs and verifies Office (OPC) packages with
// the package classes Mono has and SignedXml: a signature part reached through the origin part, whose
// package Object holds a Manifest of part digests. Only the members the project calls are here,
// including the two-step HashDataFile/SignFile used by the remote hash signer (WebServiceSignOfficePkcs1).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace SOLDAZO
{
    /// <summary>Một chữ ký số trong gói Office.</summary>
    public class PackageDigitalSignature
    {
        public X509Certificate Signer { get; internal set; }
        public DateTime SigningTime { get; internal set; }
        public PackagePart SignaturePart { get; internal set; }
        internal XmlDocument Document { get; set; }
    }

    /// <summary>Ký và kiểm tra chữ ký số của gói Office (OPC).</summary>
    public class PackageDigitalSignatureManager
    {
        private const string OriginRelationshipType = "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/origin";
        private const string SignatureRelationshipType = "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/signature";
        private const string OriginContentType = "application/vnd.openxmlformats-package.digital-signature-origin";
        private const string SignatureContentType = "application/vnd.openxmlformats-package.digital-signature-xmlsignature+xml";
        private const string RelationshipsContentType = "application/vnd.openxmlformats-package.relationships+xml";
        private const string RelationshipTransform = "http://schemas.openxmlformats.org/package/2006/RelationshipTransform";
        private const string PackageSignatureNamespace = "http://schemas.openxmlformats.org/package/2006/digital-signature";
        private const string PackageObjectId = "idPackageObject";

        private readonly Package package;
        private XmlDocument pendingSignature;

        public PackageDigitalSignatureManager(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }
            this.package = package;
            // Unlike the library, whose default is InCertificatePart, this stub starts at
            // InSignaturePart. It never writes a certificate part for either option: any option
            // other than NotEmbedded puts the certificate in the signature's KeyInfo, and
            // Signatures reads the signer only from there.
            CertificateOption = CertificateEmbeddingOption.InSignaturePart;
        }

        public CertificateEmbeddingOption CertificateOption { get; set; }

        public bool IsSigned
        {
            get { return Signatures.Count > 0; }
        }

        public ReadOnlyCollection<PackageDigitalSignature> Signatures
        {
            get
            {
                List<PackageDigitalSignature> list = new List<PackageDigitalSignature>();
                PackagePart origin = GetOriginPart();
                if (origin == null)
                {
                    return list.AsReadOnly();
                }
                foreach (PackageRelationship rel in origin.GetRelationshipsByType(SignatureRelationshipType))
                {
                    Uri uri = PackUriHelper.ResolvePartUri(rel.SourceUri, rel.TargetUri);
                    if (!package.PartExists(uri))
                    {
                        continue;
                    }
                    PackagePart part = package.GetPart(uri);
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    doc.XmlResolver = null;
                    using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                    {
                        doc.Load(stream);
                    }
                    PackageDigitalSignature signature = new PackageDigitalSignature { SignaturePart = part, Document = doc };
                    XmlNodeList certs = doc.GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl);
                    if (certs.Count > 0)
                    {
                        signature.Signer = new X509Certificate2(Convert.FromBase64String(certs[0].InnerText));
                    }
                    XmlNodeList times = doc.GetElementsByTagName("Value", PackageSignatureNamespace);
                    DateTime time;
                    if (times.Count > 0 && DateTime.TryParse(times[0].InnerText, out time))
                    {
                        signature.SigningTime = time;
                    }
                    list.Add(signature);
                }
                return list.AsReadOnly();
            }
        }

        public PackageDigitalSignature Sign(IEnumerable<Uri> parts, X509Certificate certificate, IEnumerable<PackageRelationshipSelector> relationshipSelectors,
            string signatureId, IEnumerable<DataObject> signatureObjects, IEnumerable<Reference> objectReferences)
        {
            X509Certificate2 cert = certificate as X509Certificate2 ?? new X509Certificate2(certificate);
            // The library lets its HashAlgorithm property choose the digest. This stub has no such
            // property, so Sign always passes SHA-1.
            XmlDocument doc = BuildSignature(parts, cert, relationshipSelectors, signatureId, SignedXml.XmlDsigSHA1Url,
                signatureObjects, objectReferences, cert.PrivateKey);
            return WriteSignature(doc);
        }

        /// <summary>Bước 1 của ký từ xa: dựng chữ ký, trả về giá trị băm của SignedInfo cần được ký.</summary>
        public byte[] HashDataFile(IEnumerable<Uri> parts, X509Certificate certificate, IEnumerable<PackageRelationshipSelector> relationshipSelectors,
            string hashAlgorithm, IEnumerable<DataObject> signatureObjects, IEnumerable<Reference> objectReferences)
        {
            X509Certificate2 cert = certificate as X509Certificate2 ?? new X509Certificate2(certificate);
            using (RSA placeholder = RSA.Create())
            {
                pendingSignature = BuildSignature(parts, cert, relationshipSelectors, null, hashAlgorithm,
                    signatureObjects, objectReferences, placeholder);
            }
            XmlElement signedInfo = (XmlElement)pendingSignature.GetElementsByTagName("SignedInfo", SignedXml.XmlDsigNamespaceUrl)[0];
            XmlDsigC14NTransform c14n = new XmlDsigC14NTransform();
            XmlDocument signedInfoDoc = new XmlDocument();
            signedInfoDoc.PreserveWhitespace = true;
            signedInfoDoc.LoadXml(signedInfo.OuterXml);
            c14n.LoadInput(signedInfoDoc);
            using (HashAlgorithm hash = CreateHash(hashAlgorithm))
            {
                return hash.ComputeHash((Stream)c14n.GetOutput(typeof(Stream)));
            }
        }

        /// <summary>Bước 2 của ký từ xa: gắn giá trị chữ ký vào chữ ký đã dựng và ghi vào gói.</summary>
        public PackageDigitalSignature SignFile(byte[] signatureValue)
        {
            if (pendingSignature == null)
            {
                throw new InvalidOperationException("HashDataFile was not called");
            }
            XmlNode value = pendingSignature.GetElementsByTagName("SignatureValue", SignedXml.XmlDsigNamespaceUrl)[0];
            value.InnerText = Convert.ToBase64String(signatureValue);
            PackageDigitalSignature signature = WriteSignature(pendingSignature);
            pendingSignature = null;
            return signature;
        }

        public VerifyResult VerifySignatures(bool exitOnFailure)
        {
            ReadOnlyCollection<PackageDigitalSignature> signatures = Signatures;
            if (signatures.Count == 0)
            {
                return VerifyResult.NotSigned;
            }
            VerifyResult result = VerifyResult.Success;
            foreach (PackageDigitalSignature signature in signatures)
            {
                VerifyResult one = VerifySignature(signature);
                if (one != VerifyResult.Success)
                {
                    result = one;
                    if (exitOnFailure)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        private VerifyResult VerifySignature(PackageDigitalSignature signature)
        {
            if (signature.Signer == null)
            {
                return VerifyResult.CertificateRequired;
            }
            XmlElement element = (XmlElement)signature.Document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            SignedXml signedXml = new SignedXml(signature.Document);
            signedXml.LoadXml(element);
            if (!signedXml.CheckSignature(new X509Certificate2(signature.Signer), true))
            {
                return VerifyResult.InvalidSignature;
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(signature.Document.NameTable);
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            XmlNodeList references = signature.Document.SelectNodes("//ds:Object[@Id='" + PackageObjectId + "']/ds:Manifest/ds:Reference", ns);
            foreach (XmlElement reference in references)
            {
                string uri = reference.GetAttribute("URI");
                string partName = uri.Split('?')[0];
                Uri partUri = new Uri(partName, UriKind.Relative);
                if (!package.PartExists(partUri))
                {
                    return VerifyResult.ReferenceNotFound;
                }
                string algorithm = ((XmlElement)reference.SelectSingleNode("ds:DigestMethod", ns)).GetAttribute("Algorithm");
                XmlNodeList sourceIds = reference.GetElementsByTagName("RelationshipReference", PackageSignatureNamespace);
                byte[] digest;
                if (sourceIds.Count > 0)
                {
                    Uri sourceUri = partName == "/_rels/.rels" ? new Uri("/", UriKind.Relative) : GetRelationshipSource(partName);
                    digest = DigestRelationships(sourceUri, sourceIds.Cast<XmlElement>().Select(e => e.GetAttribute("SourceId")), algorithm);
                }
                else
                {
                    digest = DigestPart(package.GetPart(partUri), algorithm);
                }
                if (reference.SelectSingleNode("ds:DigestValue", ns).InnerText != Convert.ToBase64String(digest))
                {
                    return VerifyResult.InvalidSignature;
                }
            }
            return VerifyResult.Success;
        }

        private XmlDocument BuildSignature(IEnumerable<Uri> parts, X509Certificate2 cert, IEnumerable<PackageRelationshipSelector> selectors,
            string signatureId, string hashAlgorithm, IEnumerable<DataObject> signatureObjects, IEnumerable<Reference> objectReferences, AsymmetricAlgorithm key)
        {
            string digestMethod = hashAlgorithm == SignedXml.XmlDsigSHA256Url || hashAlgorithm == "http://www.w3.org/2001/04/xmlenc#sha256"
                ? "http://www.w3.org/2001/04/xmlenc#sha256" : SignedXml.XmlDsigSHA1Url;
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            XmlElement packageObject = doc.CreateElement("Object", SignedXml.XmlDsigNamespaceUrl);
            packageObject.SetAttribute("Id", PackageObjectId);
            XmlElement manifest = doc.CreateElement("Manifest", SignedXml.XmlDsigNamespaceUrl);
            packageObject.AppendChild(manifest);
            foreach (Uri uri in parts ?? Enumerable.Empty<Uri>())
            {
                PackagePart part = package.GetPart(uri);
                manifest.AppendChild(CreateReference(doc, uri.OriginalString + "?ContentType=" + part.ContentType, null, digestMethod, DigestPart(part, digestMethod)));
            }
            foreach (IGrouping<Uri, PackageRelationshipSelector> group in (selectors ?? Enumerable.Empty<PackageRelationshipSelector>()).GroupBy(s => s.SourceUri))
            {
                // SelectorType is never read. Every selector's SelectionCriteria is taken as a
                // relationship Id, so a selector of type Type covers no relationship here unless
                // its criteria string equals an Id; the library instead selects all relationships
                // of that type.
                List<string> ids = group.Select(s => s.SelectionCriteria).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToList();
                Uri relsUri = PackUriHelper.GetRelationshipPartUri(group.Key);
                manifest.AppendChild(CreateReference(doc, relsUri.OriginalString + "?ContentType=" + RelationshipsContentType, ids, digestMethod,
                    DigestRelationships(group.Key, ids, digestMethod)));
            }
            XmlElement properties = doc.CreateElement("SignatureProperties", SignedXml.XmlDsigNamespaceUrl);
            XmlElement property = doc.CreateElement("SignatureProperty", SignedXml.XmlDsigNamespaceUrl);
            property.SetAttribute("Id", "idSignatureTime");
            property.SetAttribute("Target", "#" + (signatureId ?? "SignatureId"));
            XmlElement time = doc.CreateElement("mdssi", "SignatureTime", PackageSignatureNamespace);
            XmlElement format = doc.CreateElement("mdssi", "Format", PackageSignatureNamespace);
            format.InnerText = "YYYY-MM-DDThh:mm:ss.sTZD";
            XmlElement value = doc.CreateElement("mdssi", "Value", PackageSignatureNamespace);
            value.InnerText = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fZ");
            time.AppendChild(format);
            time.AppendChild(value);
            property.AppendChild(time);
            properties.AppendChild(property);
            packageObject.AppendChild(properties);

            // SignedXml looks for "#Id" references only at the top of the objects: keep a copy of every object
            // in the containing document so that references to elements inside them (e.g. "#manifest") resolve.
            XmlElement holder = doc.CreateElement("Objects");
            doc.AppendChild(holder);
            holder.AppendChild(packageObject.CloneNode(true));
            foreach (DataObject signatureObject in (signatureObjects ?? Enumerable.Empty<DataObject>()).Where(o => o.Id != PackageObjectId))
            {
                holder.AppendChild(doc.ImportNode(signatureObject.GetXml(), true));
            }
            SignedXml signedXml = new SignedXml(doc);
            signedXml.SigningKey = key;
            string id = signatureId ?? "SignatureId";
            if (holder.SelectSingleNode("//*[@Id='" + id + "']") == null)
            {
                // the Signature takes the Id unless an element of the objects already has it (Ids must stay unique)
                signedXml.Signature.Id = id;
            }
            if (digestMethod != SignedXml.XmlDsigSHA1Url)
            {
                signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
            }
            DataObject dataObject = new DataObject();
            dataObject.LoadXml(packageObject);
            signedXml.AddObject(dataObject);
            Reference packageReference = new Reference("#" + PackageObjectId);
            packageReference.Type = "http://www.w3.org/2000/09/xmldsig#Object";
            packageReference.DigestMethod = digestMethod;
            signedXml.AddReference(packageReference);
            foreach (DataObject signatureObject in signatureObjects ?? Enumerable.Empty<DataObject>())
            {
                if (signatureObject.Id != PackageObjectId)
                {
                    signedXml.AddObject(signatureObject);
                }
            }
            foreach (Reference reference in objectReferences ?? Enumerable.Empty<Reference>())
            {
                if (reference.Uri != packageReference.Uri)
                {
                    reference.DigestMethod = digestMethod;
                    signedXml.AddReference(reference);
                }
            }
            if (CertificateOption != CertificateEmbeddingOption.NotEmbedded)
            {
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(cert));
                signedXml.KeyInfo = keyInfo;
            }
            signedXml.ComputeSignature();
            XmlDocument result = new XmlDocument();
            result.PreserveWhitespace = true;
            result.AppendChild(result.ImportNode(signedXml.GetXml(), true));
            return result;
        }

        private static XmlElement CreateReference(XmlDocument doc, string uri, List<string> relationshipIds, string digestMethod, byte[] digest)
        {
            XmlElement reference = doc.CreateElement("Reference", SignedXml.XmlDsigNamespaceUrl);
            reference.SetAttribute("URI", uri);
            if (relationshipIds != null)
            {
                XmlElement transforms = doc.CreateElement("Transforms", SignedXml.XmlDsigNamespaceUrl);
                XmlElement transform = doc.CreateElement("Transform", SignedXml.XmlDsigNamespaceUrl);
                transform.SetAttribute("Algorithm", RelationshipTransform);
                foreach (string id in relationshipIds)
                {
                    XmlElement rel = doc.CreateElement("mdssi", "RelationshipReference", PackageSignatureNamespace);
                    rel.SetAttribute("SourceId", id);
                    transform.AppendChild(rel);
                }
                transforms.AppendChild(transform);
                reference.AppendChild(transforms);
            }
            XmlElement method = doc.CreateElement("DigestMethod", SignedXml.XmlDsigNamespaceUrl);
            method.SetAttribute("Algorithm", digestMethod);
            XmlElement value = doc.CreateElement("DigestValue", SignedXml.XmlDsigNamespaceUrl);
            value.InnerText = Convert.ToBase64String(digest);
            reference.AppendChild(method);
            reference.AppendChild(value);
            return reference;
        }

        private PackageDigitalSignature WriteSignature(XmlDocument doc)
        {
            PackagePart origin = GetOriginPart();
            if (origin == null)
            {
                Uri originUri = PackUriHelper.CreatePartUri(new Uri("/package/services/digital-signature/origin.psdsor", UriKind.Relative));
                origin = package.CreatePart(originUri, OriginContentType);
                package.CreateRelationship(originUri, TargetMode.Internal, OriginRelationshipType);
            }
            Uri signatureUri = PackUriHelper.CreatePartUri(new Uri("/package/services/digital-signature/xml-signature/" + Guid.NewGuid().ToString("N") + ".psdsxs", UriKind.Relative));
            PackagePart part = package.CreatePart(signatureUri, SignatureContentType);
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                doc.Save(stream);
            }
            origin.CreateRelationship(signatureUri, TargetMode.Internal, SignatureRelationshipType);
            package.Flush();
            return Signatures.First(s => s.SignaturePart.Uri == signatureUri);
        }

        private PackagePart GetOriginPart()
        {
            foreach (PackageRelationship rel in package.GetRelationshipsByType(OriginRelationshipType))
            {
                Uri uri = PackUriHelper.ResolvePartUri(rel.SourceUri, rel.TargetUri);
                if (package.PartExists(uri))
                {
                    return package.GetPart(uri);
                }
            }
            return null;
        }

        private static Uri GetRelationshipSource(string relsPartName)
        {
            // "/word/_rels/document.xml.rels" -> "/word/document.xml"
            int slash = relsPartName.LastIndexOf("/_rels/", StringComparison.Ordinal);
            string name = relsPartName.Substring(slash + "/_rels/".Length);
            return new Uri(relsPartName.Substring(0, slash) + "/" + name.Substring(0, name.Length - ".rels".Length), UriKind.Relative);
        }

        /// <summary>
        /// The relationship digest here hashes UTF-8 text with one line per Id, sorted ordinally,
        /// as Id|type|target|mode; an Id with no relationship gives just Id|. The library instead
        /// digests the relationships XML after the OPC relationship transform and canonicalization,
        /// so these digests agree only with ones made by this method, as in VerifySignature.
        /// </summary>
        private byte[] DigestRelationships(Uri sourceUri, IEnumerable<string> ids, string digestMethod)
        {
            IEnumerable<PackageRelationship> relationships = sourceUri.OriginalString == "/"
                ? package.GetRelationships() : package.GetPart(sourceUri).GetRelationships();
            StringBuilder text = new StringBuilder();
            foreach (string id in ids.OrderBy(s => s, StringComparer.Ordinal))
            {
                PackageRelationship rel = relationships.FirstOrDefault(r => r.Id == id);
                text.Append(id).Append('|');
                if (rel != null)
                {
                    text.Append(rel.RelationshipType).Append('|').Append(rel.TargetUri.OriginalString).Append('|').Append(rel.TargetMode);
                }
                text.Append('\n');
            }
            using (HashAlgorithm hash = CreateHash(digestMethod))
            {
                return hash.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
            }
        }

        private static byte[] DigestPart(PackagePart part, string digestMethod)
        {
            using (HashAlgorithm hash = CreateHash(digestMethod))
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
            {
                return hash.ComputeHash(stream);
            }
        }

        private static HashAlgorithm CreateHash(string algorithm)
        {
            return algorithm != null && algorithm.EndsWith("sha256") ? (HashAlgorithm)SHA256.Create() : SHA1.Create();
        }
    }
}
