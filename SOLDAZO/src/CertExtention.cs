using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509.Extension;

namespace SOLDAZO
{
    /// <summary>
    /// Đọc các địa chỉ trong phần mở rộng của chứng thư số: OCSP và CA cấp (AIA), danh sách thu hồi (CRL DP).
    /// </summary>
    public static class CertExtention
    {
        public static List<string> GetAuthorityInformationAccessOcspUrl(X509Certificate2 cert)
        {
            return GetAccessUrls(cert, AccessDescription.IdADOcsp);
        }

        public static List<string> GetAuthorityInformationAccessIssuerCertUrl(X509Certificate2 cert)
        {
            return GetAccessUrls(cert, AccessDescription.IdADCAIssuers);
        }

        public static List<string> GetCRLDistributionPoint(X509Certificate2 cert)
        {
            List<string> urls = new List<string>();
            Asn1Object value = GetExtension(cert, X509Extensions.CrlDistributionPoints);
            if (value == null)
            {
                return urls;
            }
            foreach (DistributionPoint point in CrlDistPoint.GetInstance(value).GetDistributionPoints())
            {
                DistributionPointName name = point.DistributionPointName;
                if (name != null && name.Type == DistributionPointName.FullName)
                {
                    AddUris(GeneralNames.GetInstance(name.Name).GetNames(), urls);
                }
            }
            return urls;
        }

        private static List<string> GetAccessUrls(X509Certificate2 cert, DerObjectIdentifier method)
        {
            List<string> urls = new List<string>();
            Asn1Object value = GetExtension(cert, X509Extensions.AuthorityInfoAccess);
            if (value == null)
            {
                return urls;
            }
            foreach (AccessDescription description in AuthorityInformationAccess.GetInstance(value).GetAccessDescriptions())
            {
                if (description.AccessMethod.Equals(method))
                {
                    AddUris(new[] { description.AccessLocation }, urls);
                }
            }
            return urls;
        }

        private static void AddUris(IEnumerable<GeneralName> names, List<string> urls)
        {
            foreach (GeneralName name in names)
            {
                if (name.TagNo == GeneralName.UniformResourceIdentifier)
                {
                    urls.Add(DerIA5String.GetInstance(name.Name).GetString());
                }
            }
        }

        private static Asn1Object GetExtension(X509Certificate2 cert, DerObjectIdentifier oid)
        {
            Org.BouncyCastle.X509.X509Certificate bcCert = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(cert.RawData);
            Asn1OctetString value = bcCert.GetExtensionValue(oid);
            return value == null ? null : X509ExtensionUtilities.FromExtensionValue(value);
        }
    }
}
