/*
 * Runs as a separate signing process. It reads a base64-encoded path from the command line and
 * loads that file, whose text is base64-encoded JSON describing an OptionSign. It then either
 * signs each listed file with a certificate found by serial and verifies the result, or only
 * verifies the listed output files. Run drives the flow, while Sign_PDF_Office and
 * VerifyDocumentFile walk the SignServiceParam list in order and rely on VerifyDocumentError to
 * judge each output file. Processed items get errorCode and success filled in place, the list is
 * serialized back to JSON, base64-encoded and written to stdout, and the resulting state becomes
 * the exit code. Setup failures end with a negative exit code and write nothing to stdout.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Script.Serialization;
using JALRERO.SignService;
using JALRERO.Utils.Sign;
using System.Collections.Generic;
using SOLDAZO;
using System.IO;
using System;
using System.Runtime.CompilerServices;
using LogFile = System.LogFile;
using LogFileType = System.LogFileType;

namespace SignatureTool
{
    internal partial class SignCommandRunner
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Run(string[] args)
        {
            X509Certificate2 cert = default;
            SignStateType signState = default, verifyState = default;
            try
            {
                #region kiem tra truoc khi chay
                // Checked first, so a machine without .NET 4 ends with exit code -2 before any
                // input is read.
                if (!EnvironmentUtil.isNet4Installed())
                {
                    LogFile.LogToFile(LogFileType.ERROR, "JALRERO.Lốt ký số - Net4.5 hoặc cao hơn không được cài đặt trên máy", "");
                    Environment.ExitCode = -2;
                    return;
                }

                LogFile.LogToFile(LogFileType.VERIFY, "JALRERO.Lốt ký số - Khởi tạo dịch vụ Varify ký số cập nhật ngày 03.04.2022", "");

                // GetCommandLineArgs holds the executable path at index 0, so fewer than 2 entries
                // means no parameter argument; index 1 is the same value as args[0].
                if (Environment.GetCommandLineArgs().Length < 2)
                {
                    LogFile.LogToFile(LogFileType.ERROR, "Số tham số truyền vào không đúng, xin kiểm tra lại !!!", "");
                    Environment.ExitCode = -9;
                    return;
                }

                //lay duong dan toi file .json 

                //json trong base64
                string commandLindeArgsBase64 = Environment.GetCommandLineArgs()[1];
                // The argument is the base64 form of the parameter file path; a missing file ends
                // with exit code -10.
                string json_path = commandLindeArgsBase64.Base64Decode();

                if (!System.IO.File.Exists(json_path))
                {
                    Environment.ExitCode = -10;
                    return;
                }

                //lay noi dung file json
                string json_input = System.IO.File.ReadAllText(json_path);
                //Print ra để test
                LogFile.LogToFile(LogFileType.ERROR, json_input, "");


                LogFile.LogToFile(LogFileType.ERROR, ".Net version: " + Environment.Version, "");


                #endregion

                //Deserialize json
                JavaScriptSerializer jss = new JavaScriptSerializer();
                OptionSign param = null;
                try
                {
                    // The file text is itself base64, so it is decoded before deserializing;
                    // malformed base64 or JSON both land in the catch below with exit code -8.
                    param = jss.Deserialize<OptionSign>(json_input.Base64Decode());


                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    Environment.ExitCode = -8;
                    return;
                }
                try
                {
                    // IOption 1 means sign then verify; any other value only verifies existing
                    // output files. Both branches need at least one item, else exit code -17.
                    if (param == null)
                    {
                        Environment.ExitCode = -9;
                        return;
                    }
                    else if (param.IOption == 1)
                    {

                        if (param.LstSignServiceParams.Count < 1)
                        {
                            Environment.ExitCode = -17;
                            return;
                        }
                        // The certificate for the whole batch comes from the first item's serial;
                        // serials on later items are not read.
                        cert = CertificateInfos.GetCertificateBySerial(param.LstSignServiceParams[0].serial);
                        if (cert == null)
                        {
                            LogFile.LogToFile(LogFileType.ERROR, HiddenText.StringTable.Get(310), "");
                            Environment.ExitCode = -25;
                            return;
                        }
                        // signState becomes the exit code whether the batch finished or stopped at
                        // a failing item; the list is still written so the caller sees each item's
                        // errorCode.
                        Sign_PDF_Office(cert, param.LstSignServiceParams, out signState);
                        //chuyển thành chuỗi Json gồm tên file và signed_file
                        string js = jss.Serialize(param.LstSignServiceParams);
                        Environment.ExitCode = (int)signState;
                        Console.Write(js.Base64Encode());
                    }
                    else
                    {
                        if (param.LstSignServiceParams.Count < 1)
                        {
                            Environment.ExitCode = -17;
                            return;
                        }
                        VerifyDocumentFile(param.LstSignServiceParams, out verifyState);
                        //chuyển thành chuỗi Json gồm tên file và signed_file
                        string json = jss.Serialize(param.LstSignServiceParams);
                        Environment.ExitCode = (int)verifyState;
                        Console.Write(json.Base64Encode());
                    }
                }
                catch (Exception ex)
                {

                    // Errors after deserialization, such as in serializing or writing the output,
                    // map to exit code -4, the same as the outer catch.
                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    Environment.ExitCode = -4;
                }
            }
            catch (Exception ex)
            {

                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                Environment.ExitCode = -4;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool Sign_PDF_Office(object o, List<SignServiceParam> p, out SignStateType x)
        {
            // Starts as SignSuccess and is overwritten only by a missing certificate or a failing
            // item, so a fully successful batch, even an empty one, keeps SignSuccess.
            x = SignStateType.SignSuccess;
            // o is the certificate passed as object; null gives CERT_NOT_FOUND and no item is
            // touched.
            if (o == null)
            {
                x = SignStateType.CERT_NOT_FOUND;

            }
            else
            {
                foreach (var item in p)
                {
                    SignStateType errorCode = SignStateType.BEGIN;
                    try
                    {

                        // Lowercased with dots removed, so ".PDF" and "pdf" both select the pdf
                        // case; an unlisted type signs nothing, but its des file is still verified
                        // below.
                        var type = item.fileType.ToLower().Replace(".", "");
                        switch (type)
                        {
                            case "office":
                                SignXML.SimpleSignXML(item.src, item.des, (X509Certificate2)o, HiddenText.StringTable.Get(386), HiddenText.StringTable.Get(400), HiddenText.StringTable.Get(414));
                                break;
                            case "docx":
                            case "xlsx":
                                SignOffice.SimpleSignOffice(item.src, item.des, (X509Certificate2)o);
                                break;
                            case "pdf":
                                SignPDF.SimpleSignPDF(item.src, item.des, (X509Certificate2)o);
                                break;
                            default:
                                break;
                        }

                        LogFile.LogToFile(LogFileType.ERROR, "File ký thành công!", "");
                        // Verification of des runs after a fixed 2000 ms pause, and its result,
                        // not the signing call, decides whether the item succeeded.
                        System.Threading.Thread.Sleep(2000);
                        VerifyDocumentError(item.des, out errorCode);
                    }
                    catch (CryptographicException ex)
                    {

                        LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                        // Exception text is matched in Spanish and English only, so messages in
                        // any other language fall through to ERROR_SIGN_PDF_UNKNOW.
                        if (ex.Message.Contains("El certificado dado ya no es válido o ha caducado") ||
                            ex.Message.Contains("The given certificate is not valid or has expired"))
                        {
                            errorCode = SignStateType.CERT_INVALID;
                        }
                        else if (ex.Message.Contains("El certificado dado no se ha especificado para su uso en firma digital.") ||
                                  ex.Message.Contains("The given certificate is not specified for use in digital signature."))
                        {
                            errorCode = SignStateType.CERT_NOT_USE_SIGN;
                        }
                        else
                        {
                            errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;
                        }


                    }
                    catch (MemberAccessException ex)
                    {

                        LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                        // MissingMethodException derives from MemberAccessException, so a "Method
                        // not found:" failure arrives here and maps to ERROR_SIGN_NET_FRAMEWORK.
                        if (ex.Message.Contains("Method not found:"))
                        {
                            errorCode = SignStateType.ERROR_SIGN_NET_FRAMEWORK;
                        }
                        else
                        {
                            errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;
                        }
                    }
                    catch (Exception e)
                    {

                        LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                        errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;

                    }
                    item.errorCode = (int)errorCode;
                    // Only VERIFY_SUCCESS counts, so an item whose signing threw keeps its mapped
                    // error code with success false.
                    item.success = errorCode == SignStateType.VERIFY_SUCCESS;
                    // The first failing item stops the loop; later items keep whatever errorCode
                    // and success they had in the input JSON.
                    if (item.success == false)
                    {
                        x = errorCode;
                        LogFile.LogToFile(LogFileType.ERROR, "Lỗi " + item.errorCode + " Khi ký file " + item.src + " không thành công!", "");

                        return false;
                    }
                }
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool VerifyDocumentFile(List<SignServiceParam> o, out SignStateType p)
        {
            // Either the first failing item's code or VERIFY_SUCCESS replaces this before
            // returning, so an empty list ends as VERIFY_SUCCESS.
            p = SignStateType.ERROR_InvalidParam;
            foreach (var item in o)
            {
                SignStateType errorCode = SignStateType.BEGIN;
                try
                {
                    VerifyDocumentError(item.des, out errorCode);
                }
                catch (CryptographicException ex)
                {

                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;

                }
                catch (MemberAccessException ex)
                {

                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    if (ex.Message.Contains("Method not found:"))
                    {
                        errorCode = SignStateType.ERROR_SIGN_NET_FRAMEWORK;

                    }
                    else
                    {
                        errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;
                    }
                }
                catch (Exception e)
                {

                    LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                    errorCode = SignStateType.ERROR_SIGN_PDF_UNKNOW;

                }
                item.errorCode = (int)errorCode;
                item.success = errorCode == SignStateType.VERIFY_SUCCESS;
                if (item.success == false)
                {
                    p = errorCode;
                    LogFile.LogToFile(LogFileType.ERROR, "Lỗi " + item.errorCode + " Khi ký file " + item.src + " không thành công!", "");
                    return false;
                }
            }
            p = SignStateType.VERIFY_SUCCESS;
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool VerifyDocumentError(object o, out SignStateType p)
        {
            bool k = false;
            try
            {

                p = SignStateType.ERROR_UNKNOW;

                // o is the output path; GetExtension returns null only for a null path, which
                // gives NOT_VERIFY.
                string ext = Path.GetExtension((string)o);
                if (ext == null)
                {
                    p = SignStateType.NOT_VERIFY;
                    return k;
                }

                // Compared lowercased and trimmed, e.g. "Out.PDF" yields ".pdf".
                ext = ext.ToLower().Trim();
                if (ext == ".pdf")
                {
                    k = Verify.verifyPdfSignature((string)o);
                }
                else if (ext == ".docx" || ext == ".xlsx")
                {
                    k = Verify.verifyMsSignature((string)o);
                }
                else if (ext == HiddenText.StringTable.Get(960))
                {
                    // An extension equal to table entry 960 is accepted without any signature
                    // check.
                    k = true;
                }
                else
                {
                    p = SignStateType.INVALID_INPUT;
                }

                // When k is false, p stays ERROR_UNKNOW for pdf, docx and xlsx, or INVALID_INPUT
                // for other extensions; only a true result sets VERIFY_SUCCESS.
                if (k == false)
                {
                    LogFile.LogToFile(LogFileType.ERROR, "File:" + o, "");
                }
                else
                {
                    p = SignStateType.VERIFY_SUCCESS;
                }
            }
            catch (Exception ex)
            {

                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                // An exception from a verifier yields ERROR_VERIFY_UNKNOW, and the method returns
                // false.
                p = SignStateType.ERROR_VERIFY_UNKNOW;
            }
            return k;
        }
    }
}
