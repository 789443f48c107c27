/*
 * Creates and restores zip backups of files under the application's startup folder.
 * FileBackupPaths turns a JSON list of relative paths into absolute paths that a caller can pass
 * to Backup as fileInBackupPaths. Backup packs those files into one archive, and Restore unpacks
 * an archive into a folder. Neither method throws: each returns false, puts the reason in message,
 * and logs any exception with the BACKUP log type.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using JALRERO.Utils;

namespace JALRERO.Frm.Utils
{
    public class BackupUtil
    {
        public static string[] FileBackupPaths()
        {
            // Each JSON entry is joined to the startup path with a backslash, so entries must be
            // relative; for example "Data\a.db" becomes "<startup>\Data\a.db".
            return JsonUtils.GetFileListObjectJson<string>(Application.StartupPath + @"/Casms/Utils/DatabaseBackup/FileBackupPaths.json").Select(x => Application.StartupPath + "\\" + x).ToArray();
        }

        public static bool Backup(string destinationPath, out string message, string[] fileInBackupPaths)
        {
            message = "";
            try
            {
                if (!string.IsNullOrEmpty(destinationPath))
                {
                    // For a bare file name this is an empty string, and CreateDirectory then
                    // throws; the catch turns that into a false result.
                    string path = Path.GetDirectoryName(destinationPath);

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    if (File.Exists(destinationPath))
                    {
                        // A previous archive at the same path is deleted before zipping, so a
                        // repeated backup replaces it.
                        File.Delete(destinationPath);
                    }

                    ZipMultiFile.ZipListFile(fileInBackupPaths, destinationPath);

                    return true;
                }

                // Reached only when destinationPath is null or empty.
                message = "Chưa truyền tham số file path backup";
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogFile.LogExceptionToFile(ex, LogFileType.BACKUP, "");
            }
            return false;
        }

        public static bool Restore(string backupFilePath, string destinationDirectory, out string message)
        {
            message = "";
            try
            {
                if (!string.IsNullOrEmpty(backupFilePath))
                {
                    if (File.Exists(backupFilePath))
                    {
                        if (!Directory.Exists(destinationDirectory))
                        {
                            Directory.CreateDirectory(destinationDirectory);
                        }

                        ZipMultiFile.ExtractTo(backupFilePath, destinationDirectory);

                        return true;
                    }
                }
                // The same message covers both an empty path and a missing file.
                message = "File backup không tồn tại";
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogFile.LogExceptionToFile(ex, LogFileType.BACKUP, "");
            }
            return false;
        }
    }
}
