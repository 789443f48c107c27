/*
 * Reads a signing certificate from the current user's personal store and pulls the holder name,
 * issuer name, validity dates, serial, tax code and ID number out of its distinguished names; it
 * can also sign PDF files with that certificate. A GetCert overload is the entry point: it
 * normalizes an optional serial, looks up or interactively picks a certificate, stores it in the
 * shared certificate field, fills the info properties, and then runs the validity checks. The
 * accessors and SignPdf read that field, so GetCert must have set it first. Most errors are logged
 * and returned through an out message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using PrivoRio.Common;
using X509Certificate2UI = SOLDAZO.X509Certificate2UI;
using PrivoRio.Signatures;

namespace System
{
    /// <summary>
    /// Holds one certificate together with details parsed from it. Instances are stateful, so call
    /// GetCert before reading the info properties.
    /// </summary>
    public class CertUtil
    {
        /// <summary>
        /// Set only by SignPdf, to VerifySuccess or VerifyFail depending on the signer's return
        /// code.
        /// </summary>
        public eSignFileResult SignResult;

        /// <summary>
        /// certificate, Certificate and Cert all read and write this one value, so setting any of
        /// them changes all three.
        /// </summary>
        public X509Certificate2 certificate { get; set; }
        public X509Certificate2 Certificate { get { return certificate; } set { certificate = value; } }
        public X509Certificate2 Cert { get { return certificate; } set { certificate = value; } }
        /// <summary>
        /// Returns the certificate whose serial matches, or the certificate the user picks when the
        /// serial is empty or matches nothing. The message is filled only by the picker path.
        /// </summary>
        public X509Certificate2 GetCertificate(string serialNumber, out string message)
        {
            message = "";
            if (string.IsNullOrEmpty(serialNumber))
            {
                return LoadCertificateFromWindowsStore(out message);
            }
            // Searches CurrentUser\My. With validOnly false, expired or untrusted certificates can
            // still match, so expiry is checked later by CheckQuaHan.
            X509Store xstore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            xstore.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = (X509Certificate2Collection)xstore.Certificates;
            certCollection = certCollection.Find(X509FindType.FindBySerialNumber, serialNumber.ToLower(), false);
            // When no certificate matches, the lookup falls back to the interactive picker and
            // does not fail.
            if (certCollection.Count == 0)
            {
                LogFile.LogToFile(LogFileType.Client, System.Reflection.MethodInfo.GetCurrentMethod().Name + "Số serial rỗng!", "");
                return LoadCertificateFromWindowsStore(out message);
            }
            else
                return certCollection[0];
        }


        /// <summary>
        /// Returns null, with a message where one is set, when the store is empty, nothing is
        /// chosen, or opening or reading the store throws. Exceptions are logged and do not
        /// propagate.
        /// </summary>
        public X509Certificate2 LoadCertificateFromWindowsStore(out string message)
        {
            message = "";
            X509Store xstore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                // OpenExistingOnly makes Open throw instead of creating the store when it is
                // missing. The catch blocks turn that into a message.
                xstore.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection publicKeyList = (X509Certificate2Collection)xstore.Certificates;
                if (publicKeyList.Count > 0)
                {
                    X509Certificate2Collection valid_SelectCol = X509Certificate2UI.SelectFromCollection(publicKeyList, "Chọn chứng thư số", "Vui lòng chọn chứng thư số dùng để ký dữ liệu", X509SelectionFlag.SingleSelection);

                    // A single-select pick that does not return exactly one certificate, for
                    // example when it is cancelled, is retried once in multi-select mode. The
                    // first chosen certificate is then taken.
                    if (valid_SelectCol.Count == 1)
                    {
                        return valid_SelectCol[0];
                    }
                    else
                    {
                        valid_SelectCol = X509Certificate2UI.SelectFromCollection(publicKeyList, "Chọn chứng thư số", "Vui lòng chọn chứng thư số dùng để ký dữ liệu", X509SelectionFlag.MultiSelection);
                        if (valid_SelectCol.Count > 0)
                        {
                            return valid_SelectCol[0];
                        }
                        return null;
                    }
                }
                else
                {
                    message = "khong tim thay chung thu so!";
                    return null;
                }
            }
            catch (System.Security.Cryptography.CryptographicException cEx)
            {
                LogFile.LogExceptionToFile(cEx, LogFileType.WebClient, "");
                message = cEx.Message;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.WebClient, "");
                message = ex.Message;
            }
            finally
            {
                // The store is closed on every path, including the early returns inside try.
                xstore.Close();
            }
            return null;
        }
        /// <summary>
        /// Fetches the certificate, copies its details into the info properties, and then validates
        /// it. A non-empty tax code must match the one in the certificate, the certificate must not
        /// be expired, and it must have a private key. Mismatches and expiry throw inside the try,
        /// so they reach the caller as false with the exception text in message.
        /// </summary>
        public bool GetCert(string maSoThue, out string message, string serialNumber = "")
        {
            message = "";
            X509Certificate2 certificate = null;
            try
            {

                if (!string.IsNullOrEmpty(serialNumber))
                {
                    // Normalizes the serial by trimming it, uppercasing it and removing "_TEST".
                    // For example, " 54ab_test " becomes "54AB".
                    serialNumber = Regex.Replace(serialNumber.Trim().Replace(@"[^0-9a-zA-Z]", "").ToUpper(), "_TEST", "");
                }
                certificate = GetCertificate(serialNumber, out message);
            }
            catch (Exception ex)
            {
                // A lookup failure is only logged. The certificate stays null, so the next block
                // throws the token error and overwrites this message.
                LogFile.LogExceptionToFile(ex, LogFileType.WebClient, "");
                message = ex.Message;
            }
            try
            {

                if (certificate != null)
                {
                    this.certificate = certificate;
                    DenNgay = certificate.NotAfter;
                    TuNgay = certificate.NotBefore;
                    SoSerialCTS = certificate.SerialNumber;
                    // Takes the holder name from the first comma-separated part that contains
                    // "CN", keeping the text after the first '='. For example, "CN=Example Holder,
                    // C=VN" gives "Example Holder". A value that itself contains ',' or '=' gets
                    // cut at that character.
                    string strCTS = certificate.SubjectName.Name;
                    if (strCTS != null && strCTS.Contains("CN="))
                    {
                        List<string> listCer = strCTS.Split(',').ToList();
                        if (listCer.Count > 0)
                        {
                            string strCN = listCer.FirstOrDefault(x => x.Trim().Contains("CN"));
                            if (!string.IsNullOrEmpty(strCN))
                            {
                                List<string> Ouarray = strCN.Split('=').ToList();
                                if (Ouarray.Count >= 1)
                                {
                                    TenChuTheCTS = Ouarray[1];
                                }
                            }
                        }
                    }
                    else
                    {
                        TenChuTheCTS = strCTS;
                    }
                    // The issuer name uses the same CN rule. When the issuer has no "CN=", the
                    // whole issuer string is kept.
                    strCTS = certificate.IssuerName.Name;
                    if (strCTS != null && strCTS.Contains("CN="))
                    {
                        List<string> listIssuer = strCTS.Split(',').ToList();
                        if (listIssuer.Count > 0)
                        {
                            string strO = listIssuer.FirstOrDefault(x => x.Trim().Contains("CN"));
                            if (!string.IsNullOrEmpty(strO))
                            {
                                List<string> Ouarray = strO.Split('=').ToList();
                                if (Ouarray.Count >= 1)
                                {
                                    TenToChucCapCKS = Ouarray[1];
                                }
                            }
                        }
                    }
                    else
                    {
                        TenToChucCapCKS = strCTS;
                    }
                    List<string> listCA = new List<string>() { "CN=VIETTEL Certification Authority" };
                    List<string> arrayCA = listCA.Select(o => Regex.Replace(o.Trim().Replace(@"[^0-9a-zA-Z]", "").ToUpper(), "_TEST", "")).ToList();
                    if (arrayCA.Contains(certificate.SerialNumber))
                    {
                        return true;
                    }
                    string mstMessage = "";
                    // The tax-code check runs only when the caller supplies a code. An empty
                    // maSoThue skips it.
                    if (!string.IsNullOrEmpty(maSoThue))
                    {
                        if (!CheckMST(maSoThue, out mstMessage))
                        {
                            return false;
                        }
                    }
                    if (!CheckQuaHan())
                    {
                        return false;
                    }
                    return certificate.HasPrivateKey;
                }
                throw new Exception("Lấy thông tin token thất bại. Vui lòng cắm token vào máy hoặc kiểm tra số serial của token!");
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.WebClient, "");
                message = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Same result contract as the overload above, but the lookup goes through
        /// CertificateHandle and there is no tax-code check. A missing private key is reported with
        /// its own message before expiry is checked.
        /// </summary>
        public bool GetCert(out string message, string serialNumber = "")
        {
            bool result;
            message = "";
            try
            {
                X509Certificate2 certificate = null;

                if (!string.IsNullOrEmpty(serialNumber))
                {
                    serialNumber = Regex.Replace(serialNumber.Trim().Replace(@"[^0-9a-zA-Z]", "").ToUpper(), "_TEST", "");
                }
                CertificateHandle cert = new CertificateHandle();
                certificate = cert.GetCertificate(serialNumber);
                if (certificate != null)
                {
                    this.certificate = certificate;
                    // GetInfo must run after this.certificate is assigned, because it dereferences
                    // that field directly.
                    GetInfo();

                    if (!this.certificate.HasPrivateKey)
                    {
                        message = "Hãy cắm thiết bị ký!!";
                        result = false;
                    }
                    else if (CheckQuaHan())
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    throw new Exception("Lấy thông tin token thất bại. Vui lòng cắm token vào máy hoặc kiểm tra số serial của token!");
                }
                return result;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogFile.LogExceptionToFile(ex, LogFileType.WebClient, "");
            }
            return false;
        }

        /// <summary>
        /// Fills TuNgay, DenNgay, SoSerialCTS, TenChuTheCTS and TenToChucCapCKS from the current
        /// certificate, using the CN rule described in GetCert. A null certificate makes this
        /// throw.
        /// </summary>
        public void GetInfo()
        {
            this.DenNgay = certificate.NotAfter;
            this.TuNgay = certificate.NotBefore;
            this.SoSerialCTS = certificate.SerialNumber;
            string subject = certificate.SubjectName.Name;
            if (subject != null && subject.Contains("CN="))
            {
                List<string> list = subject.Split(',').ToList();
                if (list.Count > 0)
                {
                    string strCN = list.FirstOrDefault(x => x.Trim().Contains("CN"));
                    if (!string.IsNullOrEmpty(strCN))
                    {
                        List<string> arrayValueCN = strCN.Split('=').ToList();
                        if (arrayValueCN.Count >= 1)
                        {
                            this.TenChuTheCTS = arrayValueCN[1];
                        }
                    }
                }
            }
            else
                this.TenChuTheCTS = subject;
            subject = certificate.IssuerName.Name;
            if (subject != null && subject.Contains("CN="))
            {
                List<string> array = subject.Split(',').ToList();
                if (array.Count > 0)
                {
                    string strO = array.FirstOrDefault(x => x.Trim().Contains("CN"));
                    if (!string.IsNullOrEmpty(strO))
                    {
                        List<string> arrayValueO = strO.Split('=').ToList();
                        if (arrayValueO.Count >= 1)
                        {
                            this.TenToChucCapCKS = arrayValueO[1];
                        }
                    }
                }
            }
            else
                this.TenToChucCapCKS = subject;
        }

        /// <summary>
        /// Returns false only when no certificate is loaded. When the certificate's tax code cannot
        /// be read or is empty, it lets the caller through with true. A real mismatch throws rather
        /// than returning false.
        /// </summary>
        public bool CheckMST(string maSoThue, out string message)
        {
            message = "";
            if (certificate == null)
            {
                return false;
            }
            string mts = "";
            bool found = false;
            try
            {
                found = GetMST(out mts);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.WebClient, "");
            }
            if (!found)
            {
                return true;
            }
            if (string.IsNullOrEmpty(MST))
            {
                return true;
            }
            // Both codes are reduced to letters and digits before comparing, so "0101234567-001"
            // equals "0101234567001". The comparison stays case-sensitive.
            if (Regex.Replace(maSoThue.Trim(), @"[^0-9a-zA-Z]", "") != Regex.Replace(MST, @"[^0-9a-zA-Z]", ""))
            {
                message = string.Format("Mã số thuế nhà cung cấp: {0} không trùng với mã số thuế của token: {1}", mts, maSoThue);
                LogFile.LogToFile(LogFileType.Client, message, "");
                throw new Exception(message);
            }
            return true;
        }

        /// <summary>
        /// Only NotAfter is compared, against local time. An expired certificate throws, so callers
        /// see an exception rather than false.
        /// </summary>
        public bool CheckQuaHan()
        {
            if (certificate == null)
            {
                return false;
            }
            if (certificate.NotAfter < DateTime.Now)
            {
                throw new Exception("Chứng thư số đã hết hạn");
            }
            return true;
        }

        /// <summary>
        /// Finds the first subject part that contains "MST:", "MST", "NTTT:" or "NTTT"
        /// (case-sensitive), uppercases it, splits it on those markers, and stores the second
        /// piece, reduced to letters and digits, in MST. For example, "MST:0101234567-001" splits
        /// into "" and "0101234567-001" and gives "0101234567001". It throws when the subject lacks
        /// "CN=" or no part carries a marker.
        /// </summary>
        public bool GetMST(out string maTraVe)
        {
            maTraVe = "";
            string s = certificate.SubjectName.Name;
            if (s != null && s.Contains("CN="))
            {
                List<string> list = s.Split(',').ToList();
                if (list.Count > 0)
                {
                    // At each position Split tries the markers in array order, so "MST:" is tried
                    // before "MST" and the colon is removed together with the marker.
                    var loai = new[] { "MST:", "MST", "NTTT:", "NTTT" };
                    string strOU = list.FirstOrDefault(x => loai.ToList().Any(l => x.Contains(l)));
                    if (!string.IsNullOrEmpty(strOU))
                    {
                        List<string> Ouarray = strOU.ToUpper().Split(loai, StringSplitOptions.None).ToList();
                        maTraVe = string.Join("MST:", Ouarray.ToArray());
                        if (Ouarray.Count > 0)
                        {
                            LogFile.LogToFile(LogFileType.Web, "MST:" + maTraVe, "");
                            MST = Regex.Replace(Ouarray[1], @"[^0-9a-zA-Z]", "");
                            maTraVe = MST;
                            return true;
                        }
                        return false;
                    }
                }
            }

            throw new Exception("Mã số thuế trong chứng thư số rỗng");
        }

        public DateTime TuNgay { get; set; }
        public DateTime DenNgay { get; set; }
        public string SoSerialCTS { get; set; }
        public string TenChuTheCTS { get; set; }
        public string TenToChucCapCKS { get; set; }
        /// <summary>
        /// Set only by GetMST. It keeps its earlier value when a later GetMST call throws.
        /// </summary>
        public string MST { get; set; }

        /// <summary>Thông tin chứng thư số đã lấy (GetCert): nhà cung cấp là tổ chức cấp chứng thư.</summary>
        public ThongTinChungThuSo ThongTinCKS { get { return new ThongTinChungThuSo { NhaCungCap = TenToChucCapCKS }; } }

        public class ThongTinChungThuSo
        {
            public string NhaCungCap { get; set; }
        }

        // Thông tin chứng thư đã lấy (GetCert), theo tên các màn hình đăng ký 595 gọi.
        public DateTime ValidFrom { get { return certificate.NotBefore; } }
        /// <summary>
        /// These accessors read the stored certificate directly and throw while it is null.
        /// Subject, Issuer and HoTen return names parsed earlier by GetCert or GetInfo.
        /// </summary>
        public DateTime ValidTo { get { return certificate.NotAfter; } }
        public string SerialNumber { get { return certificate.SerialNumber; } }
        public string Subject { get { return TenChuTheCTS; } }
        public string Issuer { get { return TenToChucCapCKS; } }
        public string HoTen { get { return TenChuTheCTS; } }

        /// <summary>Số CMND/CCCD trong chủ thể của chứng thư (phần "CMND:" hoặc "CCCD:"), rỗng khi không có.</summary>
        public string SoCMND
        {
            get
            {
                var loai = new[] { "CMND:", "CCCD:" };
                // The marker match is case-insensitive, and the text after the last marker is
                // taken. For example, "CCCD:001234567890" gives "001234567890". A subject with no
                // such part gives "".
                string part = (certificate.SubjectName.Name ?? "").Split(',').FirstOrDefault(x => loai.Any(l => x.ToUpper().Contains(l)));
                return part == null ? "" : Regex.Replace(part.ToUpper().Split(loai, StringSplitOptions.None).Last(), @"[^0-9a-zA-Z]", "");
            }
        }

        public DateTime GetExpirationDate() { return ValidTo; }
        public DateTime GetSignDate() { return ValidFrom; }
        public string GetIssuerName() { return Issuer; }
        public string GetSubjectDisplayName() { return Subject; }
        public string GetSerialNumber() { return SerialNumber; }

        public string SignPdf(string fileExport)
        {
            // Builds the output path next to the input. For example, "C:\out\inv.pdf" becomes
            // "C:\out//inv_signed.pdf".
            string fileExportSigned = Path.GetDirectoryName(fileExport) + "//" + Path.GetFileNameWithoutExtension(fileExport) + "_signed" + Path.GetExtension(fileExport);
            byte[] dataRet = null;
            PdfSigner signer = null;
            var pdf = new Pdf(FileUtils.ReadFileToByte(fileExport));
            // The signer argument is passed as null. The stored certificate is what gets handed to
            // the Pdf signer.
            int result = pdf.Sign(out dataRet, certificate, signer);
            // The output file is written before the return code is checked. SignResult then
            // records whether that code was 0.
            FileUtils.WriteFileFromByte(dataRet, fileExportSigned);
            if (result == 0)
            {
                SignResult = eSignFileResult.VerifySuccess;
            }
            else
            {
                SignResult = eSignFileResult.VerifyFail;
            }
            return fileExportSigned;
        }
    }
}

namespace System.Security
{
    /// <summary>
    /// SignPdf stores VerifySuccess or VerifyFail in CertUtil.SignResult.
    /// </summary>
    public enum eSignFileResult
    {
        SignSuccess, VerifySuccess, VerifyFail, NotFountLicense
    }
}
