/*
 * Signs and verifies Office Open XML packages held as a byte array. Signing copies the data into a
 * MemoryStream and opens it as a System.IO.Packaging Package. It then walks every relationship
 * from the package root to collect the internal parts and relationship selectors, and signs them
 * with a certificate plus a manifest data object. The signed bytes are checked by reopening them
 * through Verify. The int overloads report 0 for verified, 1 for no data, 2 for no certificate, 3
 * for failed verification, 4 for no private key and 5 for an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PrivoRio.Common;
using PrivoRio.Properties;
using PrivoRio.Signatures;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.IO.Packaging;
using System.Xml;
using DataObject = System.Security.Cryptography.Xml.DataObject;
using PackageDigitalSignatureManager = SOLDAZO.PackageDigitalSignatureManager;
using PackageRelationshipSelector = SOLDAZO.PackageRelationshipSelector;

namespace PrivoRio.Signatures
{
    public class Office : Data
    {
        // Instance Constructor
        public Office()
        {
        }

        private byte[] _data;
        public byte[] data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        private DateTime _timeSigning;
        public DateTime timeSigning
        {
            get
            {
                return _timeSigning;
            }
            set
            {
                _timeSigning = value;
            }
        }

        /// <summary>
        /// Closing the package at the end writes the signature parts into the underlying stream, so
        /// callers read the stream's bytes only after this returns.
        /// </summary>
        private void SignPackage(Package package, X509Certificate2 cert)
        {
            List<Uri> partsList = new List<Uri>();
            List<PackageRelationshipSelector> relSelectors = new List<PackageRelationshipSelector>();
            // Only package-level relationships are walked here; AddToRelationshipSelectors
            // recurses into each internal target part from there.
            foreach (PackageRelationship relationship in package.GetRelationships())
            {
                AddToRelationshipSelectors(relationship, partsList, relSelectors);
            }

            PackageDigitalSignatureManager dsm = new PackageDigitalSignatureManager(package);
            dsm.CertificateOption = CertificateEmbeddingOption.InSignaturePart;
            // The data object and the reference "#manifest" are passed together, so the signature
            // also covers the manifest object built from Resources.Manifest.
            DataObject manifestDataObject = CreateDataObject("manifest", "text/xml");

            Reference reference = new Reference("#manifest");
            dsm.Sign(partsList, cert, relSelectors, "manifest", new DataObject[] { manifestDataObject }, new Reference[] { reference });
            package.Close();
        }

        /// <summary>
        /// Depth-first walk: every relationship, external ones included, gets a selector by Id, but
        /// only internal targets add a part and recurse. If document.xml and styles.xml both target
        /// theme1.xml, the second visit adds a selector but neither re-adds the part nor recurses,
        /// which also stops cycles.
        /// </summary>
        private static void AddToRelationshipSelectors(object relationship, ICollection<Uri> allParts, ICollection<PackageRelationshipSelector> allRelSelectors)
        {
            PackageRelationshipSelector pkgRelSelect = new PackageRelationshipSelector(((PackageRelationship)(relationship)).SourceUri, PackageRelationshipSelectorType.Id, ((PackageRelationship)(relationship)).Id);
            allRelSelectors.Add(pkgRelSelect);
            if (((PackageRelationship)(relationship)).TargetMode != TargetMode.Internal) return;
            // The target URI is resolved relative to the relationship's source. If the part does
            // not exist, the exception reaches the caller's catch block.
            PackagePart nextPart = ((PackageRelationship)(relationship)).Package.GetPart(PackUriHelper.ResolvePartUri(((PackageRelationship)(relationship)).SourceUri, ((PackageRelationship)(relationship)).TargetUri));
            if (allParts.Contains(nextPart.Uri)) return;
            allParts.Add(nextPart.Uri);
            foreach (PackageRelationship nextRelationship in nextPart.GetRelationships())
            {
                AddToRelationshipSelectors(nextRelationship, allParts, allRelSelectors);
            }
        }

        private static DataObject CreateDataObject(object id, object mimeType)
        {
            XmlDocument document = new XmlDocument();
            // Resources.Manifest is used as a format string, with the id and MIME type filling its
            // placeholders; the result must be well-formed XML or LoadXml throws.
            document.LoadXml(string.Format(Resources.Manifest, id, mimeType));

            DataObject result = new DataObject();
            result.LoadXml(document.DocumentElement);
            result.Id = "";
            return result;
        }

        #region Sign
        /// <summary>
        /// Returns the signed bytes even when verification fails, logging GEN3-3009 only. It
        /// returns null when there is no data or when an exception is thrown.
        /// </summary>
        public override byte[] Sign()
        {
            if (data == null || data.Length == 0)
            {
                Utils.LOG("GEN3-1003", "FILE_NOT_FOUND");
                return null;
            }
            try
            {
                using (MemoryStream st = new MemoryStream())
                {
                    // The package works on this in-memory copy, so the data property keeps the
                    // unsigned bytes.
                    st.Write(data, 0, data.Length);
                    Package package = Package.Open(st, FileMode.OpenOrCreate);
                    X509Certificate2 cert = (new CertificateHandle()).LoadCertificateFromWindowsStore();
                    SignPackage(package, cert);
                    // Verify reopens a separate copy of the signed bytes rather than reusing this
                    // package.
                    if (!Verify(st.ToArray()))
                        Utils.LOG("GEN3-1003", "GEN3-3009");
                    else
                        Utils.LOG("GEN3-1003", "");
                    return st.ToArray();
                }
            }
            catch (Exception exp)
            {
                Utils.LOG("GEN3-1003", exp.Message);
            }
            return null;
        }

        public int Sign(out byte[] output)
        {
            X509Certificate2 cert = (new CertificateHandle()).LoadCertificateFromWindowsStore();
            return Sign(out output, cert);
        }

        public int Sign(out byte[] output, string serial)
        {
            // The certificate is looked up by serial through CertificateHandle; a failed lookup
            // that returns null ends as code 2 below.
            X509Certificate2 cert = (new CertificateHandle()).GetCertificate(serial);
            return Sign(out output, cert);
        }

        public int Sign(out byte[] output, X509Certificate2 cert)
        {
            output = null;
            string serial = "";
            if (data == null || data.Length == 0)
            {
                Utils.LOG("GEN3-1003", "FILE_NOT_FOUND");
                return 1;
            }
            try
            {
                using (MemoryStream st = new MemoryStream())
                {
                    st.Write(data, 0, data.Length);
                    using (Package package = Package.Open(st, FileMode.OpenOrCreate))
                    {
                    // The certificate is checked only after the package opens, so unreadable data
                    // yields 5 before a null certificate can yield 2.
                    if (cert == null)
                    {
                        Utils.LOG("GEN3-1003", "GEN3-3002");
                        return 2;
                    }
                    serial = cert.Thumbprint;
                    string replaced = "";
                    int i = 0;
                    while (i < serial.Length)
                    {
                        string hex = serial.Substring(i, 2);
                        replaced += hex;
                        i += 2;
                    }
                    serial = replaced.Trim().ToLower();
                    // A certificate without an accessible private key cannot sign, so this returns
                    // 4 before the package is touched.
                    if (cert.PrivateKey == null)
                    {
                        Utils.LOG("GEN3-1003", "GEN3-0006");
                        return 4;
                    }
                    SignPackage(package, cert);
                    // Read after SignPackage has closed the package, so the output includes the
                    // written signature parts.
                    output = st.ToArray();
                    if (Verify(output))
                    {
                        Utils.LOG("GEN3-1003", "");
                        return 0;
                    }
                    else
                        Utils.LOG("GEN3-1003", "GEN3-3009");

                    // Code 3 still leaves the signed bytes in output.
                    return 3;
                    }
                }

            }
            catch (Exception ex)
            {
                Utils.LOG("GEN3-1003", ex.Message);
            }
            // Any exception lands here; output is null unless the failure came after it was
            // assigned.
            return 5;
        }
        #endregion

        private static bool VerifyDigitalPackage(Package package)
        {
            if (package == null)
                throw new ArgumentException();
            // An unsigned package returns false rather than throwing; a signed one counts only
            // when the manager reports Success.
            PackageDigitalSignatureManager dsm = new PackageDigitalSignatureManager(package);
            if (!dsm.IsSigned)
                return false;
            return dsm.VerifySignatures(false) == VerifyResult.Success;
        }

        public override int Verify()
        {
            // Maps to the same 0 and 3 codes as Sign, but empty data throws ArgumentException
            // instead of returning 1.
            return Verify(this.data) ? 0 : 3;
        }

        public bool Verify(byte[] data)
        {
            if (data == null || data.Length == 0)
                throw new ArgumentException();
            MemoryStream st = new MemoryStream();

            using (st) { st.Write(data, 0, data.Length); using (Package package = Package.Open(st, FileMode.OpenOrCreate)) { return VerifyDigitalPackage(package); } }
        }
    }
}
