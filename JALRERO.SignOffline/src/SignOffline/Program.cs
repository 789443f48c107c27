/*
 * Starts the offline signing desktop program. Main stops at once if another process with the same
 * name is already running. Otherwise it loads an embedded Infragistics theme if the resource
 * exists, applies any proxy configuration, and runs CheckUpdate. The main form opens only when
 * CheckUpdate returns None. CheckUpdate reads the first command-line argument. With no argument it
 * uses "debugger" and skips the version check, so a plain launch goes straight to the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.AppStyling;
using System.Reflection;
using JALRERO.Utils;

namespace JALRERO.SignOffline
{
    static class Program
    {
        /// <summary>Người kết xuất file hồ sơ đang ký (đọc từ file XML đầu tiên của file hồ sơ).</summary>
        public static JALRERO.Frm.ThongTin ThongTinAdmin;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The count includes this process, so more than one match means an earlier copy, or
            // any other process with the same name, is already running.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show(@"Chương trình đã chạy");
                Application.Exit();
                return;
            }
            // The resource name is the namespace prefix plus the theme file name. If the resource
            // is absent the stream is null and the default styling stays.
            using (Stream stream = (Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(string.Format(
                    "JALRERO.SignOffline.{0}", "InfragisticsTheme1.isl"))))
            {
                if (stream != null)
                    StyleManager.Load(stream);
            }
            // Both calls have to come before any form is created, and
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // The proxy is applied before the update check, so the check runs with those
                // settings.
                ProxyConfig proxyConfigSection = ProxyConfig.GetConfig();
                if (proxyConfigSection != null)
                {
                    proxyConfigSection.SetProxy();
                }
                // ThoatChuongTrinh, KhoiChayUpdate and HaveProcessRun all end startup here. Only
                // None continues.
                if (CheckUpdate() != KhoiChayUpdateEnum.None)
                {
                    return; // Nếu có hệ thống update đang chạy thi thoát
                }
                LogFile.LogToFile(LogFileType.SYSTEM, "SignXmlEnterprise: false - process is argument not empty");
                Application.DoEvents();

                Application.Run(new JALRERO.SignOffline.Frm.FormMainXp());
            }
            catch (Exception ex)
            {

                // Failures in the proxy, update or form code are only logged, and the process then
                // ends without a message.
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Check update version
        /// </summary>
        /// <param name="run">Trường hợp kiểm tra update khởi động phầm mềm</param>
        /// <returns>Has process run active</returns>
        public static KhoiChayUpdateEnum CheckUpdate(bool run = true)
        {
            string s1 = null;
            KhoiChayUpdateEnum haveProcessRunWithUpdate = KhoiChayUpdateEnum.None;

            try
            {
                // Lay tham so
                if (Environment.GetCommandLineArgs().Length >= 2)
                {
                    s1 = Environment.GetCommandLineArgs()[1];
                }
                else
                {
                    // A launch without arguments is treated as the "debugger" case.
                    s1 = @"debugger";
                }
                LogFile.LogToFile(LogFileType.SYSTEM, @"Arguments: " + s1);
                // With run set to false, the "debugger" case does not return early, so the version
                // check still runs.
                if (s1.Equals(@"debugger") && run)
                {
                    return KhoiChayUpdateEnum.None;
                }

                string ghiChu;

                System.TrangThaiUpdateEnum tt = UpdateUtils.UpdateCheckVersion(
                   ConstData.CommandUpdateExecute,
                  ConstData.CommandUpdateDownLoad,
                  ConstData.CommandUpdateDownloadSignal,
                  ConstData.ApplicationDesktopFtp,
                  out ghiChu);

                if (StringUtil.IsNotNull(ghiChu))
                {
                    MessageBox.Show(ghiChu); // Hiển thị thông báo cho người dùng nếu có
                }

                haveProcessRunWithUpdate = UpdateUtils.UpdateActive(tt);

                string thongBao = @"Update: ";
                if (haveProcessRunWithUpdate == KhoiChayUpdateEnum.ThoatChuongTrinh)
                {
                    // No message loop is running yet when this is reached from Main. Main returns
                    // because the result is not None.
                    Application.Exit();
                }
                else if (haveProcessRunWithUpdate == KhoiChayUpdateEnum.KhoiChayUpdate)
                {
                    MessageBox.Show(thongBao + @"the update program has been started.");
                }
                else if (haveProcessRunWithUpdate == KhoiChayUpdateEnum.HaveProcessRun)
                {
                    MessageBox.Show(thongBao + @"the update program is already running.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Không tìm thấy thông tin dòng lệnh chương trình cập nhật.");
                LogFile.LogExceptionToFile(ex);

                // A failed check returns None, so startup carries on to the main form.
                return KhoiChayUpdateEnum.None;
            }


            return haveProcessRunWithUpdate;
        }
    }
}
