/*
 * Signs an Office package in two calls that share state. HashFile copies the input to a randomly
 * named .docx in the same folder and opens it as a package. It then gathers every internally
 * reachable part and every relationship, and has the signature manager produce a SHA-256 hash,
 * stored Base64 in HashValue. GetFileHash then takes the externally made signature in
 * HashSignValue, writes it into the package and saves the signed bytes to the given path. The
 * package, manager and temp path live in fields between the calls, so HashFile must run first on
 * the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using WebServiceSignOfficePkcs1.Lib;
using SignOfficeFileSerialization;
using PackageDigitalSignatureManager = SOLDAZO.PackageDigitalSignatureManager;
using PackageRelationshipSelector = SOLDAZO.PackageRelationshipSelector;

namespace WebServiceSignOfficePkcs1 {
    public class HashSignOffice : HashObject {
        /// <summary>
        /// Set by HashFile and read by SignHashFile; Cleanup resets all three fields to their
        /// defaults.
        /// </summary>
        private PackageDigitalSignatureManager manager = null;
        private Package docx = null;
        private string saveFilePathName = string.Empty;

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override HashObject HashFile(string certbase64Str, string pathFile) {
            byte[] planeBytes = default(byte[]);
            X509Certificate2 signingCert = default(X509Certificate2);
            List<Uri> objectDigsts = default(List<Uri>);
            List<PackageRelationshipSelector> selectors = default(
                List<PackageRelationshipSelector>);
            DataObject digestObject = default(DataObject);
            Reference reference = default(Reference);
            byte[] hashSign = default(byte[]);
            IEnumerator<PackageRelationship> relationship = default(
                IEnumerator<PackageRelationship>);
            // The temp name is the input's directory joined with RandomID, with its extension
            // forced to .docx.
            saveFilePathName = Path.ChangeExtension(Path.Combine(
                Path.GetDirectoryName(pathFile), RandomID), @".docx");
            planeBytes = File.ReadAllBytes(pathFile);
            // The work happens on a copy, so the input file is never opened as a package or
            // changed.
            File.WriteAllBytes(saveFilePathName, planeBytes);
            docx = Package.Open(saveFilePathName);
            signingCert = new X509Certificate2(Convert.FromBase64String(
                certbase64Str));
            objectDigsts = new List<Uri>();
            selectors = new List<PackageRelationshipSelector>();
            // Only package-level relationships are walked here; GetPartAndRelationships recurses
            // into each target part's own relationships.
            relationship = docx.GetRelationships().GetEnumerator();
            try {
                while (relationship.MoveNext()) {
                    PackageRelationship relationshipPart = relationship.Current;
                    GetPartAndRelationships(relationshipPart, objectDigsts, selectors);
                }
            } finally {
                if (relationship != null) {
                    relationship.Dispose();
                }
            }
            manager = new PackageDigitalSignatureManager(docx);
            // The signing certificate is stored inside the package's signature part rather than
            // left out.
            manager.CertificateOption
                = CertificateEmbeddingOption.InSignaturePart;
            digestObject = GetDataObject();
            // This URI must match the Id given to the DataObject in GetDataObject, or the
            // reference will not resolve.
            reference = new Reference(@"#idPackageObject");
            hashSign = manager.HashDataFile(objectDigsts, signingCert, selectors,
                @"http://www.w3.org/2001/04/xmlenc#sha256", new[] { digestObject },
                new[] { reference });
            HashValue = Convert.ToBase64String(hashSign);
            return this;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetFileHash(HashObject hashObject, string path) {
            try {
                byte[] finalHash = SignHashFile();
                File.WriteAllBytes(path, finalHash);
                return path;
            } catch (Exception) {
                throw;
            }
                finally {
                    // This runs on failure too, closing the package and deleting the temp copy, so
                    // a failed signature needs a fresh HashFile call before retrying.
                    Cleanup();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Cleanup() {
            {
                // After a successful SignHashFile, docx is already null, so only the temp file
                // deletion and field resets take effect.
                if (docx != null) {
                    docx.Close();
                }
                docx = null;
                if (File.Exists(saveFilePathName)) {
                    File.Delete(saveFilePathName);
                }
                manager = null;
                saveFilePathName = string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private byte[] SignHashFile() {
            try {
                CheckHashSign();
                // HashDataFile hashed the SignedInfo with SHA-256
                CheckHashSign(HashValue, "SHA256");
                byte[] hashSign = Convert.FromBase64String(HashSignValue);
                // This has to use the manager and package left open by HashFile, since the
                // signature value belongs to the hash computed there.
                manager.SignFile(hashSign);
                // Closing the package saves the new signature parts to disk before the file is
                // read back.
                docx.Close();
                docx = null;
                manager = null;
                return (byte[])SignDocumentSerializer.ReadFileBytes(saveFilePathName);
            } catch (Exception) {
                throw;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetPartAndRelationships(PackageRelationship obj,
            List<Uri> lstUris,
            List<PackageRelationshipSelector> lstPackageRelationshipSelectors) {
            // Every relationship gets a selector, including external ones, but only internal
            // targets are hashed as parts and followed further.
            PackageRelationshipSelector selector = new PackageRelationshipSelector(
                obj.SourceUri, PackageRelationshipSelectorType.Id, obj.Id);
            lstPackageRelationshipSelectors.Add(selector);
            if (obj.TargetMode == TargetMode.Internal) {
                PackagePart item = obj.Package.GetPart(
                    PackUriHelper.ResolvePartUri(obj.SourceUri, obj.TargetUri));
                // Skipping seen parts stops endless recursion on cyclic relationships. If two
                // parts both point at one image, the image is listed once, but both relationships
                // still get selectors.
                if (lstUris.Contains(item.Uri)) {
                    return;
                }
                lstUris.Add(item.Uri);
                foreach (PackageRelationship k in item.GetRelationships()) {
                    GetPartAndRelationships(k, lstUris,
                        lstPackageRelationshipSelectors);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataObject GetDataObject() {
            string xml = default(string);
            XmlDocument xdocument = new XmlDocument();
            XmlDocument template = new XmlDocument();
            xml = @"<Package xmlns=""http://schemas.microsoft.com/office/2006/digsig"">{0}</Package>";
            template.LoadXml(xml);
            // Formatting puts the SHA-256 URI as the text of the digsig Package element; the
            // template has no {1}, so the second argument never appears.
            xdocument.LoadXml(string.Format(template.OuterXml,
                @"http://www.w3.org/2001/04/xmlenc#sha256", string.Empty));
            DataObject digestObject = new DataObject();
            digestObject.LoadXml(xdocument.DocumentElement);
            // This Id is the fragment that the "#idPackageObject" reference in HashFile points to.
            digestObject.Id = @"idPackageObject";
            return digestObject;
        }
    }
}
