/*
 * Checks digital signatures on UTF-8 strings, PDF files, Open Packaging (Office) packages and XML
 * files. It also pulls signer certificates out of signed PDFs, packages and XML, and checks a
 * certificate against a downloaded CRL. Every method is static and opens or parses its own input,
 * so there is no shared state and no required call order. The boolean verifiers mostly turn
 * failures into false. The PDF, XML and CRL methods throw on bad input, while the package
 * certificate getters return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using iTextSharp.text.pdf;
using Org.BouncyCastle.X509;

namespace SOLDAZO
{
	public class Verify
	{
		/// <summary>
		/// Result of CrlVerifyCert: REVOKED when the certificate is listed in its issuer's CRL,
		/// otherwise UNREVOKED.
		/// </summary>
		public enum CrlCertStatus
		{
			REVOKED = 1,
			UNREVOKED = 0
		}

		/// <summary>
		/// Returns true only when the Base64 signature verifies over the UTF-8 bytes of signedData
		/// with the RSA public key from the Base64 DER certificate. Empty strings throw
		/// ArgumentNullException, but null is not caught by these checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyStringSignature(string signedData, string SignatureBase64, string CertBase64)
		{
			X509Certificate2 x509Certificate;
			RSACryptoServiceProvider rSACryptoServiceProvider;
			SHA1Managed sHA1Managed;
			UTF8Encoding uTF8Encoding;
			byte[] array;
			byte[] rgbHash;
			bool result;
			if (signedData == "")
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(2796));
			}
			if (SignatureBase64 == "")
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(2820));
			}
			if (CertBase64 == "")
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(10));
			}
			x509Certificate = new X509Certificate2(Convert.FromBase64String(CertBase64));
			// The cast needs an RSA key, and it runs outside the try, so a certificate with
			// another key type throws instead of returning false.
			rSACryptoServiceProvider = (RSACryptoServiceProvider)x509Certificate.PublicKey.Key;
			uTF8Encoding = new UTF8Encoding();
			array = uTF8Encoding.GetBytes(signedData);
			sHA1Managed = new SHA1Managed();
			// The digest is taken up front so the same signature can be checked a second time with
			// VerifyHash; true needs both checks to pass.
			rgbHash = sHA1Managed.ComputeHash(array);
			try
			{
				// VerifyHash gets a digest that was already computed with SHA-1, so the algorithm
				// name used here must match SHA-1 for that second check to succeed.
				if (rSACryptoServiceProvider.VerifyData(array, CryptoConfig.MapNameToOID(StringTable.Strings.PfwNBHN6M(2114)), Convert.FromBase64String(SignatureBase64)))
				{
					result = rSACryptoServiceProvider.VerifyHash(rgbHash, CryptoConfig.MapNameToOID(StringTable.Strings.PfwNBHN6M(2114)), Convert.FromBase64String(SignatureBase64));
				}
				else
				{
					result = false;
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true only when the PDF at the path has at least one signature field and every
		/// one passes PdfPkcs7.Verify. It stops at the first failure. An empty path or an unsigned
		/// PDF gives false, while an unreadable file throws from PdfReader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyPdfSignature(string PdfSignedFilePath)
		{
			AcroFields acroFields;
			PdfPkcs7 pdfPKCS = null;
			if (PdfSignedFilePath == "")
			{
				return false;
			}
			PdfReader pdfReader = new PdfReader(PdfSignedFilePath);
			acroFields = pdfReader.AcroFields;
			IList<string> signatureNames = acroFields.GetSignatureNames();
			if (signatureNames.Count == 0)
			{
				return false;
			}
			for (int i = 0; i < signatureNames.Count; i++)
			{
				string name = signatureNames[i];
				pdfPKCS = acroFields.VerifySignature(name);
				if (!pdfPKCS.Verify())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Same check as verifyPdfSignature on an in-memory PDF; null data gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyPdfSignatureByByte(byte[] data)
		{
			AcroFields acroFields;
			PdfPkcs7 pdfPKCS = null;
			if (data == null)
			{
				return false;
			}
			PdfReader pdfReader = new PdfReader(data);
			acroFields = pdfReader.AcroFields;
			IList<string> signatureNames = acroFields.GetSignatureNames();
			if (signatureNames.Count == 0)
			{
				return false;
			}
			for (int i = 0; i < signatureNames.Count; i++)
			{
				string name = signatureNames[i];
				pdfPKCS = acroFields.VerifySignature(name);
				if (!pdfPKCS.Verify())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the signer certificate of the last name in the signature-field list, re-encoded
		/// from its BouncyCastle form as DER. Whether the signature verifies is not checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static X509Certificate2 GetBase64CertificateFromPdfPath(string PdfSignedFilePath)
		{
			PdfPkcs7 pdfPKCS;
			if (PdfSignedFilePath == "")
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(2854));
			}
			PdfReader pdfReader = new PdfReader(PdfSignedFilePath);
			AcroFields acroFields = pdfReader.AcroFields;
			IList<string> signatureNames = acroFields.GetSignatureNames();
			// An unsigned PDF gives Count 0, so this indexes -1 and throws.
			string fieldName = signatureNames[signatureNames.Count - 1];
			pdfPKCS = acroFields.VerifySignature(fieldName);
			new X509CertificateParser();
			return new X509Certificate2(pdfPKCS.SigningCertificate.GetEncoded());
		}

		/// <summary>
		/// Same steps as GetBase64CertificateFromPdfPath; the string goes to PdfReader(string) just
		/// as a path does there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static X509Certificate2 GetBase64CertificateFromPdfByte(string data)
		{
			PdfPkcs7 pdfPKCS;
			if (data == null)
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(2854));
			}
			PdfReader pdfReader = new PdfReader(data);
			AcroFields acroFields = pdfReader.AcroFields;
			IList<string> signatureNames = acroFields.GetSignatureNames();
			string fieldName = signatureNames[signatureNames.Count - 1];
			pdfPKCS = acroFields.VerifySignature(fieldName);
			new X509CertificateParser();
			return new X509Certificate2(pdfPKCS.SigningCertificate.GetEncoded());
		}

		/// <summary>
		/// Returns true only when the package has signatures and all of them verify. A missing path
		/// or file, an unsigned package and any exception all give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyMsSignature(string MSwordSignedFilePath)
		{
			PackageDigitalSignatureManager packageDigitalSignatureManager;
			VerifyResult verifyResult;
			try
			{
				if (MSwordSignedFilePath == null || MSwordSignedFilePath == "")
				{
					return false;
				}
				if (!File.Exists(MSwordSignedFilePath))
				{
					return false;
				}
				// This overload opens the file read/write, so a read-only or locked file throws
				// and is reported as false.
				using (Package package = Package.Open(MSwordSignedFilePath))
				{
					if (package == null)
					{
						return false;
					}
					packageDigitalSignatureManager = new PackageDigitalSignatureManager(package);
					if (!packageDigitalSignatureManager.IsSigned)
					{
						return false;
					}
					// With exitOnFailure false every signature is checked, not only up to the
					// first bad one; any result other than Success gives false.
					verifyResult = packageDigitalSignatureManager.VerifySignatures(exitOnFailure: false);
					if (verifyResult != VerifyResult.Success)
					{
						return false;
					}
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Byte-array form of verifyMsSignature. Null data makes the MemoryStream constructor
		/// throw, which the catch turns into false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyMsSignByByte(byte[] data)
		{
			PackageDigitalSignatureManager packageDigitalSignatureManager;
			VerifyResult verifyResult;
			try
			{
				Stream stream = new MemoryStream(data);
				using (Package package = Package.Open(stream, FileMode.Open, FileAccess.ReadWrite))
				{
					if (package == null)
					{
						return false;
					}
					packageDigitalSignatureManager = new PackageDigitalSignatureManager(package);
					if (!packageDigitalSignatureManager.IsSigned)
					{
						return false;
					}
					verifyResult = packageDigitalSignatureManager.VerifySignatures(exitOnFailure: false);
					if (verifyResult != VerifyResult.Success)
					{
						return false;
					}
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool verifyXmlSignature(string XmlSignedFilePath)
		{
			XmlDocument xmlDocument;
			SignedXml signedXml;
			XmlNodeList xmlNodeList;
			xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(XmlSignedFilePath);
				xmlNodeList = xmlDocument.GetElementsByTagName(StringTable.Strings.PfwNBHN6M(2892));
				signedXml = new SignedXml(xmlDocument);
				signedXml.LoadXml((XmlElement)xmlNodeList[0]);
				return signedXml.CheckSignature();
			}
			catch (Exception)
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetBase64CertificateFromXmlSigned(string XmlSignedString)
		{
			XmlDocument xmlDocument;
			if (XmlSignedString == "")
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(2914));
			}
			xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(XmlSignedString);
			new SignedXml(xmlDocument);
			XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName(StringTable.Strings.PfwNBHN6M(2948));
			return xmlNodeList[0].InnerXml;
		}

		/// <summary>
		/// Downloads the CRL from the first distribution point and the issuer certificate from the
		/// first CA-issuer URL that CertExtention finds. It checks that the issuer key signed both
		/// the certificate and the CRL and that the CRL names the same issuer. Only then does it
		/// look the certificate up in the CRL. Every failure throws rather than returning a status:
		/// missing URLs, download errors, bad signatures or a CRL from another issuer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CrlCertStatus CrlVerifyCert(X509Certificate2 Cert)
		{
			X509CertificateParser x509CertificateParser;
			Org.BouncyCastle.X509.X509Certificate x509Certificate;
			List<string> cRLDistributionPoint;
			string address;
			byte[] array;
			X509CrlParser x509CrlParser;
			X509Crl x509Crl;
			List<string> issuerCertUrls;
			Org.BouncyCastle.X509.X509Certificate issuerCert;
			if (Cert == null)
			{
				throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(34));
			}
			x509CertificateParser = new X509CertificateParser();
			// The BouncyCastle copy is needed for the Verify and IsRevoked calls below.
			x509Certificate = x509CertificateParser.ReadCertificate(Cert.GetRawCertData());
			cRLDistributionPoint = CertExtention.GetCRLDistributionPoint(Cert);
			if (cRLDistributionPoint.Count == 0)
			{
				throw new Exception(StringTable.Strings.PfwNBHN6M(2982));
			}
			address = cRLDistributionPoint[0];
			WebClient webClient = new WebClient();
			array = webClient.DownloadData(new Uri(address));
			if (array == null)
			{
				throw new Exception(StringTable.Strings.PfwNBHN6M(3050));
			}
			x509CrlParser = new X509CrlParser();
			x509Crl = x509CrlParser.ReadCrl(array);
			issuerCertUrls = CertExtention.GetAuthorityInformationAccessIssuerCertUrl(Cert);
			if (issuerCertUrls.Count == 0)
			{
				throw new Exception("CA ISSUER on cert Url Not Found!");
			}
			issuerCert = x509CertificateParser.ReadCertificate(webClient.DownloadData(new Uri(issuerCertUrls[0])));
			// BouncyCastle Verify throws on a mismatch, so passing this line means the downloaded
			// issuer key signed the certificate.
			x509Certificate.Verify(issuerCert.GetPublicKey());
			if (!x509Crl.IssuerDN.Equivalent(x509Certificate.IssuerDN))
			{
				throw new Exception("CRL issuer does not match!");
			}
			// Throws unless the same issuer key signed the CRL, so revocation is only read from a
			// CRL that verifies against that key.
			x509Crl.Verify(issuerCert.GetPublicKey());
			if (x509Crl.IsRevoked(x509Certificate))
			{
				return CrlCertStatus.REVOKED;
			}
			return CrlCertStatus.UNREVOKED;
		}

		/// <summary>
		/// Returns the signer of the first package signature. It returns null on any exception,
		/// such as an unsigned package (Signatures[0] out of range) or a signer that cannot be cast
		/// to X509Certificate2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static X509Certificate2 GetBase64CertificateFromMSPath(string MSwordSignedFilePath)
		{
			List<PackageDigitalSignature> list;
			PackageDigitalSignature item;
			try
			{
				using (Package package = Package.Open(MSwordSignedFilePath))
				{
					if (package == null)
					{
						throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(3130));
					}
					PackageDigitalSignatureManager packageDigitalSignatureManager = new PackageDigitalSignatureManager(package);
					list = new List<PackageDigitalSignature>();
					item = packageDigitalSignatureManager.Signatures[0];
					list.Add(item);
					return (X509Certificate2)item.Signer;
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
				return null;
			}
		}

		/// <summary>
		/// Byte-array form of GetBase64CertificateFromMSPath; null data also ends in the catch and
		/// returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static X509Certificate2 GetBase64CertificateFromMSByte(byte[] data)
		{
			List<PackageDigitalSignature> list;
			PackageDigitalSignature item;
			try
			{
				Stream stream = new MemoryStream(data);
				using (Package package = Package.Open(stream, FileMode.Open, FileAccess.ReadWrite))
				{
					if (package == null)
					{
						throw new ArgumentNullException(StringTable.Strings.PfwNBHN6M(3130));
					}
					PackageDigitalSignatureManager packageDigitalSignatureManager = new PackageDigitalSignatureManager(package);
					list = new List<PackageDigitalSignature>();
					item = packageDigitalSignatureManager.Signatures[0];
					list.Add(item);
					return (X509Certificate2)item.Signer;
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
				return null;
			}
		}
	}
}
