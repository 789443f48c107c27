/*
 * Signs or verifies a batch of files keyed by id. Each file is tried first in this process,
 * through the SOLDAZO signers and verifiers. If that fails, or the appSettings key forces it, the
 * batch goes to the separate SOLDAZO.SignUtil.exe. Sign and VerifyAll(dictionary) are the entry
 * points: each runs the in-process pass over every entry, then decides whether to hand the same
 * dictionary to SignOutside or VerifyOutside. The outside path writes the batch as Base64 JSON to
 * a temp file and starts the tool with the Base64 file path as its argument. It then reads Base64
 * JSON results from standard output and writes them back into the caller's dictionary by id, with
 * a config file for the tool existing beside it only during the run.
 */
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SOLDAZO;
using LogFile = System.LogFile;
using LogFileType = System.LogFileType;

namespace JALRERO.Frm.Utils
{
    public class SignUtil
    {
        /// <summary>
        /// Key in appSettings that GetSignMethodFix reads and SetSignMethodFix writes. Its integer
        /// value is cast to SignMethod. USE_PROCESS_SIGN sends Sign and VerifyAll to the external
        /// tool even after the in-process pass.
        /// </summary>
        public const string ConfigSignMethodFix = "SignMethodFix";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Sign(Dictionary<string, SignServiceParam> lstSignServiceParam, System.Security.Cryptography.X509Certificates.X509Certificate2 cert, out string message, Action<string> updateProcess = null)
        {
            // Returns true when the batch was signed; message holds the description of the final
            // SignStateType or the exception text. An empty dictionary returns false with the
            // No_Data_To_Sign description before anything runs. The optional updateProcess
            // callback receives progress text for the screen.
            try
            {
                if (updateProcess != null)
                {
                    updateProcess("Đang ký văn bản...");
                }
                message = null;
                if (lstSignServiceParam.Count == 0)
                {
                    message = JALRERO.Enum.EnumHelper.GetDescription(SignStateType.No_Data_To_Sign);
                    return false;
                }
                // SignInside stops at the first file that fails and reports Could_Not_Sign_Inside.
                // Entries signed before it keep their errorCode and success values.
                SignStateType signStateType = SignInside(lstSignServiceParam, cert);
                // Pumps pending window messages and forces a full collection with finalizers, so
                // objects left by the in-process signers are released before the external tool may
                // be started on the same files.
                Application.DoEvents();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                SignMethod signMethod = GetSignMethodFix();

                // Read as (inside failed and not Windows XP) or (forced process signing). A forced
                // setting reruns the whole batch outside even when the inside pass returned OK. On
                // XP an inside failure is reported as it is, since SignOutside refuses XP anyway.
                if (signStateType == SignStateType.Could_Not_Sign_Inside && !EnvironmentUtil.isWindowsXP() || signMethod == SignMethod.USE_PROCESS_SIGN)
                {
                    if (updateProcess != null)
                    {
                        updateProcess("Đang ký bằng Process...");
                    }
                    // SignOutside overwrites the dictionary entries with the tool's results and
                    // replaces signStateType, so the message describes the external run only.
                    bool result = SignOutside(lstSignServiceParam, out signStateType);
                    message = JALRERO.Enum.EnumHelper.GetDescription(signStateType);
                    return result;
                }
                else
                {
                    // Only OK counts as success. Any other state, such as
                    // CALL_SIGNUTIL_OUTSIDE_ERROR from an exception inside SignInside, returns
                    // false with its description.
                    message = JALRERO.Enum.EnumHelper.GetDescription(signStateType);
                    return signStateType == SignStateType.OK;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                message = ex.Message;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SignOutside(Dictionary<string, SignServiceParam> lstSignServiceParam, out SignStateType signStateType)
        {
            // Runs the external tool on the whole batch with option 1 and returns true only for
            // exit code 2. Checks come in order: Windows XP is refused outright, a missing .NET
            // Framework 4 leads to a question to the user, and the tool must exist next to the
            // application. The outer catch turns any failure in these checks into
            // CALL_SIGNUTIL_OUTSIDE_ERROR.
            try
            {
                if (EnvironmentUtil.isWindowsXP())
                {
                    signStateType = SignStateType.CURRENT_OS_DONT_INSTALL_NET4;
                    return false;
                }

                // When the user agrees to download, the method waits only for an OK and then goes
                // on without checking the installation again. Cancel gives Canceled_By_User and No
                // gives NO_NET4.
                if (EnvironmentUtil.isNet4Installed() == false)
                {
                    LogFile.LogToFile(LogFileType.ERROR, "Máy tính chưa cài đặt .Net Framework 4.", "");
                    if (DialogResult.Yes == ZMessageNotify.YesNoQuestion("Không thể ký văn bản. Máy tính chưa cài đặt .Net Framework 4.\nNhấn 'Yes' để tải về .Net Framework 4?", "Thông báo"))
                    {
                        Process.Start(UpdateConst.linkNET4);
                        if (DialogResult.OK != ZMessageNotify.OkQuestion("Nhấn 'OK' sau khi cài đặt xong .Net Framework 4", "Xác nhận"))
                        {
                            signStateType = SignStateType.Canceled_By_User;
                            return false;
                        }
                    }
                    else
                    {
                        signStateType = SignStateType.NO_NET4;
                        return false;
                    }
                }

                // Writes the tool's config file fresh before the run. The finally block below
                // removes it through RestoreDefaultOption, so the file exists only while the tool
                // runs.
                DeleteCongifOption();

                string appPath = Path.Combine(Application.StartupPath, "SOLDAZO.SignUtil.exe");
                if (!File.Exists(appPath))
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Không tìm thấy SOLDAZO.SignUtil.exe", "");
                    signStateType = SignStateType.Could_Not_Find_SignUtil_Outside;
                    return false;
                }

                Process process = new Process();
                string tempDir = Application.StartupPath + @"\temp";
                // The name carries a timestamp to the second. The file is deleted in the finally
                // block whether the run succeeds or not.
                string tempFilePath = tempDir + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".txt";
                try
                {
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    OptionSign optionSign = new OptionSign();
                    // Only the dictionary values are sent, not the keys; results are matched back
                    // through each entry's id.
                    optionSign.LstSignServiceParams = System.Linq.Enumerable.ToList(lstSignServiceParam.Values);
                    optionSign.IOption = 1;
                    string jsonString = serializer.Serialize(optionSign);

                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);
                    }

                    // The Base64 text of the JSON is written and flushed before the tool starts,
                    // since the tool is given only the path.
                    using (FileStream file_stream = new FileStream(tempFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        StreamWriter stream_writer = new StreamWriter(file_stream);
                        stream_writer.Write(StringUtil.Base64Encode(jsonString));
                        stream_writer.Flush();
                        stream_writer.Close();
                    }

                    process.StartInfo.FileName = appPath;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    // Redirecting standard output requires UseShellExecute to be false.
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.Arguments = StringUtil.Base64Encode(tempFilePath);
                    process.Start();
                    // All output is read before WaitForExit. Waiting first could block if the tool
                    // fills the output pipe and waits for it to be read.
                    string result = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    int exitCode = process.ExitCode;
                    // Exit code 2 is the only one whose output is parsed. The decoded text becomes
                    // a list of SignServiceParam, and each item replaces the dictionary entry with
                    // the same id, or is added when the id is new.
                    if (exitCode == 2)
                    {
                        LogFile.LogToFile(LogFileType.INFO, StringUtil.Base64Decode(result), "");
                        List<SignServiceParam> listResult = serializer.Deserialize<List<SignServiceParam>>(StringUtil.Base64Decode(result));
                        foreach (SignServiceParam sr in listResult)
                        {
                            lstSignServiceParam[sr.id] = sr;
                        }
                    }
                    // An exit code that matches a SignStateType value becomes the state with that
                    // number; any other code maps to UNKOWN_SIGN_VALUE.
                    if (System.Enum.IsDefined(typeof(SignStateType), exitCode))
                    {
                        signStateType = (SignStateType)exitCode;
                    }
                    else
                    {
                        signStateType = SignStateType.UNKOWN_SIGN_VALUE;
                    }
                    process.Dispose();
                    return exitCode == 2;
                }
                catch (Exception ex)
                {
                    // Failures while writing the file, starting the tool or parsing its output
                    // give CALL_SIGNUTIL_OUTSIDE_ERROR. The finally block still disposes the
                    // process, removes the config file and deletes the temp file.
                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    signStateType = SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
                    return false;
                }
                finally
                {
                    process.Dispose();
                    RestoreDefaultOption();

                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                signStateType = SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SignStateType SignInside(Dictionary<string, SignServiceParam> lstSignServiceParam, System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            // Signs every entry in dictionary order with the given certificate and returns OK, or
            // Could_Not_Sign_Inside at the first entry that fails, leaving later entries
            // untouched. Each success sets the entry's errorCode to the number of OK and success
            // to true. The per-file state from Sign(param) is not passed up. An exception during
            // the loop gives CALL_SIGNUTIL_OUTSIDE_ERROR.
            try
            {
                SignStateType result = SignStateType.OK;
                string batchId = Guid.NewGuid().ToString();
                foreach (SignServiceParam src in lstSignServiceParam.Values)
                {
                    SignStateType signCode = default(SignStateType);
                    if (!Sign(src, cert, out signCode))
                    {
                        result = SignStateType.Could_Not_Sign_Inside;
                        return result;
                    }
                    signCode = SignStateType.OK;
                    src.errorCode = (int)signCode;
                    src.success = signCode == SignStateType.OK;
                }
                LogFile.LogToFile(LogFileType.INFO, result.ToString(), "");
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Sign(SignServiceParam param, System.Security.Cryptography.X509Certificates.X509Certificate2 cert, out SignStateType signStateType)
        {
            // Signs one file from src into des, chosen by its extension, and returns true only
            // when the signer returns 0. A missing or nonexistent src gives NO_FILE_SRC, and a
            // null extension gives NO_FILE_EXTENSION. A file with an unlisted extension, or with
            // none at all (Path.GetExtension then returns an empty string), matches no case and
            // returns false with the default state.
            bool result = false;
            signStateType = default(SignStateType);
            try
            {
                if (StringUtil.IsNotNull(param.src) && File.Exists(param.src))
                {
                    string itemExt;
                    itemExt = Path.GetExtension(param.src);
                    if (itemExt != null)
                    {
                        // Compared in lower case, so .PDF and .pdf both reach the PDF signer.
                        switch (itemExt.ToLower())
                        {
                            case ".xml":
                                result = SOLDAZO.SignXML.SimpleSignXML(param.src, param.des, cert, "Id", "Signature") == 0;
                                break;
                            case ".docx":
                            case ".doc":
                                result = SOLDAZO.SignOffice.SimpleSignOffice(param.src, param.des, cert) == 0;
                                break;
                            case ".pdf":
                                result = SOLDAZO.SignPDF.SimpleSignPDF(param.src, param.des, cert) == 0;
                                break;
                        }
                    }
                    else
                    {
                        signStateType = SignStateType.NO_FILE_EXTENSION;
                    }
                }
                else
                {
                    signStateType = SignStateType.NO_FILE_SRC;
                }
            }
            catch (Exception ex)
            {
                // The exception text decides the state. Certificate parse messages give
                // INVALID_USERTOKEN_CERT_CONTENT, two specific native error locations give
                // NETWORK_PROBLEM, and anything else gives CALL_SIGNUTIL_OUTSIDE_ERROR.
                if (ex.Message.Contains("invalid certificate content") || ex.Message.Contains("Parsed fail:Not-a-certificate"))
                {
                    signStateType = SignStateType.INVALID_USERTOKEN_CERT_CONTENT;
                }
                else if (ex.Message.Contains("Crypto.cpp(621)") || ex.Message.Contains("Crypto.cpp(624)"))
                {
                    signStateType = SignStateType.NETWORK_PROBLEM;
                }
                else
                {
                    signStateType = SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
                }
                // All whitespace is removed from the expiry text before matching, so only an
                // exception message that contains it without spaces maps to NO_DAYS_TO_USE. This
                // check runs last and overrides the states set above.
                string nhanhGiaHan = System.Text.RegularExpressions.Regex.Replace(RegisteredCert.INFO_NHANHGIAHAN, "\\s+", "");
                if (ex.Message.Contains(nhanhGiaHan))
                {
                    signStateType = SignStateType.NO_DAYS_TO_USE;
                }
                LogFile.LogToFile(LogFileType.ERROR, "JALREROFrmUtil.SignUtil.Sign_" + param.src, "");
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DeleteCongifOption()
        {
            // Replaces SOLDAZO.SignUtil.exe.config beside the application. Any existing file is
            // deleted, then "{}" is written when the machine is not XP and has .NET 4; otherwise
            // an empty configuration element is written. Errors are only logged, so the run goes
            // on with whatever file is left.
            try
            {
                string configNet4 = "{}";
                string configDefault = "<configuration />";
                string configFile = Path.Combine(Application.StartupPath, "SOLDAZO.SignUtil.exe.config");
                if (File.Exists(configFile))
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Xóa trạng thái hệ điều hành để ký " + configFile, "");
                    File.Delete(configFile);
                }
                string configContent;
                if (!EnvironmentUtil.isWindowsXP() && EnvironmentUtil.isNet4Installed())
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Máy tính có .Net 4.0 cần xóa Config", "");
                    configContent = configNet4;
                }
                else
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Hệ điều hành XP thực hiện xóa", "");
                    configContent = configDefault;
                }
                File.WriteAllText(configFile, configContent);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RestoreDefaultOption()
        {
            // Deletes the tool's config file after a run. It is called from the finally blocks of
            // SignOutside and VerifyOutside, so it runs on success and failure alike; errors are
            // only logged.
            try
            {
                string configFile = Path.Combine(Application.StartupPath, "SOLDAZO.SignUtil.exe.config");
                if (File.Exists(configFile))
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Xóa file cấu hình " + configFile, "");
                    File.Delete(configFile);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetSignMethodFix(SignMethod signMethod)
        {
            // Stores the method as its integer value under ConfigSignMethodFix in the executable's
            // own config file, adding the key when it is absent. RefreshSection makes the next
            // ConfigurationManager.AppSettings read, as in GetSignMethodFix, see the new value
            // instead of the cached one.
            Configuration configFile;
            configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configFile.AppSettings.Settings[ConfigSignMethodFix] == null)
            {
                configFile.AppSettings.Settings.Add(ConfigSignMethodFix, ((int)signMethod).ToString());
            }
            else
            {
                configFile.AppSettings.Settings[ConfigSignMethodFix].Value = ((int)signMethod).ToString();
            }
            configFile.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SignMethod GetSignMethodFix()
        {
            // A missing or non-numeric setting leaves TryParse at 0, so the result is the
            // SignMethod with value 0. A number with no matching member is still cast without a
            // check.
            int iSignMethod = 0;
            int.TryParse(ConfigurationManager.AppSettings[ConfigSignMethodFix], out iSignMethod);
            return (SignMethod)iSignMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SignStateType VerifyInside(Dictionary<string, SignServiceParam> lstSignServiceParam)
        {
            // Checks the signature of every entry's des file with VerifyAll(path), the same way
            // SignInside signs. The first invalid file stops the loop with Could_Not_Sign_Inside,
            // which VerifyAll(dictionary) takes as the cue to retry outside. Verified entries get
            // errorCode of OK and success true.
            try
            {
                SignStateType result = SignStateType.OK;
                string batchId = Guid.NewGuid().ToString();
                foreach (SignServiceParam src in lstSignServiceParam.Values)
                {
                    SignStateType verCode = default(SignStateType);
                    if (!VerifyAll(src.des, out verCode))
                    {
                        result = SignStateType.Could_Not_Sign_Inside;
                        return result;
                    }
                    verCode = SignStateType.OK;
                    src.errorCode = (int)verCode;
                    src.success = verCode == SignStateType.OK;
                }
                LogFile.LogToFile(LogFileType.INFO, result.ToString(), "");
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyAll(string path, out SignStateType signStateType)
        {
            string extension;
            // Verifies one signed file by its extension and returns true only for a valid
            // signature. The state starts as INVALID_SIGNATURE and becomes OK on success. Unlisted
            // extensions, including a path without one, give UNKNOWN_FILE_EXTENSION; only a null
            // from Path.GetExtension gives NO_FILE_EXTENSION. Invalid signatures are written to
            // the VERIFY log.
            bool result = false;
            try
            {
                signStateType = SignStateType.INVALID_SIGNATURE;
                extension = Path.GetExtension(path);
                if (extension != null)
                {
                    // Trimmed and lowered, so ".PDF " still matches. XML is read fully into memory
                    // and verified from its bytes.
                    switch (extension.ToLower().Trim())
                    {
                        case ".pdf":
                            result = Verify.verifyPdfSignature(path);
                            break;
                        case ".docx":
                        case ".doc":
                            result = Verify.verifyMsSignature(path);
                            break;
                        case ".xml":
                            result = PrivoRio.Signatures.Xml.Verify(File.ReadAllBytes(path));
                            break;
                        default:
                            signStateType = SignStateType.UNKNOWN_FILE_EXTENSION;
                            break;
                    }
                    if (result)
                    {
                        signStateType = SignStateType.OK;
                    }
                    else
                    {
                        LogFile.LogToFile(LogFileType.VERIFY, "Chữ ký không hợp lệ: " + path, "");
                    }
                }
                else
                {
                    signStateType = SignStateType.NO_FILE_EXTENSION;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.VERIFY, "");
                signStateType = SignStateType.CALL_VERIFY_INSIDE_ERROR;
                // When the ini setting IgnoreVerifyError reads true in any case, an exception
                // during verification counts as a valid signature and returns true with OK.
                // Otherwise the result stays false with CALL_VERIFY_INSIDE_ERROR, or
                // NO_DAYS_TO_USE when the message contains the whitespace-stripped expiry text.
                if (IniFile.Instance.Read("IgnoreVerifyError", null).ToLower() == "true")
                {
                    signStateType = SignStateType.OK;
                    return true;
                }
                string nhanhGiaHan = System.Text.RegularExpressions.Regex.Replace(RegisteredCert.INFO_NHANHGIAHAN, "\\s+", "");
                if (ex.Message.Contains(nhanhGiaHan))
                {
                    signStateType = SignStateType.NO_DAYS_TO_USE;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyAll(Dictionary<string, SignServiceParam> lstSignServiceParam, out string message, Action<string> updateProcess = null)
        {
            // Verifies a batch the same way Sign signs one. An empty dictionary returns false with
            // No_Data_To_Sign, and the in-process pass runs first. An inside failure off XP, or
            // the forced process setting, hands the batch to VerifyOutside. message holds the
            // description of the final state or the exception text.
            try
            {
                if (updateProcess != null)
                {
                    updateProcess("Đang kiểm tra chữ ký...");
                }
                message = null;
                if (lstSignServiceParam.Count == 0)
                {
                    message = JALRERO.Enum.EnumHelper.GetDescription(SignStateType.No_Data_To_Sign);
                    return false;
                }
                SignStateType signStateType = VerifyInside(lstSignServiceParam);
                Application.DoEvents();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                SignMethod signMethod = GetSignMethodFix();

                // Same precedence as in Sign: the forced setting sends the batch outside even
                // after every file verified inside.
                if (signStateType == SignStateType.Could_Not_Sign_Inside && !EnvironmentUtil.isWindowsXP() || signMethod == SignMethod.USE_PROCESS_SIGN)
                {
                    if (updateProcess != null)
                    {
                        updateProcess("Đang kiểm tra chữ ký bằng Process...");
                    }
                    bool result = VerifyOutside(lstSignServiceParam, out signStateType);
                    message = JALRERO.Enum.EnumHelper.GetDescription(signStateType);
                    return result;
                }
                else
                {
                    message = JALRERO.Enum.EnumHelper.GetDescription(signStateType);
                    return signStateType == SignStateType.OK;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                message = ex.Message;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyOutside(Dictionary<string, SignServiceParam> lstSignServiceParam, out SignStateType signStateType)
        {
            // Works like SignOutside except that the payload carries option 2, and only exit code
            // 3 counts as success and has its output merged back into the dictionary. The same
            // config file preparation, temp file and cleanup apply, and the same .NET 4 question
            // is shown with its signing wording.
            try
            {
                if (EnvironmentUtil.isWindowsXP())
                {
                    signStateType = SignStateType.CURRENT_OS_DONT_INSTALL_NET4;
                    return false;
                }

                if (EnvironmentUtil.isNet4Installed() == false)
                {
                    LogFile.LogToFile(LogFileType.ERROR, "Máy tính chưa cài đặt .Net Framework 4.", "");
                    if (DialogResult.Yes == ZMessageNotify.YesNoQuestion("Không thể ký văn bản. Máy tính chưa cài đặt .Net Framework 4.\nNhấn 'Yes' để tải về .Net Framework 4?", "Thông báo"))
                    {
                        Process.Start(UpdateConst.linkNET4);
                        if (DialogResult.OK != ZMessageNotify.OkQuestion("Nhấn 'OK' sau khi cài đặt xong .Net Framework 4", "Xác nhận"))
                        {
                            signStateType = SignStateType.Canceled_By_User;
                            return false;
                        }
                    }
                    else
                    {
                        signStateType = SignStateType.NO_NET4;
                        return false;
                    }
                }

                DeleteCongifOption();

                string appPath = Path.Combine(Application.StartupPath, "SOLDAZO.SignUtil.exe");
                if (!File.Exists(appPath))
                {
                    LogFile.LogToFile(LogFileType.DEBUG, "Không tìm thấy SOLDAZO.SignUtil.exe", "");
                    signStateType = SignStateType.Could_Not_Find_SignUtil_Outside;
                    return false;
                }

                Process process = new Process();
                string tempDir = Application.StartupPath + @"\temp";
                string tempFilePath = tempDir + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".txt";
                try
                {
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    OptionSign optionSign = new OptionSign();
                    optionSign.LstSignServiceParams = System.Linq.Enumerable.ToList(lstSignServiceParam.Values);
                    optionSign.IOption = 2;
                    string jsonString = serializer.Serialize(optionSign);

                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);
                    }

                    using (FileStream file_stream = new FileStream(tempFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        StreamWriter stream_writer = new StreamWriter(file_stream);
                        stream_writer.Write(StringUtil.Base64Encode(jsonString));
                        stream_writer.Flush();
                        stream_writer.Close();
                    }

                    process.StartInfo.FileName = appPath;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.Arguments = StringUtil.Base64Encode(tempFilePath);
                    process.Start();
                    string result = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    int exitCode = process.ExitCode;
                    // Only exit code 3 is parsed. A run ending with 2 still maps to the state
                    // numbered 2 but returns false.
                    if (exitCode == 3)
                    {
                        LogFile.LogToFile(LogFileType.INFO, StringUtil.Base64Decode(result), "");
                        List<SignServiceParam> listResult = serializer.Deserialize<List<SignServiceParam>>(StringUtil.Base64Decode(result));
                        foreach (SignServiceParam sr in listResult)
                        {
                            lstSignServiceParam[sr.id] = sr;
                        }
                    }
                    if (System.Enum.IsDefined(typeof(SignStateType), exitCode))
                    {
                        signStateType = (SignStateType)exitCode;
                    }
                    else
                    {
                        signStateType = SignStateType.UNKOWN_SIGN_VALUE;
                    }
                    process.Dispose();
                    return exitCode == 3;
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                    signStateType = SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
                    return false;
                }
                finally
                {
                    process.Dispose();
                    RestoreDefaultOption();

                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                signStateType = SignStateType.CALL_SIGNUTIL_OUTSIDE_ERROR;
                return false;
            }
        }
    }

    /// <summary>Text a signer gives when the certificate's days of use are over (JALRERO.Utils.Sign CertUtil.CheckQuaHan).</summary>
    public static class RegisteredCert
    {
        /// <summary>
        /// Sign(param) and VerifyAll(path) match this against exception messages after removing all
        /// whitespace from it.
        /// </summary>
        public const string INFO_NHANHGIAHAN = "Chứng thư số đã hết hạn";
    }
}
