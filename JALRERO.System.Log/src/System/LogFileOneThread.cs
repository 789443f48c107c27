/*
 * Writes timestamped text lines into a folder tree under LogPath and moves to a new numbered file
 * once the current one grows past 5 MB. The enum overload decides whether to write and builds the
 * day folder, then hands off to the string overload, which adds thread subfolders and picks the
 * file. Both overloads catch any exception, send it to EventLog and return an empty string. The
 * remaining helpers format exceptions and search for an existing application directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
namespace System
{
    public class LogFileOneThread
    {
        private Nullable<int> _ThreadID;
        private string _ThreadName;
        private string _LogPath;
        private bool _activeLog;
        public Nullable<int> ThreadID { get => _ThreadID; set => _ThreadID = value; }
        public string ThreadName { get => _ThreadName; set => _ThreadName = value; }
        public string LogPath { get => _LogPath; set => _LogPath = value; }
        public bool activeLog { get => _activeLog; set => _activeLog = value; }
        /// <summary>
        /// Returns the day folder, not the file written, and returns it even when the message is
        /// skipped. A non-null activeLogAll takes the place of activeLog for this call.
        /// </summary>
        public string WriteLog(LogFileType logType, string logMessage, Nullable<bool> activeLogAll = null)
        {
            try
            {
                String pathLog = "";
                pathLog = LogPath + @"\" + DateTime.Today.ToString("yyyyMMdd");
                // EXCEPTION entries are written regardless of the switches, so activeLogAll =
                // false with LogFileType.EXCEPTION still writes.
                if ((activeLogAll != null ? activeLogAll.Value : activeLog) || logType == LogFileType.EXCEPTION)
                {
                    WriteLog(logType.ToString(), logMessage, pathLog);
                }
                return pathLog;
            }
            catch (Exception ex)
            {
                EventLog(ex);
                return "";
            }
        }
        public string WriteLog(String logType, string logMessage, string pathLog = "")
        {
            try
            {
                String path = "";
                // An empty pathLog rebuilds the same day folder that the enum overload passes in,
                // so direct callers get the same layout.
                if (!String.IsNullOrEmpty(pathLog))
                {
                    path = pathLog;
                }
                else
                {
                    path = LogPath + @"\" + DateTime.Today.ToString("yyyyMMdd");
                }
                // With ThreadID 7 and no ThreadName the path gains \HangDoi\7, and with ThreadName
                // "A" it gains \A\HangDoi\7.
                if (ThreadID != null)
                {
                    if (string.IsNullOrEmpty(ThreadName))
                    {

                        path = path + @"\" + "HangDoi" + @"\" + ThreadID.Value.ToString();
                    }
                    else
                    {
                        path = path + @"\" + ThreadName + @"\" + "HangDoi" + @"\" + ThreadID.Value.ToString();
                    }
                }
                // A second date folder, in the unpadded form from TenFileTheoThoiGianHN, is
                // created inside the day folder, and the file lives there.
                if (!Directory.Exists(path + @"\" + TenFileTheoThoiGianHN(DateTime.Now)))
                {
                    Directory.CreateDirectory(path + @"\" + TenFileTheoThoiGianHN(DateTime.Now));
                }

                int STTFile = 0;
                var fileName = path + @"\" + TenFileTheoThoiGianHN(DateTime.Now) + @"\" + logType + "_" + STTFile + ".txt";
                // Starts at index 0 and moves on while the file exists and is larger than 5 MiB
                // (5,242,880 bytes). If Info_0.txt is 6 MB and Info_1.txt is missing, the line
                // goes to Info_1.txt. A file of exactly 5 MiB is still used.
                while (File.Exists(fileName) && new FileInfo(fileName).Length / 1024.0 / 1024.0 > 5)
                {
                    STTFile++;
                    fileName = path + @"\" + TenFileTheoThoiGianHN(DateTime.Now) + @"\" + logType + "_" + STTFile + ".txt";
                }
                logMessage = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " : " + logMessage;
                // The file is opened, written and closed on every call, so no handle stays open
                // between calls.
                using (var sw = new TextWriterTraceListener(fileName))
                {
                    sw.WriteLine(logMessage);
                    sw.Flush();
                    sw.Close();
                }
                return fileName;
            }
            catch (Exception ex)
            {
                EventLog(ex);
                return "";
            }
        }
        /// <summary>
        /// Writes an Error entry with event ID 100 under a fixed source name. Any failure while
        /// writing is swallowed, so a failed report does not propagate out of the catch blocks that
        /// call this method.
        /// </summary>
        public void EventLog(Exception ex)
        {
            EventLog eventLog;
            eventLog = new EventLog();
            try
            {
                eventLog.Source = "Phần Mềm T+";
                eventLog.WriteEntry(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + ex.TargetSite + ex.InnerException, EventLogEntryType.Error, 100);
            }
            catch (Exception)
            {
            }
            finally
            {
                eventLog.Dispose();
            }
        }
        public string TenFileTheoThoiGianHN(DateTime input)
        {
            // Month and day are not zero-padded, so month 3 with day 15 gives "315" after the
            // year.
            return input.Year.ToString() + input.Month.ToString() + input.Day.ToString();
        }
        public string JoinStringException(Exception ex)
        {
            return ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.TargetSite + Environment.NewLine + ex.InnerException;
        }
        /// <summary>
        /// For each loader exception, appends its message, adds the FusionLog text when it is a
        /// FileNotFoundException with a non-empty log, and then adds a blank line.
        /// </summary>
        private string GetLoaderExceptionsMessage(System.Reflection.ReflectionTypeLoadException typeLoadException)
        {
            StringBuilder builder = new StringBuilder();
            foreach (Exception loaderException in typeLoadException.LoaderExceptions)
            {
                builder.AppendLine(loaderException.Message);
                FileNotFoundException fileNotFound = loaderException as FileNotFoundException;
                if (fileNotFound != null && !String.IsNullOrEmpty(fileNotFound.FusionLog))
                {
                    builder.AppendLine("Fusion Log:");
                    builder.AppendLine(fileNotFound.FusionLog);
                }
                builder.AppendLine();
            }

            return builder.ToString();
        }
        /// <summary>
        /// Tries the candidate directories in order and returns the first one that is null or empty
        /// or that exists on disk. If none qualifies, it falls back to the temporary folder.
        /// </summary>
        public string GetLogPathApplication()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            string pathdLLDir = Path.GetDirectoryName(currentDomain.RelativeSearchPath ?? currentDomain.BaseDirectory);
            if (pathdLLDir == null || Directory.Exists(pathdLLDir))
            {
                return pathdLLDir;
            }
            pathdLLDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (String.IsNullOrEmpty(pathdLLDir) || Directory.Exists(pathdLLDir))
            {
                return pathdLLDir;
            }
            pathdLLDir = Path.GetDirectoryName(Directory.GetCurrentDirectory());
            if (String.IsNullOrEmpty(pathdLLDir) || Directory.Exists(pathdLLDir))
            {
                return pathdLLDir;
            }
            // With no command-line arguments the method stops here and returns the last candidate
            // even though it does not exist, which also keeps GetCommandLineArgs()[0] from being
            // read.
            if (Environment.GetCommandLineArgs().Length == 0)
            {
                return pathdLLDir;
            }
            pathdLLDir = Path.GetDirectoryName(System.Environment.CurrentDirectory);
            if (String.IsNullOrEmpty(pathdLLDir) || Directory.Exists(pathdLLDir))
            {
                return pathdLLDir;
            }
            if (Environment.GetCommandLineArgs().Length == 0)
            {
                return pathdLLDir;
            }
            pathdLLDir = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            if (String.IsNullOrEmpty(pathdLLDir) || Directory.Exists(pathdLLDir))
            {
                return pathdLLDir;
            }
            pathdLLDir = System.IO.Path.GetTempPath();

            return pathdLLDir;
        }
    }
}
