/*
 * Writes timestamped text entries into numbered .log files capped near 5 MB, under a folder named
 * by today's date beside the executable or under a given folder. Exception details and object
 * arrays are flattened into one string and passed to LogToFile. LogToFile picks the file, creates
 * the folder when absent and writes the line.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SOLDAZO
{
    public static class LogFile
    {
        //Returns the file path to the log file.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogExceptionToFile(this System.Exception ex,
            LogFileType logType = LogFileType.EXCEPTION)
        {
            // Fields are joined by newlines, and a null TargetSite or InnerException adds empty
            // text.
            string messageLog = ex.Message + System.Environment.NewLine +
                ex.Source + System.Environment.NewLine +
                ex.StackTrace + System.Environment.NewLine +
                ex.TargetSite + System.Environment.NewLine +
                ex.InnerException;
            return LogToFile(logType, messageLog, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogService(object[] retObj101, LogFileType logType = LogFileType.LOGSERVICE)
        {
            string messageLog = "";
            if (retObj101 == null)
            {
                messageLog = "Null";
            }
            else if (retObj101.ToList().Count > 0)
            {
                // Element texts are joined with no separator, and null elements add nothing, so
                // [1, null, "a"] gives "1a".
                messageLog = retObj101.Aggregate("", (o, u) => o + u?.ToString());
            }
            else
            {
                messageLog = "Null";
            }
            LogToFile(logType, messageLog, "");
        }

        //Returns the file path to the log file.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogToFile(LogFileType logType, string logMessage, string pathLog = "")
        {
            string pathLogFile;

            // The first command-line argument is taken as the executable path, and its directory
            // is the default log root.
            string pathFolderLog = System.IO.Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0]);
            if (string.IsNullOrEmpty(pathLog))
            {
                string strLogText = System.DateTime.Today.ToString("dd-MM-yyyy");
                // The folder name is today's date in day-month-year form.
                pathFolderLog = pathFolderLog + "//" + strLogText;
            }
            else
            {
                pathFolderLog = pathLog;
            }
            string extension = ".log";
            if (!Directory.Exists(pathFolderLog))
            {
                System.IO.Directory.CreateDirectory(pathFolderLog);
            }

            // Files are numbered from 0, and one over 5 MB moves on to the next index;
            // EXCEPTION0.log at 6 MB leads to EXCEPTION1.log. The first file that is missing or
            // small enough is used.
            int i = 0;
            while (true)
            {
                pathLogFile = pathFolderLog + "//" + logType + i + extension;
                if (!File.Exists(pathLogFile))
                {
                    break;
                }
                FileInfo fileOut = new FileInfo(pathLogFile);
                if ((fileOut.Length / 1024f / 1024f) > 5f)
                {
                    i++;
                }
                else
                {
                    break;
                }
            }


            System.DateTime currentTime = System.DateTime.Now;
            logMessage = currentTime.ToString("HH:mm:ss.ffff") + " :::::" + logMessage;
            if (string.IsNullOrEmpty(pathLogFile))
            {
                return "";
            }
            // Each call opens the file, writes one line, flushes and closes it, so no handle stays
            // open between calls.
            var sw = new System.Diagnostics.TextWriterTraceListener(pathLogFile);
            sw.WriteLine(logMessage);
            sw.Flush();
            sw.Close();
            return pathLogFile;
        }
    }
}
