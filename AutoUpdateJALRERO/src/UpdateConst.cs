/*
 * Holds the updater's version file names, update-list addresses and executable names, all fixed
 * once by the static constructor from the string table and the app settings. GetVersions downloads
 * and parses the remote update list, GetLocal parses a version file kept on disk, and KillProcess
 * stops running copies of a program; all three log through LogFile.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Windows.Forms;
using System.Xml.Serialization;
using Bootstrap;
using ResourceText;

namespace AutoUpdateJALRERO {

    /// <summary>
    /// Files UpdateConst
    /// </summary>
    public static class UpdateConst {
        /// <summary>
        /// Local Version App
        /// </summary>
        public static readonly string LocalVersionApp;

        /// <summary>
        /// Local Version
        /// </summary>
        public static readonly string LocalVersionAppJson;

        /// <summary>
        /// Local Version App AU
        /// </summary>
        public static readonly string LocalVersionAppAU;

        /// <summary>
        /// Local Version AU
        /// </summary>
        public static readonly string LocalVersionAppAUJson;

        /// <summary>
        /// Link XML Update
        /// </summary>
        public static readonly string linkXML;

        /// <summary>
        /// Link XML Update AU
        /// </summary>
        public static readonly string linkXMLAU;

        /// <summary>
        /// Link XML Test
        /// </summary>
        public static readonly string linkXML_Test;

        /// <summary>
        /// Link XML Test AU
        /// </summary>
        public static readonly string linkXMLAU_Test;

        public static readonly string DBFilePath;

        public static readonly string StartApplication;

        public static readonly string AutoUpdateExe;

        /// <summary>
        /// Auto Update AU Exe
        /// </summary>
        public static readonly string AutoUpdate_AUExe;

        /// <summary>
        /// Application StartPath
        /// </summary>
        public static readonly string ApplicationStartPath;

        /// <summary>
        /// Runs once, before first use of any member. Bootstrapper.Prepare is called before any
        /// field is set, and the version file names and executable names come straight from the
        /// string table.
        /// </summary>
        static UpdateConst() {
            Bootstrapper.Prepare();
            ApplicationStartPath = Application.StartupPath;
            LocalVersionApp = Messages.Get(8024);
            LocalVersionAppJson = Messages.Get(8042);
            LocalVersionAppAU = Messages.Get(8080);
            LocalVersionAppAUJson = Messages.Get(8110);
            // Each address comes from the app settings when that key exists and falls back to the
            // string table only when the key is missing, since AppSettings gives null for an
            // absent key.
            linkXML = ConfigurationManager.AppSettings["linkXML"] ?? Messages.Get(1452);
            linkXMLAU = ConfigurationManager.AppSettings["linkXMLAU"] ?? Messages.Get(1546);
            linkXML_Test = ConfigurationManager.AppSettings["linkXML_Test"] ?? Messages.Get(8152);
            linkXMLAU_Test = ConfigurationManager.AppSettings["linkXMLAU_Test"] ?? Messages.Get(8256);
            StartApplication = Messages.Get(8358);
            AutoUpdateExe = Messages.Get(8386);
            AutoUpdate_AUExe = Messages.Get(8426);
        }

        /// <summary>
        /// Get_Versions
        /// </summary>
        public static UpdateApp GetVersions(string linkCheck, RequestCacheLevel request) {
            UpdateApp result = null;
            XmlSerializer serializer = new XmlSerializer(typeof(UpdateApp));

            string content;
            using (WebClient client = new WebClient()) {
                // The caller's cache level decides whether the download may be answered from the
                // cache or must go to the server.
                client.CachePolicy = new RequestCachePolicy(request);
                LogFile.LogToFile(LogFileType.UPDATE, linkCheck, "");
                // Network and HTTP failures are not caught here, so they reach the caller; the
                // address is logged first, so a failed request still leaves a trace.
                content = client.DownloadString(linkCheck);
            }
            LogFile.LogToFile(LogFileType.TRACE, content, "");

            TextReader reader = new StringReader(content);
            try {
                // Malformed XML throws from Deserialize; the finally still disposes the reader
                // before the exception leaves.
                result = (UpdateApp)serializer.Deserialize(reader);
            }
            finally {
                if (reader != null) {
                    reader.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Get_Local
        /// </summary>
        public static UpdateAppLocal GetLocal(string duongDanFile) {
            XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
            FileInfo file = new FileInfo(duongDanFile);
            // A missing file gives null rather than an exception, so callers must treat null as no
            // local version; a file that exists but is malformed still throws.
            if (!file.Exists) {
                return null;
            }

            StreamReader reader = new StreamReader(file.FullName);
            UpdateAppLocal result;
            try {
                result = (UpdateAppLocal)serializer.Deserialize(reader);
            }
            finally {
                if (reader != null) {
                    reader.Dispose();
                }
            }

            return result;
        }

        public static bool KillProcess(string processName, bool isContinueApp = false, int index = 0) {
            bool result;
            try {
                // When no process has this name, the loop does nothing and the method returns
                // true.
                Process[] processes = Process.GetProcessesByName(processName);
                // With isContinueApp set, one running copy is kept: a lone process returns at
                // once, and otherwise count stops the loop short of the last one. Example: with
                // three processes count goes 1, 2, 3, so the first two are killed and the third
                // stays.
                if (isContinueApp && processes.Length == 1) {
                    return true;
                }

                int count = 1;
                for (int i = 0; i < processes.Length; i++) {
                    Process process = processes[i];
                    if (!isContinueApp || count < processes.Length) {
                        process.Kill();
                        // Waiting for exit ensures each killed process is gone before the next one
                        // is handled.
                        process.WaitForExit();
                        count++;
                        process.Close();
                    }
                }

                result = true;
            }
            catch (Exception ex) {
                // Processes killed before the failure stay killed. When index is above zero it is
                // logged with a string-table text, then the exception is logged and false is
                // returned instead of throwing.
                if (index > 0) {
                    LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(8470) + index, "");
                }
                LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
                result = false;
            }

            return result;
        }
    }
}
