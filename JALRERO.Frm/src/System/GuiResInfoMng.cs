/*
 * Backs up, restores and lists an application's data as ZIP archives with a .soldalix extension,
 * and remembers the last backup folder under HKEY_CURRENT_USER. A single shared instance is
 * reached through Instance. That instance also carries a simple event that forwards a ToKhaiID, an
 * ActionId and a payload to any subscribers. DoBackup packs smarty.db, the business database and
 * several side files into a timestamped archive, then records the folder with WriteToRegistry.
 * DoRestore unpacks an archive through UnZip into a scratch folder and copies the pieces back,
 * using CopyFolder for the db subfolder. The public methods mostly report failure as a non-empty
 * message string rather than by throwing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using JALRERO;
using System.IO;
using JALRERO.Utils;
using Ionic.Zip; // thư viện bung file .SOLDALIX
using Microsoft.Win32;

namespace System
{       
    /// <summary>
    /// Holds no per-call state beyond the public path and registry-name fields, so every caller of
    /// Instance shares the same settings.
    /// </summary>
    public class GuiResInfoMng
    {
        public delegate void InternalDelegate(ToKhaiID toKhaiID, ActionId actionId, object data);
        public event InternalDelegate InternalEvent;        

        /// <summary>
        /// Created eagerly when the type is first touched, so Instance never returns null.
        /// </summary>
        static GuiResInfoMng m_instance = new GuiResInfoMng();
        public static GuiResInfoMng Instance
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_instance; }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendInternalEvent(ToKhaiID toKhaiID, ActionId actionId, Object data)
        {
            // Raises the event only when at least one handler is attached; with none, the call
            // does nothing.
            if (InternalEvent != null)
                InternalEvent(toKhaiID, actionId, data);
        }        

        #region Public properties

        /// <summary>
        /// Name of the subfolder under mainPath that DoBackup creates and uses when the requested
        /// target folder does not exist.
        /// </summary>
        public string DEFAULT_FOLDER = "SOLDALIX";
        public string DEFAULT_REGISTRY_PATH = "Software\\BackupSettings";
        public string REGISTRY_BACKUP_FOLDER_KEY = "BackupFolder";
        /// <summary>
        /// Keeps only the file-name part of the SQLite database path, so backup and restore can
        /// look for that same name under any mainPath or extraction folder.
        /// </summary>
        private static readonly string DatabaseFileName = Path.GetFileName(global::JALRERO.Frm.AutoSQLiteHelper.DatabasePath);

        #endregion

        #region Public Method(s)

        /// <summary>
        /// thực hiện backup hồ sơ 
        /// </summary>
        /// <param name="mainPath">đường dẫn folder hồ sơ gốc</param>
        /// <param name="targetFolder">folder lưu backup needn't null</param>
        /// <param name="MaDonVi">Mã đơn vị</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DoBackup(string mainPath, string targetFolder, string MaDonVi)
        {
            // An empty string means success; any other value is the user-facing error message.
            string returnMassage = "";
            try
            {
                // If the target folder is missing, the backup goes to mainPath\SOLDALIX instead,
                // and that fallback path is what gets written to the registry afterwards.
                if (!Directory.Exists(targetFolder))
                {
                    try
                    {
                        targetFolder = Path.Combine(mainPath, DEFAULT_FOLDER);
                        Directory.CreateDirectory(targetFolder);
                    }
                    catch (Exception e)
                    {
                        LogFile.LogExceptionToFile(e);
                        return "Folder không tồn tại!";
                    }
                }
                // target file
                string targetFileBackup = targetFolder + "\\" + string.Format( "THAMGIA_{0}_{1}.soldalix", MaDonVi, DateTime.Now.ToString("yyyyMMdd_HHmmssffff"));
                using (ZipFile zip = new ZipFile())
                {
                    // Lets DotNetZip store entry names in Unicode when they contain non-ASCII
                    // characters.
                    zip.UseUnicodeAsNecessary = true;
                    #region add cac file vao
                    // Each of these files is added at the archive root (empty directory name) and
                    // only if a file exists at that exact path, so missing items are skipped
                    // silently.
                    string fileDbSqly = mainPath + "\\db\\smarty.db"; // file this khong bo vao se khong mang thong tin duoc
                    if (File.Exists(fileDbSqly))
                    {
                        zip.AddFile(fileDbSqly, "");
                    }
                    string fileDbChuongTrinh = Path.Combine(mainPath, DatabaseFileName); // CSDL nghiệp vụ của chương trình
                    if (File.Exists(fileDbChuongTrinh))
                    {
                        zip.AddFile(fileDbChuongTrinh, "");
                    }
                    // File.Exists is false for a directory, so these names are packed only when
                    // they are plain files.
                    string xml = mainPath + "\\Xml";
                    if (File.Exists(xml))
                    {
                        zip.AddFile(xml, "");
                    }
                    string secretKey = mainPath + "\\XMLs";
                    if (File.Exists(secretKey))
                    {
                        zip.AddFile(secretKey, "");
                    }
                    string tempDataPath = mainPath + "\\Data";
                    if (File.Exists(tempDataPath))
                    {
                        zip.AddFile(tempDataPath, "");
                    }
                    string xmlData = mainPath + "\\log";
                    if (File.Exists(xmlData))
                    {
                        zip.AddFile(xmlData, "");
                    }
                    #region folder
                    // The whole db folder is also added under the entry prefix "db". This means
                    // smarty.db ends up both at the archive root and at db\smarty.db, and
                    // DoRestore relies on the latter.
                    string folderDbSqly = mainPath + "\\db";
                    if (Directory.Exists(folderDbSqly))
                    {
                        zip.AddDirectory(folderDbSqly, "db");
                    }
                    #endregion
                    #endregion
                    // Any failure while adding or saving lands in the outer catch, which returns
                    // the copy-failed message and skips the registry update.
                    zip.Save(targetFileBackup);
                }

                // ghi nhan thu muc backup
                WriteToRegistry(REGISTRY_BACKUP_FOLDER_KEY, targetFolder);
            }
            catch (Exception e)
            {
                returnMassage = "Copy File Không Thành Công!";
                LogFile.LogExceptionToFile(e);
            }

            return returnMassage;
        }

        /// <summary>
        /// thực hiện phục hồi hồ sơ 
        /// </summary>
        /// <param name="mainPath">đường dẫn folder hồ sơ gốc</param>
        /// <param name="fileName">file backup</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DoRestore(string mainPath, string fileName)
        {
            // Path.GetExtension keeps the original case, so a file named "x.DB" fails this check
            // and is rejected.
            string extension = Path.GetExtension(fileName);
            if (extension != ".db" && extension != ".rar" && extension != ".soldalix")
            {
                return "File dữ liệu không hợp lệ, vui lòng kiểm tra, và chọn lại file backup!";
            }
            try
            {
                // A bare .db file is treated as a replacement for smarty.db and copied over it
                // directly, with no unzipping.
                if (extension == ".db")
                {
                    File.Copy(fileName, (mainPath + "\\db//smarty.db"), true);
                    return "";
                }
                // The scratch folder is wiped first so files from an earlier restore cannot be
                // mistaken for part of this archive. A failed delete is only logged, and
                // extraction then overwrites whatever remains.
                string targetUnzipPath = mainPath + "\\UnzipFiles";
                try
                {
                    if (Directory.Exists(targetUnzipPath))
                        Directory.Delete(targetUnzipPath, true);
                }
                catch (Exception e1)
                { LogFile.LogExceptionToFile(e1); }
                Directory.CreateDirectory(targetUnzipPath);
                // thuc hiên un zip
                if (!UnZip(fileName, targetUnzipPath))
                {
                    return "Giải nén không thành công!";
                }                
                // The business database is restored first and independently of the smarty.db
                // branch below.
                string fileDbChuongTrinh = Path.Combine(targetUnzipPath, DatabaseFileName);
                if (File.Exists(fileDbChuongTrinh))
                {
                    File.Copy(fileDbChuongTrinh, Path.Combine(mainPath, DatabaseFileName), true);
                }
                // The remaining files are copied back only when the archive held db\smarty.db. For
                // example, an archive with only the business database restores that file and
                // returns "". An archive with neither database returns the "no system data"
                // message.
                if (File.Exists(targetUnzipPath + "\\db//smarty.db"))
                {

                    if (File.Exists(targetUnzipPath + "\\db//smarty.db"))
                    {
                        File.Copy(targetUnzipPath + "\\db//smarty.db", (mainPath + "\\db//smarty.db"), true);
                    }
                    if (File.Exists(targetUnzipPath + "\\Xml"))
                    {
                        File.Copy(targetUnzipPath + "\\Xml", (mainPath + "\\Xml"), true);
                    }
                    if (File.Exists(targetUnzipPath + "\\XMLs"))
                    {
                        File.Copy(targetUnzipPath + "\\XMLs", (mainPath + "\\XMLs"), true);
                    }
                    if (File.Exists(targetUnzipPath + "\\Data"))
                    {
                        File.Copy(targetUnzipPath + "\\Data", (mainPath + "\\Data"), true);
                    }
                    if (File.Exists(targetUnzipPath + "\\log"))
                    {
                        File.Copy(targetUnzipPath + "\\log", (mainPath + "\\log"), true);
                    }
                    if (Directory.Exists(targetUnzipPath + "\\db"))
                    {
                        // CopyFolder rethrows on failure, so a partial db copy ends in the generic
                        // error message below.
                        CopyFolder(targetUnzipPath + "\\db", (mainPath + "\\db"));
                    }                    
                }
                else if (!File.Exists(fileDbChuongTrinh))
                    return "File backup không chứa dử liệu hệ thống!";

            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e);
                return "Đã có lỗi xảy ra: \n";
            }
            return "";
        }    

        /// <summary>
        /// lấy danh sách backup đã ghi nhận trong thư mục backup
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="dtFileBackup"></param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetListFileBackup(string folder, out DataTable dtFileBackup)
        {
            string res = "";
            dtFileBackup = new DataTable();
            // The columns are created before anything can fail, so callers always receive a table
            // with this shape, even when it is empty.
            dtFileBackup.Columns.Add("STT", typeof(int));
            dtFileBackup.Columns.Add("FileName", typeof(string));
            dtFileBackup.Columns.Add("CreationTime", typeof(string));
            dtFileBackup.Columns.Add("CreationSize", typeof(string));
            try
            {
                folder = folder.Trim();
                if (Directory.Exists(folder))
                {
                    var filesFolder = Directory.GetFiles(folder);
                    int i = 1;
                    // The match is a substring test on the full path rather than an extension
                    // check. STT numbers the matches from 1 in the order Directory.GetFiles
                    // returns them.
                    foreach (var item in from x in filesFolder where x.Contains(".soldalix") select x)
                    {
                        string FileName = Path.GetFileName(item);
                        string CreationTime = StringUtil.ChuanHoaNgayThangNamGioPhutGiay(File.GetCreationTime(item));
                        string CreationSize = StringUtil.BytesToString(new System.IO.FileInfo(item).Length);
                        dtFileBackup.Rows.Add(i, FileName, CreationTime, CreationSize);
                        i++;
                    }                  
                }
                else
                {
                    // A missing folder is reported through the return value, and the out table is
                    // left empty.
                    res = "Thư mục không tồn tại!";
                }
            }
            catch(Exception ex)
            {
                res = "Lấy danh sách file không thành công";
                LogFile.LogExceptionToFile(ex);
                // After logging, the exception is rethrown, so callers see it rather than the
                // message assigned just above.
                throw;
            }
            return res;
        }
        #endregion

        #region unzip
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UnZip(string file, string unZipTo)
        {
            try
            {
                // ExtractAll writes into the given folder, so that folder is created first when it
                // is missing.
                if (!Directory.Exists(unZipTo))
                {
                    Directory.CreateDirectory(unZipTo);
                }
                using (ZipFile zip = ZipFile.Read(file))
                {
                    // Entries that already exist on disk are overwritten without prompting.
                    zip.ExtractAll(@unZipTo, ExtractExistingFileAction.OverwriteSilently);
                    zip.Dispose();
                    GC.Collect();
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e);
                // Any read or extract error is logged and turned into false; callers get no
                // exception.
                return false;
            }
            
        }
        #endregion unzip

        #region Registry
        /// <summary>
        /// ghi registry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string WriteToRegistry(string key, string value)
        {
            try
            {
                // CreateSubKey opens the key, or creates it if absent, under HKEY_CURRENT_USER.
                // The return value is "" on success and the full exception text on failure.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(DEFAULT_REGISTRY_PATH);
                rk.SetValue(key, value);
                rk.Close();
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            return "";
        }

        /// <summary>
        /// đoc registry
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ReadFromRegistry(string key, out string value)
        {
            value = "";
            try
            {
                // OpenSubKey returns null when the key has never been written. In that case value
                // stays "" and the method still returns "".
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(DEFAULT_REGISTRY_PATH);
                if (rk != null)
                {
                    // A missing value name also yields "", so callers cannot tell "not set" apart
                    // from an empty stored string.
                    value = rk.GetValue(key) == null ? "" : rk.GetValue(key).ToString();
                    rk.Close();
                }
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            return "";
        }
        #endregion Registry

        #region CopyFolder

        /// <summary>
        /// Recursively mirrors sourceFolder into destFolder, overwriting files with the same name.
        /// Files already in destFolder that are absent from the source are left in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                if (!Directory.Exists(destFolder))
                {
                    Directory.CreateDirectory(destFolder);
                }
                string[] files = Directory.GetFiles(sourceFolder);
                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];
                    string name = Path.GetFileName(file);
                    string dest = Path.Combine(destFolder, name);
                    File.Copy(file, dest, true);
                }

                // Each subfolder recurses with its own name appended to the destination, so the
                // folder tree is reproduced level by level.
                string[] folders = Directory.GetDirectories(sourceFolder);
                for (int i = 0; i < folders.Length; i++)
                {
                    string folder = folders[i];
                    string name = Path.GetFileName(folder);
                    string dest = Path.Combine(destFolder, name);
                    CopyFolder(folder, dest);
                }
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e);
                // The error is logged here and rethrown. During DoRestore it is caught by that
                // method's outer handler.
                throw;
            }                        
        }
        #endregion
    }

}
