using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Security.Cryptography.X509Certificates;

namespace SOLDAZO
{
    /// <summary>
    /// Ký số file Office (docx, xlsx): ký mọi phần của gói đi từ các quan hệ gốc.
    /// Mã trả về như SignPDF/SignXML: 0 thành công, 100 không có chứng thư, 101 file ký trùng file gốc, 400 file đang mở.
    /// </summary>
    public class SignOffice
    {
        public static string errorOffice;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SimpleSignOffice(string fileName, string output, X509Certificate2 cert)
        {
            if (SignPDF.IsFileLocked(fileName))
            {
                return 400;
            }
            if (cert == null)
            {
                return 100;
            }
            if (fileName.Equals(output) || string.IsNullOrEmpty(output))
            {
                return 101;
            }
            File.Copy(fileName, output, true);
            using (Package package = Package.Open(output, FileMode.Open, FileAccess.ReadWrite))
            {
                List<Uri> parts = new List<Uri>();
                List<PackageRelationshipSelector> selectors = new List<PackageRelationshipSelector>();
                foreach (PackageRelationship relationship in package.GetRelationships())
                {
                    AddRelationship(relationship, parts, selectors);
                }
                PackageDigitalSignatureManager manager = new PackageDigitalSignatureManager(package);
                manager.CertificateOption = CertificateEmbeddingOption.InSignaturePart;
                manager.Sign(parts, cert, selectors, "SignatureId", null, null);
            }
            return 0;
        }

        private static void AddRelationship(PackageRelationship relationship, List<Uri> parts, List<PackageRelationshipSelector> selectors)
        {
            selectors.Add(new PackageRelationshipSelector(relationship.SourceUri, PackageRelationshipSelectorType.Id, relationship.Id));
            if (relationship.TargetMode != TargetMode.Internal)
            {
                return;
            }
            PackagePart part = relationship.Package.GetPart(PackUriHelper.ResolvePartUri(relationship.SourceUri, relationship.TargetUri));
            if (parts.Contains(part.Uri))
            {
                return;
            }
            parts.Add(part.Uri);
            foreach (PackageRelationship next in part.GetRelationships())
            {
                AddRelationship(next, parts, selectors);
            }
        }
    }
}
