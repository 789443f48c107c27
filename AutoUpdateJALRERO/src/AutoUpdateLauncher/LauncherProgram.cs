/*
 * Reads cache levels and an update mode from the app settings, then uses the mode to choose a
 * local version file path and a remote version-check link. It then prepares the WinForms
 * environment and applies an optional proxy. Finally it runs the FLoading form with these values
 * until the form closes. Failures while setting up the proxy are logged, and startup continues
 * without it.
 */
using AutoUpdateJALRERO;
using System;
using System.Configuration;
using System.Net.Cache;
using System.Windows.Forms;
using Bootstrap;
using ResourceText;

namespace AutoUpdateLauncher {

    /// <summary>
    /// Application control process
    /// </summary>
    internal static class LauncherProgram {

        [STAThread]
        private static void Main(string[] args) {
            string localVersionPath, linkCheck;
            ConfixUpdate updateType = ConfixUpdate.Update;
            RequestCacheLevel checkCacheLevel = RequestCacheLevel.Default;
            RequestCacheLevel downloadCacheLevel = RequestCacheLevel.Default;
            string setting;
            int cacheLevel = 0;
            string updateMode;
            ProxyConfig proxyConfig = null;

            setting = ConfigurationManager.AppSettings[Messages.Get(7678)];
            // A missing or non-integer setting leaves the Default level in place. The parsed
            // integer is cast without a range check, so a number outside the enum's named values
            // still passes through.
            if (!string.IsNullOrEmpty(setting) && int.TryParse(setting, out cacheLevel)) {
                checkCacheLevel = (RequestCacheLevel)cacheLevel;
            }

            // Same parsing rule as the check cache level, applied to the cache level used for
            // downloads.
            setting = ConfigurationManager.AppSettings[Messages.Get(7716)];
            if (!string.IsNullOrEmpty(setting) && int.TryParse(setting, out cacheLevel)) {
                downloadCacheLevel = (RequestCacheLevel)cacheLevel;
            }

            updateMode = ConfigurationManager.AppSettings[Messages.Get(7756)];
            int updateTypeValue = 0;
            // The numeric parse only sets updateType. Path and link selection below compare the
            // same raw string against message texts instead.
            if (!string.IsNullOrEmpty(updateMode) && int.TryParse(updateMode, out updateTypeValue)) {
                updateType = (ConfixUpdate)updateTypeValue;
            }

            // A setting that matches none of the three texts, including a missing one, falls to
            // the final branch.
            if (updateMode == Messages.Get(7770)) {
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7776), "");
                localVersionPath = Application.StartupPath + Messages.Get(4212) + UpdateConst.LocalVersionAppAU;
                linkCheck = UpdateConst.linkXMLAU;
            }
            else if (updateMode == Messages.Get(7814)) {
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7820), "");
                localVersionPath = Application.StartupPath + Messages.Get(4212) + UpdateConst.LocalVersionApp;
                linkCheck = UpdateConst.linkXML_Test;
            }
            else if (updateMode == Messages.Get(7846)) {
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7852), "");
                localVersionPath = Application.StartupPath + Messages.Get(4212) + UpdateConst.LocalVersionAppAU;
                linkCheck = UpdateConst.linkXMLAU_Test;
            }
            else {
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7900), "");
                localVersionPath = Application.StartupPath + Messages.Get(4212) + UpdateConst.LocalVersionApp;
                linkCheck = UpdateConst.linkXML;
            }

            // These two calls must run before any window is created, and Bootstrapper.Prepare runs
            // after them.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Bootstrapper.Prepare();

            try {
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7942), "");
                proxyConfig = ProxyConfig.GetConfig();
                if (proxyConfig != null) {
                    LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7964), "");
                    proxyConfig.SetProxy();
                }
            }
            catch (Exception ex) {
                // Writes the message to the update log and the full exception to the exception
                // log.
                LogFile.LogToFile(LogFileType.UPDATE, Messages.Get(7986) + ex.Message, "");
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
            }

            Application.Run(new FLoading(linkCheck, localVersionPath, updateType, checkCacheLevel, downloadCacheLevel));
        }
    }

}
