/*
 * Checks for application updates by comparing version numbers stored in XML. GetVersions downloads
 * and deserializes a remote UpdateApp listing, and GetLatestVersion reduces it to its highest
 * number, or to a sentinel of 0, -2 or -3. GetLocal and GetLocalVersionNumber do the same for an
 * UpdateAppLocal file at a given path, and ShallIDownloadTheLatest compares the two numbers. The
 * first-run helpers and GetLogVersion read, and SetFistRunAppAfterUpdate rewrites, a named file in
 * the Config folder under the application base. KillProcess ends running instances of an
 * executable by process name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace System
{
    public class UpdateConst
    {

        #region Local FILENAME

        /// <summary>
        /// Chứa phiên bản của ứng dụng, HẠN CHẾ thay đổi giá trị này
        /// </summary>
        public const string LocalVersionApp = "vrs.xml";
        /// <summary>
        /// The JSON-named counterpart of LocalVersionApp; nothing in this class reads it.
        /// </summary>
        public const string LocalVersionAppJson = "main_version.data";

        /// <summary>
        /// Chứa phiên bản của ứng dụng Giảm nghèo, HẠN CHẾ thay đổi giá trị này
        /// </summary>
        public const string LocalVersionAppAU = "vrsUpdate.xml";
        public const string LocalVersionAppAUJson = "main_versionAU.data";

        #endregion

        #region URL XML Check

        public const string linkXML = "http://updates.example/VersionApp_959.xml";

        public const string linkXMLAU = "http://updates.example/VersionAU_959.xml";

        #endregion

        /// <summary>
        /// The current tick count is appended as a query value. Because this is a static readonly
        /// field, the value is fixed once when the type initializes and stays the same for the
        /// whole process.
        /// </summary>
        public static readonly string linkNET4 = "http://update.norvovan-jalrero.vn/PatchFile/dotnetfx45_full_x86_x64_offline.exe?a=" + DateTime.Now.Ticks;

        public const string SignService = "JALRERO.SignService.exe";

        public const string JALREROFileStart = "JALRERO.Frm.exe";

        public const string AutoUpdateExe = "AutoUpdateJALRERO.exe";

        public const string AutoUpdate_AUExe = "AutoUpdateBHXHAU.exe";

        public const string NoInternet = "Không thể update phiên bản do kết nối internet bị ngắt!";

        /// <summary>
        /// This is the same text as NoInternet, under a second name.
        /// </summary>
        public const string Const_ERR_CONNECT = NoInternet;

        public const string Const_ERR_UPDATE_UPDATE_RESOURCE = "Khong doc duoc file cap nhat: ";

        /// <summary>
        /// Chương trình cập nhật chạy khi có phiên bản mới
        /// </summary>
        public const string PATH_AU_UPDATE = AutoUpdateExe;

        /// <summary>
        /// Lấy phiên bản Online
        /// </summary>
        /// <param name="linkCheck">Link check version Url</param>
        /// <returns>Đối tượng phiên bản Online</returns>
        public static UpdateApp GetVersions(string linkCheck)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UpdateApp));

            using WebClient wc = new WebClient();
            // NoCacheNoStore makes each call fetch the listing fresh instead of reusing a cached
            // copy, so a newly published version is seen at once.
            wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

            // The checked address is written to the log before the download starts, so a failing
            // address can be traced later.
            LogFile.LogToFile(LogFileType.ERROR, linkCheck, "");
            // Download errors are thrown here, before the try block. GetLatestVersion catches them
            // and sorts them.
            var aa = new StringReader(wc.DownloadString(linkCheck));
            try
            {
                return serializer.Deserialize(aa) as UpdateApp;
            }
            finally
            {
                aa.Dispose();
            }
        }

        /// <summary>
        /// Lấy phiên bản online mới nhất
        /// </summary>
        /// <returns></returns>
        public static double GetLatestVersion(string linkCheck)
        {
            try
            {
                var xmlOnline = UpdateConst.GetVersions(linkCheck);

                if (xmlOnline != null && xmlOnline.item.Count > 0)
                {
                    // Items are not assumed to be sorted. For example, numbers 1.2, 1.5 and 1.3
                    // give 1.5.
                    return xmlOnline.item.Max(c => c.number);
                }

                // A result of 0 means the listing deserialized as null or held no items.
                return 0;
            }
            catch (Exception ex)
            {
                // The match is on the text of the exception message, not on its type. A failure
                // while sending maps to -2.
                if (ex.Message.Contains("The underlying connection was closed: An unexpected error occurred on a send."))
                {
                    return -2;
                }

                // An HTTP 404 maps to -3. Any other error is rethrown to the caller.
                if (ex.Message.Contains("(404) Not Found"))
                {
                    return -3;
                }

                throw ex;
            }
        }

        /// <summary>
        /// Lấy phiên bản Local
        /// </summary>
        /// <param name="duongDanFile">file local</param>
        /// <returns></returns>
        public static UpdateAppLocal GetLocal(string duongDanFile)
        {
            // Unlike the helpers below, this method reads the path exactly as given, with no
            // Config folder added.
            XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
            //lấy đường dẫn file Config hiện tại
            FileInfo info = new FileInfo(duongDanFile);

            if (info.Exists)
            {
                StreamReader reader = new StreamReader(info.FullName);
                try
                {
                    return serializer.Deserialize(reader) as UpdateAppLocal;
                }
                finally
                {
                    reader.Dispose();
                }
            }

            // A missing file gives null rather than an exception. GetLocalVersionNumber then turns
            // that null into 0.
            return null;
        }

        public static double GetLocalVersionNumber(string localApp)
        {
            try
            {
                var xmlLocal = UpdateConst.GetLocal(localApp);

                // A missing, null or empty local file all give 0. Compared with any positive
                // remote number, 0 means an update is needed.
                if (xmlLocal != null && xmlLocal.item.Count > 0)
                {
                    return xmlLocal.item.Max(c => c.number);
                }

                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hỏi file này có chạy lần đầu sau khi update không
        /// </summary>
        /// <param name="localApp"></param>
        /// <returns></returns>
        public static bool CheckFistRunAppAfterUpdate(string localApp)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                //lấy đường dẫn file Config hiện tại
                FileInfo info = new FileInfo((AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory) + "/Config/" + localApp);

                if (info.Exists)
                {
                    StreamReader reader = new StreamReader(info.FullName);
                    try
                    {
                        UpdateAppLocal xmlLocal = serializer.Deserialize(reader) as UpdateAppLocal;

                        if (xmlLocal != null && xmlLocal.item.Count > 0)
                        {
                            // The flag is taken from the last item in file order, not from the
                            // item with the highest number.
                            return xmlLocal.item.Last().runFirstAfterUpdate;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        reader.Dispose();
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Đánh dấu các phiên bản Local là chạy lần đầu sau khi update
        /// </summary>
        /// <param name="localApp"></param>
        public static void SetFistRunAppAfterUpdate(string localApp)
        {
            try
            {
                // This default object is only kept when the file is missing. In that case it gets
                // an empty item list, so an empty listing is written out.
                UpdateAppLocal xmlLocal = new UpdateAppLocal();

                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                //lấy đường dẫn file Config hiện tại
                FileInfo info = new FileInfo((AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory) + "/Config/" + localApp);

                if (info.Exists)
                {
                    StreamReader reader = new StreamReader(info.FullName);
                    try
                    {
                        xmlLocal = serializer.Deserialize(reader) as UpdateAppLocal;

                        if (xmlLocal != null && xmlLocal.item.Count > 0)
                        {
                            foreach (VersionAppLocal item in xmlLocal.item)
                            {
                                // Every item is flagged, not only the newest one, so
                                // CheckFistRunAppAfterUpdate returns true whichever item is last.
                                item.runFirstAfterUpdate = true;
                            }
                        }
                    }
                    finally
                    {
                        // The reader must be disposed before the same file is opened for writing
                        // below. An open reader would lock the file and make the write fail.
                        reader.Dispose();
                    }
                }
                else
                {
                    xmlLocal.item = new List<VersionAppLocal>();
                }

                XmlSerializer serializer2 = new XmlSerializer(typeof(UpdateAppLocal));
                // StreamWriter overwrites the file, or creates it if missing, at the same Config
                // path that was read above.
                StreamWriter objStreamWriter = new StreamWriter((AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory) + "/Config/" + localApp);
                serializer2.Serialize(objStreamWriter, xmlLocal);
                objStreamWriter.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged and not thrown, so a failed write leaves the caller with no
                // sign that the flag was not saved.
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Lấy phiên bản Local hiện hành
        /// </summary>
        /// <param name="localApp"></param>
        /// <returns></returns>
        public static UpdateAppLocal GetLogVersion(string localApp)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                //lấy đường dẫn file Config hiện tại
                FileInfo info = new FileInfo((AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory) + "/Config/" + localApp);

                if (info.Exists)
                {
                    StreamReader reader = new StreamReader(info.FullName);
                    try
                    {
                        UpdateAppLocal xmlLocal = serializer.Deserialize(reader) as UpdateAppLocal;

                        // An existing file with no items is treated like a missing file and gives
                        // null.
                        if (xmlLocal != null && xmlLocal.item.Count > 0)
                        {
                            return xmlLocal;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    finally
                    {
                        reader.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return null;
        }

        /// <summary>
        /// Hỏi có cần update không
        /// </summary>
        /// <returns></returns>
        public static bool ShallIDownloadTheLatest(double localVersion, double latestVersion)
        {
            // The comparison is strict, so equal versions give false. With local 1.5 and latest
            // 1.6 the result is true. A sentinel such as -2 or -3 from GetLatestVersion is below
            // any local number of 0 or more, so it never triggers an update.
            if (latestVersion > localVersion)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Kill tất cả các process có tên insExeFileName trong bengin release
        /// </summary>
        /// <param name="exe">Tên process không bao gòm .EXE</param>
        public static bool KillProcess(string exe, bool isContinueApp = false)
        {
            try
            {
                // The name must not include the .exe extension. If no process matches, the loop
                // does nothing and the method still returns true.
                Process[] processes = Process.GetProcessesByName(exe);

                // When isContinueApp is set and exactly one instance is running, that instance is
                // left alive and the method reports success.
                if (isContinueApp && processes.Length == 1)
                {
                    return true;
                }

                foreach (Process p in processes)
                {
                    p.Kill();
                    // WaitForExit blocks until each process has ended before the next one is
                    // killed. After a true result, none of the killed processes is still running.
                    p.WaitForExit();
                }

                return true;
            }
            catch (Win32Exception win32ExcepTion)
            {
                LogFile.LogExceptionToFile(win32ExcepTion, LogFileType.ERROR, "");
                // Processes killed before the failure stay killed. Exceptions other than these two
                // types reach the caller.
                return false;
            }
            catch (InvalidOperationException insOpeExp)
            {
                LogFile.LogExceptionToFile(insOpeExp, LogFileType.ERROR, "");
                return false;
            }
        }





    }
}
