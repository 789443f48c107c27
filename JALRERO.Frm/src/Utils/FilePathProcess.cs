/*
 * Copies sample template files to a place the user picks in a SaveFileDialog, either from the
 * FormDowload folder beside the program or from resources embedded in this assembly. It also opens
 * files with their associated program. FileMau goes through SaveDialogCopyFile,
 * SaveDialogFileEmbedded builds a dialog for SaveFileEmbedded, and both embedded overloads copy
 * with CopyStream. The methods that return a string give the saved path, or an empty string when
 * the dialog is cancelled. Some also return an empty string when the source is missing or after an
 * error was shown in a message box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Utils
{
    public static class FilePathProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveFileDialogTeamplate(this string filename, string nameOfFile = "", string defaultExt = ".xls")
        {
            // An empty name returns before any dialog is shown.
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // nameOfFile, when given, only changes the suggested name; the source to copy is still
            // chosen from filename.
            sfd.FileName = string.IsNullOrEmpty(nameOfFile) ? filename : nameOfFile;
            sfd.DefaultExt = defaultExt;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The source is StartupPath, then \FormDowload\, then the name without its
                // extension, then defaultExt. For example, Mau.xlsx with .xls copies
                // FormDowload\Mau.xls. Nothing here catches errors, so a missing source makes
                // File.Copy throw to the caller.
                string filedownload = string.Format("{0}{1}{2}{3}", Application.StartupPath, @"\FormDowload\", Path.GetFileNameWithoutExtension(filename), defaultExt);
                string filepathsave = sfd.FileName;
                // The copy overwrites an existing target, and the result is then opened with its
                // associated program.
                File.Copy(filedownload, filepathsave, true);
                if (File.Exists(sfd.FileName))
                {
                    Process.Start(sfd.FileName);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyStream(Stream input, Stream output)
        {
            // Copies in 8192-byte chunks until Read returns 0. Neither stream is flushed or closed
            // here; the caller owns both.
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FileMau(this string fileName, string folder)
        {
            string filepath = "";
            try
            {
                // When no folder is given, FormDowload is used.
                if (folder.IsNull())
                {
                    folder = "FormDowload";
                }
                // the forms name the sample and the folder beside the program that holds it
                filepath = fileName.SaveDialogCopyFile(Path.GetExtension(fileName), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, fileName));
                // Only a saved copy is opened. An empty result, from a missing source or a
                // cancelled dialog, opens nothing.
                if (filepath.IsNotNull())
                {
                    Process.Start(filepath);
                }
                return filepath;
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box, and an empty path is returned instead of an
                // exception.
                ex.ShowException_MessageBox(false);
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SaveDialogFileEmbedded(this string fileName, string defaultExt = ".xls", string path = @"JALRERO.Frm.Template.")
        {
            SaveFileDialog pathSave = new SaveFileDialog();
            pathSave.FileName = fileName;
            pathSave.DefaultExt = defaultExt;
            pathSave.RestoreDirectory = true;
            return fileName.SaveFileEmbedded(pathSave, defaultExt, path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SaveDialogCopyFile(this string fileName, string defaultExt, string pathSource = "")
        {
            // Without an explicit source, the name and extension are joined under FormDowload. A
            // missing source returns an empty string without showing the dialog.
            if (pathSource.IsNull())
            {
                pathSource = Application.StartupPath + @"\FormDowload\" + fileName + defaultExt;
            }
            if (File.Exists(pathSource))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // The dialog suggests the source's own name without its extension.
                sfd.FileName = Path.GetFileNameWithoutExtension(pathSource);
                sfd.DefaultExt = defaultExt;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    var _pathSave = sfd.FileName;
                    File.Copy(pathSource, _pathSave, true);
                    return _pathSave;
                }
                return string.Empty;
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SaveDialogCopyFile595(this string fileName, string defaultExt)
        {
            // Unlike SaveDialogCopyFile, this method does not check the source first, so a missing
            // file makes File.Copy throw after the user picks a target.
            string pathSource = Application.StartupPath + @"\FormDowload\" + fileName + defaultExt;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = fileName;
            sfd.DefaultExt = defaultExt;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                var _pathSave = sfd.FileName;
                File.Copy(pathSource, _pathSave, true);
                return _pathSave;
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SaveFileEmbedded(this string fileName, SaveFileDialog pathSave, string defaultExt = ".xls", string path = @"JALRERO.Frm.Template.")
        {
            try
            {
                // A name that is not embedded gives a null stream and returns an empty string
                // before any dialog. Cancelling also returns an empty string, and File.Create
                // overwrites an existing target.
                var uri = Assembly.GetExecutingAssembly().GetManifestResourceStream($"{path}{fileName}{defaultExt}");
                using (Stream stream = uri)
                {
                    if (stream != null)
                    {
                        if (pathSave.ShowDialog() != DialogResult.OK) return "";
                        using (Stream fileStream = File.Create(pathSave.FileName))
                        {
                            CopyStream(stream, fileStream);
                            return pathSave.FileName;
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false);
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveFileEmbedded(this string fileName, string pathSave, string defaultExt = ".xls", string path = @"JALRERO.Frm.Template.")
        {
            try
            {
                var uri = Assembly.GetExecutingAssembly().GetManifestResourceStream($"{path}{fileName}{defaultExt}");
                using (Stream stream = uri)
                {
                    if (stream != null)
                    {
                        if (!Directory.Exists(Path.GetDirectoryName(pathSave)))
                            Directory.CreateDirectory(Path.GetDirectoryName(pathSave));
                        using (Stream fileStream = File.Create(pathSave))
                        {
                            CopyStream(stream, fileStream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenFile(this string path)
        {
            // The file is first opened for exclusive read-write to find out whether another
            // process holds it; finally closes that handle at once.
            FileStream fs = null;
            FileInfo info = new FileInfo(path);
            try
            {
                if (info.Exists)
                    fs = info.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException ioEx)
            {
                // A lock is recognised by the text of the exception message; any other IOException
                // is thrown again.
                if (ioEx.Message.StartsWith("The process cannot access the file")
                    && ioEx.Message.EndsWith("because it is being used by another process."))
                {
                    MessageBox.Show("File đang được sử dụng bởi tiến trình khác! Vui lòng kiểm tra lại");
                    return;
                }
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            try
            {
                // A missing file skips the lock check and ends here with a warning instead of an
                // exception. A failure to start is wrapped in a new Exception that keeps the
                // original as its inner exception.
                if (File.Exists(path))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = path;
                    p.Start();
                }
                else
                {
                    MessageBox.Show(string.Format("File {0} không tồn tại", path), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Mở file lỗi!", ex);
            }
        }
    }
}
