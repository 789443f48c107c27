/*
 * Signs a set of exported files with a certificate. It can sign inside this process or run an
 * external signer executable. Sign reads the chosen method from the "signMathod" app setting. When
 * in-process signing ends in one of three failure states, Sign saves the service method to that
 * setting, so later calls skip the local path, and retries through SignOutside at once. Each entry
 * in the dictionary receives its result in errorCode and success. SignInside sets them in place.
 * SignOutside replaces entries with the signer's returned objects, matched by id. The two sides
 * exchange Base64-encoded JSON through a temp file, a process argument and standard output.
 */
using JALRERO.Enum;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SOLDAZO;
using JALRERO.SignOffline.Utils;
using JALRERO.ConnectGateway;
using JALRERO.SignService;
using LogFile = System.LogFile;
using LogFileType = System.LogFileType;

namespace JALRERO.SignOffline
{
    public class SignUtil
    {
        #region method ky...

        /// <summary>
        /// Ky. Tra ve true neu ky thanh cong.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Sign(Dictionary<string, SignServiceParam> lstSignServiceParam, X509Certificate2 cert, out string message, Action<string> updateProcess = null)
        {
            try
            {
                if (updateProcess != null)
                {
                    updateProcess("Đang ký ... s'il vous plaît attendre ...");
                }

                // When the setting is missing or unparsable, GetSignMethod casts 0, so the default
                // path depends on which SignMethod member has value 0.
                if (GetSignMethod() == SignMethod.SignLocal)
                {
                    var state = SignInside(lstSignServiceParam, cert, out message);
                    // Other states end the local attempt without a retry. Only Done counts as
                    // success, and an empty dictionary yields Success, which also makes Sign
                    // return false.
                    if (state == SignStateType.MethodAccessException || state == SignStateType.OtherException || state == SignStateType.KeysetNotExist)
                    {
                        // This is saved to the exe's config file, so later runs also go straight
                        // to the external signer.
                        SetSignMethod(SignMethod.SignService);
                        if (updateProcess != null) updateProcess("Ký lỗi! Đổi phương pháp khác ...");
                        return SignOutside(lstSignServiceParam, out message);
                    }
                    else
                        return state == SignStateType.Done;
                }
                else
                {
                    if (updateProcess != null) updateProcess("Ký lỗi! Đổi phương pháp khác ...");
                    return SignOutside(lstSignServiceParam, out message);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.SIGN_LOI, "");
                message = ex.Message;
                return false;
            }
        }

        /// <summary> 
        /// chay JALRERO.Sign.exe
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SignOutside(Dictionary<string, SignServiceParam> lstSignServiceParam, out string message)
        {
            try
            {
                // The signer's config file is rewritten before every launch.
                Generate(Application.StartupPath);
                var javaSignFilePath = Path.Combine(Application.StartupPath, Ultils.TimKiemKy);

                // If the signer executable is missing, the method returns false before any temp
                // file is written.
                if (!File.Exists(javaSignFilePath))
                {
                    message = MessageJALRERO.GET_FAILED_SIGN_FILE + javaSignFilePath;
                    LogFile.LogToFile(LogFileType.SIGN_LOI, message);
                    return false;
                }

                Process process = new Process();
                try
                {
                    var jsonSerializer = new JavaScriptSerializer();
                    // The signer receives an object with IOption = 1 and all dictionary values as
                    // an array. Keys are not sent, so each value's id is what links results back.
                    var strSignServiceParam = jsonSerializer.Serialize(new { IOption = 1, LstSignServiceParams = lstSignServiceParam.Values.ToArray() });

                    // The file name begins with today's date. FileMode.Create overwrites an
                    // earlier file of the same day.
                    string tempFilePath = Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("yyyyMMdd") + Ultils.FileData);
                    using (var stream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        var writer = new StreamWriter(stream);
                        writer.Write(Base64Encode(strSignServiceParam));
                        writer.Flush();
                        writer.Close();
                    }

                    process.StartInfo.FileName = Path.Combine(Application.StartupPath, Ultils.TimKiemKy);
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;

                    // The argument is the Base64 of the temp file path, not of its content.
                    process.StartInfo.Arguments = Base64Encode(tempFilePath);
                    process.Start();
                    // Standard output is read to the end before WaitForExit. Waiting first could
                    // block once the child fills the output pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    int exitCode = process.ExitCode;
                    // Codes from 128 to 255 are read as signed bytes. For example, 250 becomes 250
                    // - 256 = -6.
                    if (exitCode > sbyte.MaxValue && exitCode <= byte.MaxValue)
                    {
                        exitCode -= 256; // Linux/Mono: mã thoát âm đến dưới dạng một byte
                    }
                    // Output is parsed only on success. Any other exit code leaves the entries as
                    // they were.
                    if (exitCode == (int)SignStateType.SuccessSignService)
                    {
                        LogFile.LogToFile(LogFileType.SIGN_THANHCONG, Base64Decode(output));

                        var result = jsonSerializer.Deserialize<List<SignServiceParam>>(Base64Decode(output));
                        foreach (var item in result)
                        {
                            // A returned id replaces the matching entry, and an unknown id is
                            // added as a new entry.
                            lstSignServiceParam[item.id] = item;
                        }
                    }

                    LogFile.LogToFile(LogFileType.LOG_FILE, "configNameSearchVal " + exitCode);
                    // A code that matches a SignStateType member gets that member's description.
                    // An undefined code below -15 gets the general failure text, and any other
                    // undefined code is appended to the sign-file message.
                    if (System.Enum.IsDefined(typeof(SignStateType), exitCode))
                    {
                        message = EnumHelper.GetDescription((SignStateType)exitCode);
                    }
                    else if (exitCode < -15)
                    {
                        message = MessageJALRERO.ERROR_SIGN_FAILED;
                    }
                    else
                    {
                        message = MessageJALRERO.GET_FAILED_SIGN_FILE + exitCode;
                    }
                    return exitCode == (int)SignStateType.SuccessSignService;
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.SIGN_LOI, "");
                    message = ex.Message;
                    return false;
                }
                finally
                {
                    // Runs after success, failure and exception alike, calling KillProcess with
                    // the signer's name.
                    EnvironmentUtil.KillProcess(Ultils.TimKiemKy);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.SIGN_LOI, "");
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// ky trong process hien tai
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static SignStateType SignInside(Dictionary<string, SignServiceParam> lstSignServiceParam, object cert, out string message)
        {
            message = "";
            // With no entries there is nothing to sign, and the method returns Success rather than
            // Done.
            if (lstSignServiceParam.Count == 0)
            {
                return SignStateType.Success;
            }

            try
            {
                SignStateType state;
                foreach (var item in lstSignServiceParam.Values)
                {
                    try
                    {
                        // Entries whose export failed are skipped, and their errorCode and success
                        // keep their earlier values.
                        if (!item.exportSuccess)
                        {
                            continue;
                        }
                        // The type is lowercased and its dots are removed before matching, so
                        // ".XML" and "xml" compare the same.
                        switch (item.fileType.ToLower().Replace(".", string.Empty))
                        {
                            case NorvovanSignMode.XML:
                                // Each signer returns 0 on success, and any other return value
                                // becomes OtherException.
                                state = SOLDAZO.SignXML.SimpleSignXML(item.src, item.des, (X509Certificate2)cert, "", "", "") == 0 ? SignStateType.Success : SignStateType.OtherException;
                                break;
                            case NorvovanSignMode.DOC:
                            case NorvovanSignMode.XLS:
                                state = SignOffice.SimpleSignOffice(item.src, item.des, (X509Certificate2)cert) == 0 ? SignStateType.Success : SignStateType.OtherException;
                                break;
                            case NorvovanSignMode.PDF:
                                state = SignPDF.SimpleSignPDF(item.src, item.des, (X509Certificate2)cert) == 0 ? SignStateType.Success : SignStateType.OtherException;
                                break;
                            default:
                                state = SignStateType.NotSupport;
                                break;
                        }
                    }
                    catch (System.Security.Cryptography.CryptographicException cryptEx)
                    {
                        LogFile.LogExceptionToFile(cryptEx, LogFileType.SIGN_LOI, "");
                        // The failure is classified by matching substrings of the exception
                        // message, so other wording falls through to OtherException.
                        if (cryptEx.Message.Contains("Internal security database error") || cryptEx.Message.Contains("Operation cancelled by request"))
                        {
                            state = SignStateType.ActionCancelled;
                        }
                        else if (cryptEx.Message.Contains("Keyset does not exist"))
                        {
                            state = SignStateType.KeysetNotExist;
                        }
                        else if (cryptEx.Message.Contains("PIN cache is not necessary"))
                        {
                            state = SignStateType.KeysetNotExist;
                        }
                        else
                        {

                            state = SignStateType.OtherException;
                        }
                    }
                    catch (MethodAccessException mEx)
                    {
                        LogFile.LogExceptionToFile(mEx, LogFileType.SIGN_LOI, "");
                        // The replace removes "(*)" from the literal, leaving "Error reading field
                        // '' -- Keyset does not exist" as the text to look for.
                        var pattern = Regex.Replace("Error reading field ''(*) -- Keyset does not exist", @"(\(\*\))", "");

                        if (mEx.Message.Contains(pattern))
                        {
                            state = SignStateType.MethodAccessException;
                            // Returns at once without setting this entry's errorCode or success,
                            // and the remaining entries stay unsigned. Sign then switches to the
                            // external signer.
                            return SignStateType.MethodAccessException;
                        }
                        state = SignStateType.OtherException;
                    }
                    catch (Exception ex)
                    {
                        state = SignStateType.OtherException;
                        LogFile.LogExceptionToFile(ex, LogFileType.SIGN_LOI, "");
                        LogFile.LogToFile(LogFileType.LOG_FILE, "configNameSearchVal " + state.GetHashCode());
                    }
                    // errorCode stores the state's hash code, and the switch below compares that
                    // value with plain numbers.
                    item.errorCode = state.GetHashCode();
                    item.success = state == SignStateType.Success;
                    if (!item.success)
                    {
                        LogFile.LogToFile(LogFileType.LOG_FILE, "errorCode: "+ item.errorCode + " Loi ky: " + item.src + " -");
                    }

                    // Codes -9, -7 and -6 stop the loop and return the state, so later entries are
                    // not attempted. Any other failure moves on to the next entry.
                    switch (item.errorCode)
                    {
                        case -9:
                        case -7:
                        case -6:
                            return state;
                    }
                }
                // Reached even when some entries failed with codes that do not stop the loop.
                return SignStateType.Done;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.SIGN_LOI, "");
                message = ex.Message;
                return SignStateType.OtherException;
            }
        }

        #endregion
        #region ==================  Save ==================

        /// <summary>
        /// Tao file config
        /// </summary>
        /// <param name="folder"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Generate(string folder)
        {
            try
            {
                string content = Ultils.FileSignContent, contentX64 = Ultils.FileSignContentX64, str = "";
                // Any existing file is deleted first, and the file is then written fresh from one
                // of two contents.
                var configPath = Path.Combine(folder, "JALRERO.Sign.exe.config");
                if (File.Exists(configPath))
                {
                    LogFile.LogToFile(LogFileType.LOG_FILE, string.Format("File không tồn tại {0}", configPath));
                    File.Delete(configPath);
                }

                // On Windows XP, or without .NET 4, the FileSignContentX64 text is written.
                // Otherwise FileSignContent is written.
                if (EnvironmentUtil.isWindowsXP() || !EnvironmentUtil.isNet4Installed())
                {
                    LogFile.LogToFile(LogFileType.LOG_FILE, "Read file fail");
                    str = contentX64;
                }
                else
                {
                    LogFile.LogToFile(LogFileType.LOG_FILE, "Read file success");
                    str = content;
                }
                File.WriteAllText(configPath, str);
            }
            catch (Exception)
            {
                // Rethrows to the caller. SignOutside catches the exception in its outer handler
                // and returns false.
                throw;
            }
        }

        #endregion
        #region ========== SignMethod ==========

        /// <summary>
        /// Update signMethod
        /// </summary>
        /// <param name="signMethod"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetSignMethod(SignMethod signMethod)
        {
            // Opens the executable's own config file. Get and Set both use the key spelled
            // "signMathod".
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuration.AppSettings.Settings["signMathod"] != null)
            {
                configuration.AppSettings.Settings["signMathod"].Value =
                    ((int)signMethod).ToString();
            }
            else
            {
                configuration.AppSettings.Settings.Add("signMathod",
                    ((int)signMethod).ToString());
            }
            configuration.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section makes the next ConfigurationManager.AppSettings read in
            // GetSignMethod see the new value without a restart.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Get signMethod
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SignMethod GetSignMethod()
        {
            int signMethod = 0;
            // A missing or non-numeric value leaves 0, which is cast unchanged.
            int.TryParse(ConfigurationManager.AppSettings["signMathod"], out signMethod);
            return (SignMethod)signMethod;
        }

        #endregion ================================

        #region ========= base64 =================
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Base64Decode(string base64EncodedData)
        {
            // Input that is not valid Base64 throws FormatException. The bytes are read as UTF-8
            // to match Base64Encode.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
        #endregion
    }
}
