/*
 * Decides at startup whether to run the updater, and backs up local data on the way.
 * CapNhatPhanMem checks the first command-line argument, then asks UpdateUtils to compare the
 * local versions of the updater and the application against version lists. Their addresses come
 * from LinkCapNhat. For some version states it zips the database files into a dated folder under
 * the startup path. It then hands the state to UpdateUtils.UpdateActive and reacts to the result.
 * Every exception is caught and turned into UPDATE_NONE, so startup carries on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JALRERO.Utils;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Holds only static members and is never instantiated in this code.
    /// </summary>
    public class UpdateFrm
    {
        /// <summary>
        /// Danh sách phiên bản trên máy chủ cập nhật: appSetting cùng tên (như AutoUpdateJALRERO.exe.config), không có thì UpdateConst
        /// </summary>
        internal static string LinkCapNhat(string key, string macDinh)
        {
            // Only a missing key falls back to macDinh; a key that is present but empty is
            // returned as an empty string.
            return System.Configuration.ConfigurationManager.AppSettings[key] ?? macDinh;
        }

        public static KhoiChayUpdateEnum CapNhatPhanMem(bool auto = true)
        {
            try
            {
                // Element 0 of GetCommandLineArgs is the executable path, so index 1 is the first
                // user argument, or "" when there is none.
                string text = Environment.GetCommandLineArgs().Length >= 2 ? Environment.GetCommandLineArgs()[1] : "";
                LogFile.LogToFile(LogFileType.Info, "C#_CheckConnectAsync: " + text, "");
                // "disable-update" is honoured only for automatic checks; a call with auto false
                // still checks even when the flag is given.
                if (text == "disable-update" && auto)
                {
                    return KhoiChayUpdateEnum.UPDATE_NONE;
                }
                string msg = "";
                // Checks the updater (AU) and the application separately, each against its own
                // version list address.
                TrangThaiUpdateEnum trangThaiUpdateEnum = UpdateUtils.UpdateCheckVersion(UpdateConst.LocalVersionAppAU, LinkCapNhat("linkXMLAU", UpdateConst.linkXMLAU), UpdateConst.LocalVersionApp, LinkCapNhat("linkXML", UpdateConst.linkXML), out msg);
                if (StringUtil.IsNotNull(msg))
                {
                    ZMessageNotify.OkStop(msg, "Thông báo");
                }
                // A backup is taken only in these three states, before UpdateActive runs.
                if (trangThaiUpdateEnum == TrangThaiUpdateEnum.SAME_VERSION || trangThaiUpdateEnum == TrangThaiUpdateEnum.MULTIPLE_INSTANCE || trangThaiUpdateEnum == TrangThaiUpdateEnum.DELETE_CAU_HINH_DKKCB)
                {
                    try
                    {
                        LogFile.LogToFile(LogFileType.Backup, "Sao lưu cơ sở dữ liệu", "");
                        string directoryName = Application.StartupPath + "\\BackupData" + DateTime.Today.TenFolderTheoThoiGian();
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }
                        string fileName = directoryName + "\\JALRERO_" + DateTime.Now.TenFileTheoThoiGian() + ".zip";
                        string[] array = null;
                        try
                        {
                            // A failure here leaves array null, and Backup is still called with
                            // it; the failure is only logged.
                            array = BackupUtil.FileBackupPaths();
                        }
                        catch (Exception)
                        {
                            LogFile.LogToFile(LogFileType.Backup, "Thường gặp lỗi đang dở làm việc vẫn kiểm tra cập nhật nếu có bản mới sẽ nâng cấp ko chạy tiếp ", "");
                        }
                        msg = "";
                        if (BackupUtil.Backup(fileName, out msg, array))
                        {
                            LogFile.LogToFile(LogFileType.Backup, "Sao lưu thành công bản sao lưu về máy trạm " + DateTime.Now, "");
                        }
                        else
                        {
                            LogFile.LogToFile(LogFileType.Backup, "Sao lưu thất bại bản sao lưu về máy trạm " + DateTime.Now, "");
                        }
                    }
                    catch (Exception exc)
                    {
                        LogFile.LogExceptionToFile(exc, LogFileType.Exception, "");
                        LogFile.LogToFile(LogFileType.Backup, "Lỗi sao lưu cơ sở dữ liệu tại " + DateTime.Now, "");
                        // A backup exception returns before UpdateActive, so no update is started
                        // in that case.
                        return KhoiChayUpdateEnum.UPDATE_NONE;
                    }
                }
                KhoiChayUpdateEnum khoiChayUpdateEnum = UpdateUtils.UpdateActive(trangThaiUpdateEnum);
                string text2 = "Bộ gọi dữ liệu nâng cấp chương trình";
                switch (khoiChayUpdateEnum)
                {
                    case KhoiChayUpdateEnum.UPDATE_EXIT:
                        // The exit request is made, and UPDATE_EXIT is still returned to the
                        // caller afterwards.
                        Application.Exit();
                        break;
                    case KhoiChayUpdateEnum.UPDATE_ACTIVE:
                        ZMessageNotify.OkStop(text2 + " đã được cập nhật trên máy khách.", "Thông báo");
                        break;
                    case KhoiChayUpdateEnum.UPDATE_CONNECT:
                        ZMessageNotify.OkStop(text2 + " lỗi kết nối.", "Thông báo");
                        break;
                }
                return khoiChayUpdateEnum;
            }
            catch (Exception exc2)
            {
                // Any failure in the version check, notification or update step is reported to the
                // user and logged, then treated as no update.
                ZMessageNotify.OkError("Có lỗi xảy ra khi nâng cấp phần mềm.", "Nâng cấp phần mềm");
                LogFile.LogExceptionToFile(exc2, LogFileType.Exception, "");
                return KhoiChayUpdateEnum.UPDATE_NONE;
            }
        }
    }
}
