/*
 * Runs the whole sign-and-submit path for the declaration while a waiting form shows progress. It
 * loads the declaration, picks a certificate, checks the tax code against it and signs the
 * exported dossier through SignUtil. It then adds an XML signature with IvanSign, writes a _signed
 * copy, compresses it and sends it with a Base64 header through ServicesClient. Each failure shows
 * a message or logs and returns, and the finally block closes the waiting form through
 * ThreadProcess.MyInvoke on this control.
 */
using JALRERO.Interfaces;
using JALRERO.Frm.BaseForm;
using System.Windows.Forms;
using System.IO;
using JALRERO.Frm.Models.View;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Models;
using Ionic.Zip;
using JALRERO.Core.Domain;
using JALRERO.Frm.Views;
using System;
using AccountServiceRef;
using AccountServiceRef2;
using JALRERO.Core.Domain.Common;
using JALRERO.Frm.ControlsBase;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Utils.Sign;
using System.CQDT;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Views.ToKhai;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Infragistics.Win.UltraWinMaskedEdit;


namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcTK3TSHN : UcBase
    {
        /// <summary>
        /// messageMST is passed by ref to CheckMST, so whatever CheckMST writes there reaches the
        /// caller even when later steps fail.
        /// </summary>
        private void SignAndSendTK3TSHN(FLoading1 waitingForm, ref string messageMST)
        {
            try
            {
                // A working folder under the program's Files folder, named from the current time;
                // the trailing backslash lets later code append file names directly.
                string certSerial = Application.StartupPath + "\\Files\\" + StringUtil.TenFileTheoThoiGian(DateTime.Now) + "\\";
                tkTK3TSBUS.LoadData();
                CertUtil cert = new CertUtil();
                string message = "";
                // When no certificate is chosen, shows GetCert's message, or a not-found text when
                // that message is empty.
                if (!cert.GetCert(ref message))
                {
                    ZMessageNotify.OkStop(StringUtil.IsNull(message) ? any.TimKiemKhongThay : message, any.CanhBao);
                    return;
                }
                else if (cert.certificate == null)
                {
                    ZMessageNotify.OkStop(any.TimKiemKhongThay, any.TimKiemKhongThay);
                    return;
                }
                if (StringUtil.IsNull(givTxtMSTDonVi.Text))
                {
                    ZMessageNotify.OkStop(any.BanChuaCoMaSoThueTrenChungThu, any.MaSoThueChuaThietLap);
                    return;
                }
                try
                {
                    // A tax-code check that throws is only logged to file; the user sees no
                    // message, and the finally block still closes the waiting form.
                    cert.CheckMST(givTxtMSTDonVi.Text.Trim(), ref messageMST);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                    return;
                }
                if (!Directory.Exists(certSerial)) Directory.CreateDirectory(certSerial);
                string output = GenImage.CreateImgChuKy(tkTK3TSBUS.TK3TS.ten_don_vi_tieng_viet, cert.SoSerialCTS);
                SignServiceParam masterParam = CreateSignServiceParam((X509Certificate2)cert.certificate, certSerial, output);
                Dictionary<string, SignServiceParam> dicGhiPhieu = new Dictionary<string, SignServiceParam>();
                // One entry, keyed by the declaration ID, so SignUtil.Sign signs a single dossier.
                dicGhiPhieu.Add(tkTK3TSBUS.TK3TS.ID, masterParam);
                string errorMsg = "";
                // Passes each progress text from the signer on to the waiting form.
                Action<string> handlerthugn = (s_) =>
                {
                    waitingForm.Update(s_);
                };
                if (!SignUtil.Sign(dicGhiPhieu, (X509Certificate2)cert.certificate, out errorMsg, handlerthugn))
                {
                    ZMessageNotify.OkError(errorMsg, any.KyKhongThanhCong);
                    return;
                }
                else
                {
                    FirstRegisterHN toKhai;
                    string fileOut = GetActualDocumentAfterSighned(cert, certSerial, masterParam, out toKhai);
                    File.ReadAllText(fileOut);
                    XmlDocument xmlDocSigned = new XmlDocument();
                    // Whitespace-only nodes are dropped on load, so the XML signature below is
                    // computed over the document in the form it will be written.
                    xmlDocSigned.PreserveWhitespace = false;
                    using (XmlTextReader xmlReader = new XmlTextReader(fileOut))
                    {
                        xmlDocSigned.Load(xmlReader);
                    }
                    XmlNode nn = xmlDocSigned.CreateXmlDeclaration("1.0", null, null);
                    ((XmlDeclaration)nn).Encoding = "UTF-8";
                    ((XmlDeclaration)nn).Standalone = "";
                    // A null result from SignXMLNew means the XML signature failed, and nothing is
                    // sent.
                    if (IvanSign.SignXMLNew(xmlDocSigned, (X509Certificate2)cert.certificate, "THONG_TIN_KEK_KHAI", "KK_TK3TS") == null)
                    {
                        ZMessageNotify.OkStop(any.KyKhongThanhCong, any.KyKhongThanhCong);
                        return;
                    }

                    // Example: D:\Files\x\hs.xml becomes D:\Files\x\hs_signed.xml; an empty
                    // fileOut gives an empty name, and opening a writer on it throws into the
                    // outer catch.
                    string fileNameOut = StringUtil.IsNotNull(fileOut) ? string.Concat(Path.GetDirectoryName(fileOut), "\\", Path.GetFileNameWithoutExtension(fileOut), "_signed", Path.GetExtension(fileOut)) : "";
                    // UTF8Encoding(false) writes the file without a byte-order mark.
                    XmlTextWriter xmlwriter = new XmlTextWriter(fileNameOut, new UTF8Encoding(false));
                    xmlDocSigned.WriteTo(xmlwriter);
                    xmlwriter.Close();

                    // The extension test is case-sensitive, so a file ending in .XML is treated as
                    // a failure.
                    if (!File.Exists(fileNameOut) || Path.GetExtension(fileNameOut) != ".xml")
                    {
                        ZMessageNotify.OkError(any.KyKhongThanhCong + ", ", any.CanhBao);
                        return;
                    }
                    var compressedFileName = CompressMultiFile.Compress(new FileInfo(fileNameOut));
                    // The header carries the archive's base name but the extension of the signed
                    // XML, not of the archive.
                    toKhai.ten_file_ho_so = System.IO.Path.GetFileNameWithoutExtension(compressedFileName);
                    toKhai.loai_file = Path.GetExtension(fileNameOut);
                    string hoSoBase64 = IVan.GetFirstRegisterHNContent(toKhai);

                    byte[] bytes = File.ReadAllBytes(compressedFileName);
                    object[] result = null;
                    ServicesClient.GetServicesClient().SendRequest("TKTK3TSHN", "TK_HS00001_HN", "TH_HS00001_HN", "KK_TK3TS_HN", "900000000000", hoSoBase64, bytes, ref result);
                    // Success needs a non-null result whose first element contains no ERROR tag;
                    // an empty array throws on result[0], and the outer catch shows that error.
                    if (result != null && result[0].ToString().IndexOf(@"<ERROR>") == -1)
                    {
                        ZMessageNotify.OkInformation("Nộp tờ khai thành công.", "Thông báo");
                    }
                    else
                    {
                        // On failure, the service reply and the Base64 header are both logged
                        // before the error is shown.
                        LogFile.LogService(result, LogFileType.CQDT_BO_HOI_GUI);
                        LogFile.LogToFile(LogFileType.EXCEPTION, hoSoBase64);
                        ZMessageNotify.OkError("Gửi tờ khai thất bại, hãy xem file log (/Logs/log_cqdt_bo_hoi_gui_yyyy_MM_dd.txt)", "Thông báo");
                    }
                    return;
                }
            }
            catch (Exception es)
            {

                ShowLogWinForm.ShowException_MessageBox(es, false);
                return;
            }
            finally
            {
                // Runs on every return path and after any exception, and goes through
                // ThreadProcess.MyInvoke with this control so the close is marshalled through the
                // control.
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                });
            }
        }
    }
}
