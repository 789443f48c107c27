/*
 * Creates and unpacks zip archives with Ionic.Zip. The bool-returning methods report problems in
 * message boxes and return false, while the void overloads throw or pass library exceptions
 * through. Both extract methods use IsInsideDirectory to skip entries that would land outside the
 * target folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace JALRERO.Utils
{
    public static class ZipMultiFile
    {

        /// <summary>
        /// Returns false at the first missing file, and the using block then disposes the archive
        /// without saving it. The final check confirms that the output file exists.
        /// </summary>
        public static bool ZipListFile(List<string> lstFileName, string sOutFile)
        {
            if (lstFileName.Count <= 0)
            {
                MessageBox.Show("Danh sách tiếp nhận trống");
                return false;
            }

            if (File.Exists(sOutFile))
            {
                MessageBox.Show("File nén " + sOutFile + " đã tồn tại!");
                return false;
            }

            using (ZipFile zip = new ZipFile())
            {
                zip.UseUnicodeAsNecessary = true;
                foreach(string sFileName in lstFileName)
                {
                    if (File.Exists(sFileName))
                    {
                        // The empty archive directory puts each file at the root and drops its
                        // source folders.
                        zip.AddFile(sFileName,string.Empty);
                    }
                    else
                    {
                        MessageBox.Show("Thu mục hoặc file " + sFileName + " không tồn tại!");
                        return false;
                    }
                }

                zip.Save(sOutFile);
            }

            return File.Exists(sOutFile);
        }

        /// <summary>
        /// Returns true after the loop even if some entries were skipped, and existing files are
        /// overwritten without a prompt.
        /// </summary>
        public static bool ExtractToDirectory(string sCompressedFile, string sOutDir)
        {
            if (!File.Exists(sCompressedFile))
            {
                MessageBox.Show("File nén " + sCompressedFile + " không tồn tại!");
                return false;
            }
            
            using (ZipFile zip = ZipFile.Read(sCompressedFile))
            {
                foreach (ZipEntry e in zip)
                {
                    // Entries such as "../x" that resolve outside sOutDir are skipped without a
                    // message.
                    if (!IsInsideDirectory(sOutDir, e.FileName))
                        continue;
                    e.Extract(sOutDir,ExtractExistingFileAction.OverwriteSilently );
                }    
            }

            return true;
        }

        /// <summary>
        /// Throws on the first missing file and does not check for an existing output file first.
        /// </summary>
        public static void ZipListFile(string[] lstFileName, string zipFilePath)
        {
            using (var zip = new ZipFile())
            {
                zip.UseUnicodeAsNecessary = true;
                for (int i = 0; i < lstFileName.Length; i++)
                {
                    string sFileName = lstFileName[i];
                    if (!File.Exists(sFileName))
                        throw new Exception("Thu mục hoặc file " + sFileName + " không tồn tại!");
                    zip.AddFile(sFileName, string.Empty);
                }
                zip.Save(zipFilePath);
            }
        }

        /// <summary>
        /// Adds the directory's contents recursively, then saves.
        /// </summary>
        public static void ZipListFile(string pathDirectory, string zipFilePath)
        {
            using (var zip = new ZipFile())
            {
                zip.UseUnicodeAsNecessary = true;
                zip.AddDirectory(pathDirectory);
                zip.Save(zipFilePath);
            }

        }

        /// <summary>
        /// Filters entries like ExtractToDirectory but has no existence check.
        /// </summary>
        public static void ExtractTo(string zipFile, string dir)
        {
            using (ZipFile zip = ZipFile.Read(zipFile))
            {
                foreach (ZipEntry e in zip)
                {
                    if (!IsInsideDirectory(dir, e.FileName))
                        continue;
                    e.Extract(dir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        private static bool IsInsideDirectory(string baseDir, string entryName)
        {
            // An empty base directory means the current working directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator stops a sibling such as C:\out2 from matching the prefix
            // C:\out.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(root, entryName.Replace('/', Path.DirectorySeparatorChar)));
            // For example, base C:\out with entry ../x.txt resolves to C:\x.txt, which lacks the
            // prefix and is rejected. The comparison ignores case.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
