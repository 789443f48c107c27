/*
 * Shared helpers for the signing library: two LOG overloads forward text to System.LogFile,
 * FileUtils wraps whole-file byte reads and writes, ProcessManager brings a process window to the
 * front, Crypto declares advapi32 CryptoAPI entry points, and UtilsMessage holds message and
 * format constants. No class keeps state, so calls need no set order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace PrivoRio.Common
{
    public enum LogLevel
    {
        Information,
        Error
    }

    /// <summary>Ghi log của thư viện ký số vào file log chung (LogFile).</summary>
    public static class Utils
    {
        public static void LOG(string title, string message)
        {
            // Joins title and message with a colon under the KYSO log type, so title "Sign" with
            // message "ok" logs "Sign: ok".
            System.LogFile.LogToFile(System.LogFileType.KYSO, title + ": " + message, "");
        }

        public static void LOG(LogLevel level, string message)
        {
            // Every level except Error, which here means only Information, maps to the INFO log
            // type.
            System.LogFile.LogToFile(level == LogLevel.Error ? System.LogFileType.ERROR : System.LogFileType.INFO, message, "");
        }
    }

    public static class ServiceConstants
    {
        public const string LogTitle = "PrivoRio.Signatures";
        public const string InputDataError = "Dữ liệu đầu vào không hợp lệ";
    }

    public static class FileUtils
    {
        public static byte[] ReadFileToByte(string path)
        {
            return File.ReadAllBytes(path);
        }

        public static void WriteFileFromByte(byte[] data, string path)
        {
            // A null array writes an empty file instead of passing null on; an existing file is
            // overwritten.
            File.WriteAllBytes(path, data ?? new byte[0]);
        }
    }

    public static class ProcessManager
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>Đưa cửa sổ của tiến trình lên trên cùng (để hộp chọn chứng thư không bị che).</summary>
        public static void SetProcessAlwaysTop(Process process)
        {
            try
            {
                // Refresh drops cached process data so MainWindowHandle is read again and can find
                // a window created later.
                process.Refresh();
                SetForegroundWindow(process.MainWindowHandle);
            }
            catch (Exception ex)
            {
                // Failures, such as a null or exited process, are logged and swallowed, so the
                // caller carries on.
                Utils.LOG("SetProcessAlwaysTop", ex.Message);
            }
        }
    }

    /// <summary>Hàm CryptoAPI (advapi32) dùng để xóa PIN đã nhớ của khóa.</summary>
    public static class Crypto
    {
        /// <summary>
        /// SetLastError lets callers read the Win32 error with Marshal.GetLastWin32Error after a
        /// false return.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CryptAcquireContext(ref IntPtr hProv, string pszContainer, string pszProvider, uint dwProvType, uint dwFlags);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool CryptSetProvParam(IntPtr hProv, uint dwParam, byte[] pbData, uint dwFlags);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool CryptReleaseContext(IntPtr hProv, uint dwFlags);
    }
}

namespace PrivoRio.Message
{
    /// <summary>Chuỗi thông báo và cấu hình của thư viện ký số.</summary>
    public static class UtilsMessage
    {
        public const string Common_InvalidData = "Dữ liệu ký không hợp lệ";
        public const string Common_CertificateNotFound = "Không tìm thấy chứng thư số";
        public const string Common_PrivateKeyNotFound = "Chứng thư số không chứa khóa bí mật";
        public const string Common_SigPositionIsNotExist = "Vị trí chữ ký không tồn tại trong tài liệu";
        public const string Common_FontPath = "/PrivoRio/NinaSignicat.ttf";
        public const string Common_Font_TTF = ".ttf";
        public const string Common_FontNamePDF = "Identity-H";
        public const string Common_Error_RGB_Format = "Mã màu RGB không đúng định dạng";
        public const string Common_SigDescriptionExist = "Chữ ký Số đã được sử dụng bởi ";
        /// <summary>
        /// Composite format for string.Format: day and month first with two digits each, then a
        /// 24-hour clock.
        /// </summary>
        public const string Common_SigDateSignDefaultStandard = "Ngày ký: {0:dd/MM/yyyy HH:mm:ss}";
    }
}
