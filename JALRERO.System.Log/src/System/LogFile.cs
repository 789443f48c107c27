/*
 * Writes exception text and plain messages to log files through a per-thread LogFileOneThread, and
 * keeps daily counters and timing averages in an ini file. Each public logging call fetches the
 * current thread's logger, applies the path overrides, then hands the built content to WriteLog.
 * The ini helpers open an IniFile by path and read or write one key under a section named after a
 * date. Shared state is the thread table, the app-wide LogPath and activeLog, and a lock used for
 * counter increments.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace System
{
    public static class LogFile
    { static LogFile()
        {
            IVAN_INI_PATH = ".\\ivan.ini";
            TOTAL_EXCEPTION_COUNT = "TOTAL_EXCEPTION";
            AVG_SEARCH_TIME = "AVG_SEARCH_TIME";
            AVG_TASK_TIME = "AVG_TASK_TIME";
            // This value is copied into each per-thread logger when it is created, so a later
            // change only affects loggers created afterwards.
            activeLog = true;
            #region MultiThread
            LogPath = "";
            // Keyed by ManagedThreadId, and also used as the lock object for every access in
            // GetLogFileCurrentThread.
            listAllThreadLog = new Dictionary<int, LogFileOneThread>();
            #endregion
        }

        public static string IVAN_INI_PATH;
        public static string TOTAL_EXCEPTION_COUNT;
        public static string AVG_SEARCH_TIME;
        public static string AVG_TASK_TIME;
        #region Active log
        public static bool activeLog;
        #endregion

        #region MultiThread

        private static Dictionary<int, LogFileOneThread> listAllThreadLog;
        public static string LogPath;
        /// <summary>
        /// Lấy instance cho Thread hiện tại
        /// Nếu nó null thì khởi tạo 
        /// </summary>
        /// <returns></returns>
        private static LogFileOneThread GetLogFileCurrentThread(LogFileOneThread o = null)
        {
            // Dictionary is not thread-safe, so creating and replacing entries is serialized here.
            lock (listAllThreadLog)
            {
                var thread = Thread.CurrentThread;
                int iD = thread.ManagedThreadId;
                string name = thread.Name;

                // Public callers pass nothing, so every logging call builds a fresh instance and
                // replaces the thread's entry; per-thread state does not carry over between calls.
                if (o == null)
                {
                    o = new LogFileOneThread();
                    // This default path can be overwritten afterwards by the pathLog argument or
                    // the app-wide LogPath.
                    o.LogPath = o.GetLogPathApplication();
                    o.ThreadID = iD;
                    o.ThreadName = name;
                    o.activeLog = activeLog;
                }

                // Replacing an existing entry makes the returned instance always the one just
                // built or passed in.
                if (listAllThreadLog.ContainsKey(iD))
                {
                    listAllThreadLog[iD] = o;
                }
                else
                {
                    listAllThreadLog.Add(iD, o);
                }

                return listAllThreadLog[iD];
            }
        }

        #endregion

        /// <summary>
        /// Log Exception to file and return its message
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFull_Exception(this Exception ex)
        {
            // If logging throws, the caller still gets a message back, but it is the logging
            // failure's message, not the original exception's.
            try
            {
                LogExceptionToFile(ex, LogFileType.EXCEPTION);
                return ex.Message;
            }
            catch (Exception ex1)
            {
                return ex1.Message;
            }
        }

        /// <summary>
        /// Log exception to file
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="logType"></param>
        /// <param name="pathLog"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogExceptionToFile(this Exception ex, LogFileType logType = LogFileType.EXCEPTION, string pathLog = "")
        {
            #region MultiThread
            //current Logfile
            var currentLogFile = GetLogFileCurrentThread();
            var content = currentLogFile.JoinStringException(ex);
            #region LogPath level Application

            // Overrides are applied in order, so a non-empty app-wide LogPath wins over the
            // argument: pathLog "A" with LogPath "B" writes to B.
            if (!string.IsNullOrEmpty(pathLog)) { currentLogFile.LogPath = pathLog; }
            if (!string.IsNullOrEmpty(LogPath)) { currentLogFile.LogPath = LogPath; }// log path cho toàn app
            #endregion
            return currentLogFile.WriteLog(logType, content, true);
            #endregion
        }

        /// <summary>
        /// Log exception and method
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="message"></param>
        /// <param name="pathLog"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogExceptionAddMessage(this Exception ex, string message, string pathLog = "")
        {
            #region MultiThread
            //current Logfile
            var currentLogFile = GetLogFileCurrentThread();
            // The caller's message comes first, then a line break and ten dashes, then the
            // exception text, with no break after the dashes.
            var content = message + "\r\n----------"+ currentLogFile.JoinStringException(ex);
            #region LogPath level Application

            if (!string.IsNullOrEmpty(pathLog)) { currentLogFile.LogPath = pathLog; }
            if (!string.IsNullOrEmpty(LogPath)) { currentLogFile.LogPath = LogPath; }
            #endregion

            return currentLogFile.WriteLog(LogFileType.EXCEPTION, content, true);
            #endregion
            
        }

        /// <summary>
        /// Log message to file
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="logMessage"></param>
        /// <param name="pathLog"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogToFile(LogFileType logType, string logMessage, string pathLog = "")
        {
            #region MultiThread
            //current Logfile
            var currentLogFile = GetLogFileCurrentThread();
            #region LogPath level Application

            if (!string.IsNullOrEmpty(pathLog)) { currentLogFile.LogPath = pathLog; }
            if (!string.IsNullOrEmpty(LogPath)) { currentLogFile.LogPath = LogPath; }// log path cho toàn app

            #endregion
            // A missing key gives null, so counting only happens when the setting is present and
            // matches exactly.
            var countSetting = ConfigurationManager.AppSettings["<setting-key>"];
            if (!string.IsNullOrEmpty(countSetting) && countSetting == "<setting-value>")
            {// log count
                // The exception counter is raised for every message logged while counting is on,
                // whatever logType is.
                IncreaseValueFromIni(IVAN_INI_PATH, CreateIniSessionByDate(DateTime.Now), TOTAL_EXCEPTION_COUNT);
            }

            return currentLogFile.WriteLog(logType, logMessage);
            #endregion
            
        }

        /// <summary>
        /// Log list objectS
        /// </summary>
        /// <param name="retObj101"></param>
        /// <param name="logType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogService(object[] retObj101, LogFileType logType = LogFileType.LOGSERVICE)
        {
            // Write Log
            string content = "";

            // A null or empty array still writes a log entry, with empty content.
            if (retObj101 != null && retObj101.ToList().Count > 0)
            {
                // Elements are joined with no separator, and null elements add nothing: {1, null,
                // "a"} gives "1a".
                content = retObj101.Aggregate("", (current, t) => current + t?.ToString());
                LogToFile(logType, content);
            }
            else
            {
                content = "";
                LogToFile(logType, content);
            }
        }

        /// <summary>
        /// Log tổng exception đã xảy ra
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogCountExceptionToFile()
        {
            // Adds one to today's TOTAL_EXCEPTION counter without any configuration check.
            IncreaseValueFromIni(IVAN_INI_PATH, CreateIniSessionByDate(DateTime.Now), TOTAL_EXCEPTION_COUNT);
        }

        /// <summary>
        /// Cộng thêm số mili giây vào cho key từ khởi đầu chương trình
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogTimeAVGToFile(string key, long milisecond)
        {
            // Any failure reading or writing the ini file is swallowed, so a timing sample can be
            // lost silently.
            try
            {
                IniFile ivanIni = new IniFile(IVAN_INI_PATH);
                #region Đọc avg
                var avg = ivanIni.Read(key, CreateIniSessionByDate(DateTime.Now));
                var valueAVG = 0d;
                // A missing or non-numeric stored value leaves valueAVG at 0.
                double.TryParse(avg, out valueAVG);
                #endregion
                // A stored 0 is treated as "no sample yet", so the new sample is written as is.
                if (valueAVG == 0)
                {
                    ivanIni.Write(key, milisecond.ToString(), CreateIniSessionByDate(DateTime.Now));
                }
                else
                {
                    valueAVG += milisecond;
                    // The stored value and the new sample are halved and truncated: stored 100
                    // plus 51 gives 151 / 2 = 75.5, written as 75. Each new sample weighs as much
                    // as all earlier ones together.
                    ivanIni.Write(key, ((int)(valueAVG / 2)).ToString(), CreateIniSessionByDate(DateTime.Now));
                }
            }
            catch (Exception ex) { }
        }
        #region Ini Helper
        /// <summary>
        /// Create Section INI = Day+"/"+Month+"/"+Year
        /// </summary>
        /// <param name="dt">DateTime</param>
        /// <returns></returns>
        public static string CreateIniSessionByDate(DateTime dt)
        {
            // Day and month are padded to two digits, and the year to at least two, so a
            // four-digit year is kept in full: day 5 of month 3 gives "05/03/" followed by the
            // year.
            return new string[] { dt.Day.ToString("00"), "/", dt.Month.ToString("00"), "/", dt.Year.ToString("00") }.Aggregate("", (current, t) => current + t.ToString());
        }
        /// <summary>
        /// Serializes the read-add-write in IncreaseValueFromIni within this process;
        /// LogTimeAVGToFile does not take it.
        /// </summary>
        private static readonly object iniIncreaseLock = new object();
        /// <summary>
        /// Increase value from file Ini
        /// </summary>
        /// <param name="sessionName">Your session name in ini file</param>
        /// <param name="key">Key into session</param>
        public static void IncreaseValueFromIni(string iniPath, string sessionName, string key, int step = 1)
        {
            try
            {
                lock (iniIncreaseLock)
                {
                    IniFile ivanIni = new IniFile(iniPath);
                    var value = ivanIni.Read(key, sessionName);
                    int valueTemp = 0;
                    // A missing or non-numeric value counts as 0, so the first increment writes
                    // step itself.
                    int.TryParse(value, out valueTemp);
                    valueTemp += step;
                    // Because the read and the write happen under the same lock, two threads
                    // cannot both read the old value and lose an increment.
                    ivanIni.Write(key, valueTemp.ToString(), sessionName);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Read interger value from file ini
        /// </summary>
        /// <param name="sessionName">Your session name in ini file</param>
        /// <param name="key">Key into session</param>
        /// <returns></returns>
        public static int ReadIntergerFromIni(string iniPath, string sessionName, string key)
        {
            try
            {
                // Any failure opening or reading the file returns 0, the same as a stored 0 or a
                // missing key.
                IniFile ivanIni = new IniFile(iniPath);
                var value = ivanIni.Read(key, sessionName);
                int valueTemp = 0;
                int.TryParse(value, out valueTemp);
                return valueTemp;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reset value = "" in ini file
        /// </summary>
        /// <param name="iniPath"></param>
        /// <param name="sessionName"></param>
        /// <param name="key"></param>
        public static void ResetValueFromIni(string iniPath, string sessionName, string key)
        {
            try
            {
                IniFile ivanIni = new IniFile(iniPath);
                // An empty value makes a later ReadIntergerFromIni return 0 and a later increment
                // restart from step.
                ivanIni.Write(key, "", sessionName);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
