using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ZipFile = Ionic.Zip.ZipFile;

namespace AutoUpdateJALRERO
{
    public static class Utils
    {
        #region Main=================================

        #region Action==============================

        /// <summary>
        /// Action control invoke
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="action">Action</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MyInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion Action=============================

        #region Directory - File=====================

        /// <summary>
        /// Copy from folder to folder
        /// </summary>
        /// <param name="from">Directory need copy</param>
        /// <param name="to">Directory to paste</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyOverwrite(string @from, string to)
        {
            try
            {
                if (Directory.Exists(@from))
                {
                    if (Directory.Exists(to))
                    {
                        string[] lst;

                        //get files from parent folder
                        var files = Directory.GetFiles(@from, "*.*", SearchOption.TopDirectoryOnly);
                        for (var i = 0; i < files.Length; i++)
                        {
                            var file = new FileInfo(files[i]);
                            string destinationFile;

                            //create path of destinationFile
                            destinationFile = Path.Combine(to, file.Name);

                            //copy and over write for same files
                            CopyFile(file, destinationFile);
                        }

                        //get subfolders from parent folder
                        lst = Directory.GetDirectories(@from);

                        //foldering process
                        for (var i = 0; i < lst.Length; i++)
                        {
                            string parentFolder = lst[i];
                            var di = new DirectoryInfo(parentFolder);
                            DirectoryCopy(parentFolder, Path.Combine(to, di.Name), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
                throw ex;
            }
        }

        #endregion Directory - File===================

        #region Private Method for copy===============

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyFile(FileInfo file, string destinationFile)
        {
            if ((file.Extension.ToLower() != ".xml") && (file.Extension.ToLower() != ".txt"))
            {
                try
                {
                    FileInfo destinationFi = new FileInfo(destinationFile);
                    if (destinationFi.Exists)
                    {
                        destinationFi.Delete();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    file.CopyTo(destinationFile, true);
                }
                catch (Exception ex)
                {
                    LogFile.LogToFile(LogFileType.EXCEPTION, file.FullName, "");
                    LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Copies a directory and optionally copies its subdirs.
        /// </summary>
        /// <param name="sourceDirName">Source directory.</param>
        /// <param name="destDirName">Destination directory where everything is copied to.</param>
        /// <param name="copySubDirs">Whether to copy the data for sub-directories. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);

            System.IO.DirectoryInfo[] dirs = dir.GetDirectories();

            if (!Directory.Exists(destDirName))
                Directory.CreateDirectory(destDirName);

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                string temppath = Path.Combine(destDirName, file.Name);
                CopyFile(file, temppath);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                for (int i = 0; i < dirs.Length; i++)
                {
                    System.IO.DirectoryInfo subdir = dirs[i];
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    Utils.DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        #endregion Private Method for copy============

        #region Zip-Unzip-File=======================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ZipDirectoriesChildInTheSame(ZipFile zip, string linkPath, string folderSource)
        {
            if (Directory.Exists(linkPath))
            {
                var lstDir = Directory.GetDirectories(linkPath).ToList();

                foreach (var sDir in lstDir)
                {
                    //if child directory is last than add file zip, if don't process recursive
                    //đi rìm cấp ngoài nhất
                    if (Directory.GetDirectories(sDir).ToList().Count <= 0 && Directory.Exists(sDir))
                    {
                        foreach (var file in ReadOnlyDirectoriesTheFirst(sDir, false))
                        {
                            //làm sạch Directory source
                            var fileClean = file.Replace(folderSource, Application.StartupPath);
                            //nếu file tồn tại thì mới zip lại
                            if (File.Exists(fileClean))
                            {
                                //tạo đường dẫn luư trữ 
                                string entryFile = sDir.Replace(folderSource, "");
                                zip.AddFile(fileClean, entryFile);
                            }
                        }
                        continue;
                    }
                    //recursive
                    ZipDirectoriesChildInTheSame(zip, sDir, folderSource);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ZipDirectoriesTheFirst(ZipFile zip, string searchFolder, bool isRecursive)
        {
            List<string> listFiles = new List<string>();
            listFiles.AddRange(Directory.GetFiles(searchFolder));
            foreach (string fileLoad in listFiles)
            {
                //làm sạch Directory source
                var fileClean = fileLoad.Replace(searchFolder, Application.StartupPath);
                //nếu file tồn tại thì mới zip lại
                if (File.Exists(fileClean))
                {
                    zip.AddFile(fileClean, "");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadDirectoriesChildInTheSame(List<string> listOut, string linkPath)
        {
            if (Directory.Exists(linkPath))
            {
                var lstDir = Directory.GetDirectories(linkPath).ToList();

                foreach (var sDir in lstDir)
                {
                    //if child directory is last than add file zip, if don't process recursive
                    //đi rìm cấp ngoài nhất
                    if (Directory.GetDirectories(sDir).ToList().Count <= 0 && Directory.Exists(sDir))
                    {
                        listOut.AddRange(ReadOnlyDirectoriesTheFirst(sDir, false));
                        continue;
                    }
                    //recursive
                    ReadDirectoriesChildInTheSame(listOut, sDir);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> ReadOnlyDirectoriesTheFirst(string searchFolder, bool isRecursive)
        {
            List<string> listFiles = new List<string>();
            listFiles.AddRange(Directory.GetFiles(searchFolder));
            return listFiles;
        }

        /// <summary>
        /// Unzip file
        /// </summary>
        /// <param name="file">file zip name</param>
        /// <param name="unZipTo">folder contain files that be extracted</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UnZip(string file, string unZipTo)
        {
            try
            {
                if (!Directory.Exists(unZipTo))
                {
                    Directory.CreateDirectory(unZipTo);
                }
                var zip = (ZipFile.Read(file));
                try
                {
                    zip.ExtractAll(unZipTo, ExtractExistingFileAction.OverwriteSilently);
                    zip.Dispose();
                    GC.Collect();
                }
                finally
                {
                    if (zip != null)
                        ((IDisposable)zip).Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
                return false;
            }
            finally
            {
                File.Delete(file);
            }
        }

        #endregion Zip-Unzip-File============

        #region Support Function=====================

        /*
        [Conversion UnitByte]
            1byte = 8bits
            1KB    = 1024 bytes
            1MB = 1024 KB
            1GB= 1024 MB
            1 TB = 1024 GB
         */

        //Mặc định tính trên Bytes, có thể chuyển đổi kích cỡ từ dạng MB hoặc GB , Kb....
        //Tham số paser: 0 - B , 1 - KB , 2 - MB, 3 - GB
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ChuanHoa(Int64 bytes, out int paser)
        {
            double buoc2 = bytes;

            if (buoc2 > 1024 && buoc2 < (1024 * 1024))
            {
                //Ép kiểu tham trị qua tham chiếu
                paser = 1; //Đang có dạng KB
                buoc2 = buoc2 / 1024;
            }
            else if (buoc2 >= (1024 * 1024) && buoc2 < (1024 * 1024 * 1024))
            {
                //Ép kiểu tham trị qua tham chiếu
                paser = 2; //Đang có dạng MB
                buoc2 = buoc2 / (1024 * 1024);
            }
            else if (buoc2 >= (1024 * 1024 * 1024))
            {
                //Ép kiểu tham trị qua tham chiếu
                paser = 3; //Đang có dạng GB
                buoc2 = buoc2 / (1024 * 1024 * 1024); //GB
            }
            else
            {
                paser = 0;
            }
            return buoc2;
        }

        //Chuẩn hóa theo paser đã được tính bằng hàm overload trên
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ChuanHoa(Int64 bytes, int paser)
        {
            double cal = bytes; //Tính nháp

            if (paser == 1)
            {
                //Tính theo KB
                cal = cal / 1024;
                return cal;
            }
            else if (paser == 2)
            {
                //Tính theo MB

                cal = cal / 1024 / 1024;
                return cal;
            }
            else if (paser == 3)
            {
                cal = cal / 1024 / 1024 / 1024;
                return cal;
            }
            else
            {
                return cal;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatBytes(Int64 bytes, int decimalPlaces, bool showByteType)
        {
            double newBytes = bytes;
            string formatBytes = "{0:n"; //Chế độ format số thực
            string suffix = " bytes"; //Tên viết tắt đơn vị byte

            if (newBytes > 1024 && newBytes < (1024 * 1024))
            {
                //Convert về KB
                newBytes /= 1024;
                suffix = " KB";
            }
            else if (newBytes >= (1024 * 1024) && newBytes < (1024 * 1024 * 1024))
            {
                //Convert về MB
                newBytes /= 1024 * 1024;
                suffix = " MB";
            }
            else if (newBytes >= (1024 * 1024 * 1024))
            {
                //Convert về GB
                newBytes /= 1024 * 1024 * 1024;
                suffix = " GB";
            }

            //Trailing zeroes - Gắn số 0 còn dư vào chuỗi
            if (decimalPlaces > 0)
            {
                formatBytes = "{0:#,0.";
            }
            int i;
            for (i = 0; i < decimalPlaces; i++)
            {
                formatBytes = formatBytes + "#";
            }
            formatBytes = formatBytes + "} ";
            //Hết vòng lập gắng số 0

            //Show or note
            if (showByteType)
            {
                formatBytes = formatBytes + suffix;
            }
            return string.Format(formatBytes, newBytes);
        }

        #endregion Support Function==================

        #endregion Main==============================

        //Standard Input Stream - Tài liệu nhập kết quả vào ô trống MemoryStream
        //Standard Output stream - Tài liệu xuất kết quả raw ra nhiều ô trống gonna to decompress..
        //A Standard Output stream is a stream into which programs write the results
        //they produce. In .NET, this is usually represented by a MemoryStream, FileStream,
        //or GZipStream.

        #region Standard=============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEntry(string directoryName, string fileName, GZipStream gzip)
        {
            var fileNameLetters = fileName.ToCharArray();
            var fileNameBytes = BitConverter.GetBytes(fileNameLetters.Length);
            gzip.Write(fileNameBytes, 0, 4);
            foreach (var letter in fileNameLetters) // Lưu tên file lên GZip
            {
                var letterBytes = BitConverter.GetBytes(letter);
                gzip.Write(letterBytes, 0, 2);
            }
            byte[] fileingBytes = File.ReadAllBytes(Path.Combine(directoryName, fileName));
            var fileLengthBytes = BitConverter.GetBytes(fileingBytes.Length);
            gzip.Write(fileLengthBytes, 0, 4);
            gzip.Write(fileingBytes, 0, fileingBytes.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DecompressEntry(string outDir, GZipStream gzip)
        {
            var buffer = new byte[4];
            if (ReadFull(gzip, buffer, 4) < 4)
            {
                return false;
            }
            var fileNameLength = BitConverter.ToInt32(buffer, 0);

            buffer = new byte[2];
            var fileName = new StringBuilder();
            int i;
            for (i = 0; i < fileNameLength; i++)
            {
                ReadFull(gzip, buffer, 2);
                fileName.Append(BitConverter.ToChar(buffer, 0));
            }
            var finalFileName = fileName.ToString();

            buffer = new byte[4];
            ReadFull(gzip, buffer, 4);
            var fileLength = BitConverter.ToInt32(buffer, 0);

            buffer = new byte[fileLength];
            ReadFull(gzip, buffer, buffer.Length);

            var finalFilePath = Path.Combine(outDir, finalFileName);
            if (!IsInsideFolder(outDir, finalFilePath))
            {
                throw new IOException("Entry path is outside the output folder: " + finalFileName);
            }

            //If directory not exists
            var finalDirPath = Path.GetDirectoryName(finalFilePath);
            if (!Directory.Exists(finalDirPath))
            {
                Directory.CreateDirectory(finalDirPath);
            }

            //Lưu file đọc được từ MemeryStream xuống Directory
            using (var newFile = new FileStream(finalFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                newFile.Write(buffer, 0, fileLength);
            }

            return true;
        }

        // GZipStream.Read may return fewer bytes than asked: read until count or the end of the stream
        private static int ReadFull(GZipStream gzip, byte[] buffer, int count)
        {
            int total = 0, n;
            while (total < count && (n = gzip.Read(buffer, total, count - total)) > 0)
                total += n;
            return total;
        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #endregion Standard~=========================

        #region ZipFU~Method==========================

        /// <summary>
        /// Thao tác nén file với FileStream GZip
        /// </summary>
        /// <param name="sInDir">Đường dẫn chứa file cần nén</param>
        /// <param name="sOutFile">file nén ra  (out là dạng zip)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CompressDirectory(string sInDir, string sOutFile)
        {
            string[] sInFileNames;

            //Kiểm tra đường dẫn hợp lệ hay không
            if (Directory.Exists(sInDir))
            {
                sInFileNames = Directory.GetFiles(sInDir, "*.*", SearchOption.AllDirectories);
            }
            else
            {
                //Nếu đường dẫn ra File
                throw new Exception("Đường dẫn thư mục cần nén không hợp lệ!");
            }

            //  Tính số byte cần Remove từ tên thư mục=================================
            int dummy;
            //Nếu kí tự cuối cùng là dấu phân cách thư mục thì không cần bỏ thêm kí tự
            if (sInDir[(sInDir.Length - 1)] == Path.DirectorySeparatorChar)
            {
                dummy = sInDir.Length;
            }
            else
            {
                dummy = sInDir.Length + 1;
            }

            //                    MÔ TẢ QUY TRÌNH
            //Tạo Map dữ liệu ra đầu ra là sOutfile
            using (FileStream outFile = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            //Tạo luồng nén từ dữ liệu ra đầu ra là sOutfile
            using (GZipStream zipStream = new GZipStream(outFile, CompressionMode.Compress))
            foreach (String sFileName in sInFileNames) //Duyệt mảng chứa tệp nén
            {
                //Thực thi nén file
                WriteEntry(sInDir, sFileName.Substring(dummy), zipStream);
            }

            //Nén thành công
            return true; //Return kết quả
        }

        /// <summary>
        /// Thao tác nén file với FileStream GZip
        /// </summary>
        /// <param name="lstFileName">danh sách file lấy từ đường dẫn</param>
        /// <param name="sOutFile">file nén ra  (out là dạng zip)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CompressListFile(List<string> lstFileName, string sOutFile)
        {
            using (FileStream outFile = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            using (GZipStream zipStream = new GZipStream(outFile, CompressionMode.Compress))
            {
                foreach (string file in lstFileName)
                {
                    if (File.Exists(file))
                    {
                        FileInfo fi = new FileInfo(file);
                        WriteEntry(fi.DirectoryName, fi.Name, zipStream);
                    }
                    else
                    {
                        zipStream.Close();

                        if (File.Exists(sOutFile))
                        {
                            File.Delete(sOutFile);
                        }
                        throw new Exception("File [" + file + "] không tồn tại!");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Giải nén tệp bằng luồng file Filestream Gzip
        /// </summary>
        /// <param name="sCompressedFile">file cần giải nén là file nén</param>
        /// <param name="sOutDir">Đường dẫn cần giải nén file ra</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DecompressToDirectory(string sCompressedFile, string sOutDir)
        {
            //Kiểm tra tệp nén có tồn tại trong thư mục không
            if (!File.Exists(sCompressedFile))
                throw new Exception("File không tồn tại -- phương thức DecompressToDirectory() -- Opcode Utils.cs - ZalriRo - [" + sCompressedFile + " ]");

            //Tạo dòng stream đọc dữ liệu thêm file vào
            using (FileStream sourceFile = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.None))
            //Tạo dòng dẫn giải files phân tách ra từ luồng nén file
            using (var lz = new GZipStream(sourceFile, CompressionMode.Decompress, true))
            {
                while (DecompressEntry(sOutDir, lz)) ;

                return true;
            }
        }

        #endregion ZipFU~Method======================

    }
}
