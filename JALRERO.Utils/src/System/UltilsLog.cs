using System;

namespace UltilsLog
{
    /// <summary>
    /// Ghi lỗi vào file log (System.LogFile)
    /// </summary>
    public static class ClsLogging
    {
        public static void WriteLog(Exception ex)
        {
            LogFile.LogExceptionToFile(ex);
        }
    }
}

namespace JALRERO
{
    /// <summary>
    /// Đường dẫn cấu hình của chương trình và ghi lỗi vào file log (System.LogFile)
    /// </summary>
    public static class UltilsLog
    {
        /// <summary>
        /// File cấu hình (.config) của chương trình; thư mục chứa nó là thư mục của chương trình
        /// </summary>
        public static string AppSettingsDir
        {
            get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; }
        }

        public static void LogFileError(Exception ex)
        {
            LogFile.LogExceptionToFile(ex);
        }

        public static void AddLogException(Exception ex)
        {
            LogFile.LogExceptionToFile(ex);
        }

        public static class UtilsLog
        {
            public static void LogFileType(Exception ex, object logType, string pathLog)
            {
                LogFile.LogExceptionToFile(ex, logType is System.LogFileType ? (System.LogFileType)logType : System.LogFileType.EXCEPTION, pathLog);
            }
        }
    }
}
