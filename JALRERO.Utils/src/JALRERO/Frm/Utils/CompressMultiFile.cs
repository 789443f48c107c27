/*
 * Packs several files into one GZip-compressed archive and unpacks such archives, and also offers
 * single-file GZip and zlib-to-Base64 helpers. Each archive entry is a 4-byte name length in
 * characters, then 2 bytes per character, then a 4-byte content length and the raw content, all
 * written with BitConverter in machine byte order. CompressDirectory and CompressListFile push
 * entries through PackFile into a GZipStream. DecompressToDirectory calls UnpackFile in a loop
 * until it reports that no further entry header exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace JALRERO.Frm.Utils
{
    public class CompressMultiFile
    {
        /// <summary>
        /// Writes one archive entry and reads the whole file into memory first. Example: for name
        /// "a.txt" it writes the Int32 5, then 10 bytes of characters, then the Int32 content
        /// length, then the content.
        /// </summary>
        private static void PackFile(string dir, string fileName, Stream bw)
        {
            // Write the filename to the file first
            char[] chArray = fileName.ToCharArray();
            // The prefix counts UTF-16 characters, not bytes, which is why UnpackFile reads
            // exactly 2 bytes per counted character.
            bw.Write(BitConverter.GetBytes(chArray.Length), 0, 4);
            for (int index = 0; index < chArray.Length; ++index)
            {
                char ch = chArray[index];
                bw.Write(BitConverter.GetBytes(ch), 0, 2);
            }
            // Now write the file contents
            byte[] buffer = File.ReadAllBytes(Path.Combine(dir, fileName));
            // The length prefix lets UnpackFile allocate the exact buffer and know where the next
            // entry header begins.
            bw.Write(BitConverter.GetBytes(buffer.Length), 0, 4);
            bw.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Loops because Stream.Read, and GZipStream in particular, may return fewer bytes than
        /// asked. A result below count means the stream has ended.
        /// </summary>
        private static int ReadFull(Stream s, byte[] buf, int count)
        {
            int total = 0;
            while (total < count)
            {
                int n = s.Read(buf, total, count - total);
                if (n == 0) break;
                total += n;
            }
            return total;
        }

        /// <summary>
        /// Reads and writes one entry, returning false only when a full 4-byte name-length header
        /// cannot be read, which is how DecompressToDirectory detects the end of the archive.
        /// </summary>
        private static bool UnpackFile(string sOutDir, Stream br)
        {
            // Read the original filename from the file
            byte[] mBuffer = new byte[4];
            int iFileNameSize = 0;
            // A short header read is treated as a normal end of data, not an error.
            if (ReadFull(br, mBuffer, 4) < 4) return false;
            iFileNameSize = BitConverter.ToInt32(mBuffer, 0);
            mBuffer = new byte[2];
            System.Text.StringBuilder sNewFileName = new System.Text.StringBuilder();
            int idx = 0;
            for (idx = 0; idx < iFileNameSize; idx++)
            {
                ReadFull(br, mBuffer, 2);
                char ch = BitConverter.ToChar(mBuffer, 0);
                sNewFileName.Append(ch);
            }
            string fileName = sNewFileName.ToString();

            // Read the size of the memblock that was compressed into the file
            mBuffer = new byte[4];
            ReadFull(br, mBuffer, 4);
            int size = BitConverter.ToInt32(mBuffer, 0);

            // Now read that number of bytes from the file
            byte[] buffer = new byte[size];
            int totalRead = 0;
            // Gathers the content across partial reads, stopping early if the stream ends.
            while (totalRead < size)
            {
                int numRead = br.Read(buffer, totalRead, size - totalRead);
                if (numRead == 0) break;
                totalRead += numRead;
            }

            // The base is made absolute and given a trailing separator so that the prefix test
            // below cannot match a sibling folder. With base "out", a path under "out2" would
            // otherwise pass.
            string sBaseDir = Path.GetFullPath(string.IsNullOrEmpty(sOutDir) ? "." : sOutDir);
            if (!sBaseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBaseDir += Path.DirectorySeparatorChar;
            string sOutFile = Path.GetFullPath(Path.Combine(sBaseDir, fileName));
            // Stored names that climb out of the base, such as "..\x" or a rooted path, resolve
            // outside sBaseDir and raise InvalidDataException before anything is written.
            if (!sOutFile.StartsWith(sBaseDir, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Invalid file name in archive: " + fileName);
            // Entries from CompressDirectory can carry subfolders in their relative names, so
            // missing folders are created here.
            if (!Directory.Exists(Path.GetDirectoryName(sOutFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sOutFile));
            }

            // FileMode.Create replaces any existing file of the same name.
            using (FileStream fs = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                fs.Write(buffer, 0, size);
            }
            return true;
        }

        /// <summary>
        /// Description: compress all files in a directory to one file
        /// </summary>
        /// <param name="sInDir">Directory containing files to compress</param>
        /// <param name="sOutFile">destination file to compress</param>
        public static bool CompressDirectory(string sInDir, string sOutFile)
        {
            string[] sFiles = null;
            int iRelevantPathIndex = 0;

            // A missing input directory stops the call before the output file is created.
            if (!Directory.Exists(sInDir))
                throw new Exception("'sInDir' is null.");
            sFiles = Directory.GetFiles(sInDir, "*.*", SearchOption.AllDirectories);
            // Index where the relative part of each path starts, with or without a trailing
            // separator. Example: "C:\data" has length 7 and gives 8, and "C:\data\" also gives 8.
            // So "C:\data\sub\a.txt" is stored as "sub\a.txt".
            iRelevantPathIndex =
                (sInDir.Substring(sInDir.Length - 1, 1) == Path.DirectorySeparatorChar.ToString()) == true ?
                    sInDir.Length : sInDir.Length + 1;
            FileStream fsOut = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None);
            using (fsOut)
            {
                // The GZipStream sits inside the file's using block, so it is disposed first and
                // its trailing compressed data reaches the file before the file closes.
                using (GZipStream zipoStream = new GZipStream(fsOut, CompressionMode.Compress))
                {
                    foreach (string sFile in sFiles)
                    {
                        string sRelativePath = sFile.Substring(iRelevantPathIndex);
                        PackFile(sInDir, sRelativePath, zipoStream);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Stores only each file's name, without its folder. On extraction all entries land
        /// directly in the output directory, and a later entry with the same name replaces an
        /// earlier one.
        /// </summary>
        public static bool CompressListFile(List<string> lstFileName, string sOutFile)
        {
            FileStream fsOut = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None);
            using (fsOut)
            {
                using (GZipStream zipoStream = new GZipStream(fsOut, CompressionMode.Compress))
                {
                    foreach (string sFile in lstFileName)
                    {
                        if (File.Exists(sFile))
                        {
                            FileInfo fi = new FileInfo(sFile);
                            PackFile(fi.DirectoryName, fi.Name, zipoStream);
                        }
                        else
                        {
                            // On the first missing file, the partly written archive is closed and
                            // deleted before throwing, so no incomplete output remains.
                            zipoStream.Close();
                            if (File.Exists(sOutFile))
                                File.Delete(sOutFile);
                            throw new Exception(Resources.GetString("10949") + sFile + Resources.GetString("10950"));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Description: decompress a compressed file into a directory
        /// </summary>
        /// <param name="sCompressedFile">compressed file</param>
        /// <param name="sOutDir">directory to store decompressed files</param>
        public static bool DecompressToDirectory(string sCompressedFile, string sOutDir)
        {
            if (!File.Exists(sCompressedFile))
            {
                throw new Exception(Resources.GetString("10949") + sCompressedFile + Resources.GetString("10950"));
            }
            FileStream fsInput = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.None);
            using (fsInput)
            {
                // leaveOpen is true here, and the outer using disposes fsInput.
                using (GZipStream zipiStream = new GZipStream(fsInput, CompressionMode.Decompress, true))
                {
                    while (UnpackFile(sOutDir, zipiStream)) ;
                }
            }
            return true;
        }

        /// <summary>
        /// Ghi nén tệp dung lượng lớn (phân hồi, bồi thường)
        /// </summary>
        public static string Compress(FileInfo fi)
        {
            try
            {
                using (var inFile = fi.OpenRead())
                {
                    // Hidden files and files whose extension is exactly ".gz" are skipped, and the
                    // method then returns null. The comparison is case-sensitive, so ".GZ" is
                    // still compressed.
                    if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fi.Extension != ".gz")
                    {

                        // The output sits beside the input with ".gz" appended and overwrites any
                        // existing file of that name.
                        using (var outFile = File.Create(fi.FullName + ".gz"))
                        using (var Compress = new GZipStream(outFile, CompressionMode.Compress))
                        {
                            // Copies in 4096-byte blocks so that large files are never held whole
                            // in memory.
                            byte[] buffer = new byte[4096];
                            var numRead = 0;
                            while ((numRead = inFile.Read(buffer, 0, buffer.Length)) != 0) //numRead is the number of bytes read
                            {
                                Compress.Write(buffer, 0, numRead);
                            }
                            return outFile.Name;
                        }
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Giải nén tệp dung lượng lớn (phân hồi, bồi thường)
        /// </summary>
        public static string Decompress(FileInfo fi)
        {
            try
            {
                using (var inFile = fi.OpenRead())
                {
                    string currentFileName = fi.FullName;
                    // Drops only the last extension. For example, "log.txt.gz" becomes "log.txt".
                    string newFileName = currentFileName.Remove(currentFileName.Length - fi.Extension.Length);

                    using (var outFile = File.Create(newFileName))
                    using (var Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        byte[] buffer = new byte[4096];
                        var numRead = 0;
                        // Reads until the GZip stream reports end of data with 0 bytes.
                        while ((numRead = Decompress.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            outFile.Write(buffer, 0, numRead);
                        }
                        return outFile.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Nén chuỗi đáng kể
        /// </summary>
        public static string encode_zlib(string strData)
        {
            // The text is UTF-8 encoded, compressed with zlib at level 6, and returned as Base64.
            byte[] data = Encoding.UTF8.GetBytes(strData);
            var outStream = new MemoryStream();
            var zipStream = new zlib.ZOutputStream(outStream, 6);
            zipStream.Write(data, 0, data.Length);
            // Close must come before ToArray so that the final compressed block is flushed into
            // outStream.
            zipStream.Close();
            return Convert.ToBase64String(outStream.ToArray());
        }

        /// <summary>
        /// Reads the whole file into memory and applies the same zlib level-6 compression as
        /// encode_zlib.
        /// </summary>
        public static byte[] CompressZlib(FileInfo fi)
        {
            try
            {
                byte[] inFile = File.ReadAllBytes(fi.FullName);
                var outStream = new MemoryStream();
                var zipStream = new zlib.ZOutputStream(outStream, 6);
                zipStream.Write(inFile, 0, inFile.Length);
                zipStream.Close();
                string sRes = Convert.ToBase64String(outStream.ToArray());
                // The result is the UTF-8 bytes of the Base64 text, not the raw zlib bytes, so
                // callers receive only ASCII characters.
                return Encoding.UTF8.GetBytes(sRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
