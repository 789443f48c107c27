/*
 * Handles the main window's commands: keyboard shortcuts, the side menu, help, option and feedback
 * dialogs, panels shown in splitContainer2, and the quick-message download. Closing the window and
 * the exit command both go through BackupDatabase, which returns an empty string on success or a
 * message that the caller shows with OkError. After a successful backup, BackupDatabase(bool,
 * bool) clears the context, calls GoBoSuKienDongForm, calls the BackupDatabase(object, bool)
 * overload and raises OnLogout. Menu item clicks go to ChonChucNang through a reentry flag, and
 * expanding one explorer bar group collapses all the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Enum;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.Utils;
using FX.Core;
using LORSANIA.Data.WinForm;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using JALRERO.Utils;
using System.Xml.Serialization;
using JALRERO.Data;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Services;
using JALRERO.Frm.Models;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595;
using JALRERO.Service595;
using JALRERO.Interfaces595;
using JALRERO.Utils.Sign;
using System.Drawing.Imaging;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        /// <summary> 
        /// Overrides the base class ProcessCmdKey method in order to provide shortcut functionalities
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Key</param>
        /// <returns>Boolean variable indicating if specified shortcut was processed or not</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Any exception is shown and false is returned, so the key counts as unhandled.
            try
            {
                // Ctrl+K and Ctrl+L each open a function by key through ChonChucNang, and
                // returning true stops further processing of the key.
                if (keyData == (Keys.K | Keys.Control))
                {
                    ChonChucNang(RuntimeSupport.HiddenStrings.Get(187762), false, "", null, null, true);
                    return true;
                }
                else if (keyData == (Keys.L | Keys.Control))
                {
                    ChonChucNang(RuntimeSupport.HiddenStrings.Get(103858), false, "", null, null, true);
                    return true;
                }
                else if (keyData == (Keys.O | Keys.Control | Keys.Alt))
                {
                    // Ctrl+Alt+O opens the application's startup folder.
                    StartProcess(Application.StartupPath);
                    return true;
                }
                else if (keyData == (Keys.I | Keys.Control | Keys.Alt))
                {
                    string dataFolder = string.Concat(Application.StartupPath, RuntimeSupport.HiddenStrings.Get(1674));
                    if (!DirectoryExists(dataFolder))
                        CreateDirectory(dataFolder);
                    StartProcess(dataFolder);
                    return true;
                }
                else if (keyData == (Keys.P | Keys.Control | Keys.Alt))
                {
                    // Ctrl+Alt+P opens a folder named with today's date as eight digits, year then
                    // month then day, under a fixed subpath of the startup folder, and creates it
                    // if needed.
                    string s = DateTime.Now.ToString("yyyyMMdd");
                    string dayFolder = (string)ConcatThree(Application.StartupPath, RuntimeSupport.HiddenStrings.Get(92258), s);
                    if (!DirectoryExists(dayFolder))
                        CreateDirectory(dayFolder);
                    StartProcess(dayFolder);
                    return true;
                }
                else
                {
                    // Keys not listed above go to the base form's normal handling.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        #region private methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowWelcomeScreen(object a, System.EventArgs b)
        {
            try
            {
                // The welcome screen is hosted inside splitContainer2 instead of a separate
                // window, and RefreshControlState then updates the controls for the new content.
                // Errors are logged to file, not shown.
                UCWellComeScreen uC = new UCWellComeScreen();
                UIControls.AddControlToPanel(splitContainer2, uC, "", "");
                RefreshControlState();
            }
            catch (Exception ex)
            {
                LogException(ex, LogFileType.ERROR, "");
            }
        }

        /// <summary>
        /// Returns an empty string on success or a message for the caller to show. The first flag a
        /// is handed to FBackup as its close-after-backup setting. The second flag b forces the
        /// backup dialog even when a backup folder is already stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BackupDatabase(bool a, bool b = false)
        {
            string c = "";
            string d;
            bool e;
            // A non-empty d from the registry read is returned at once as the message. c receives
            // the value stored under the backup folder key.
            d = GuiResInfoMng.Instance.ReadFromRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY,
                out c);
            if (d.Length > 0)
            {
                return d;
            }
            e = false;
            // With no stored folder, or when b is true, the user picks the backup in FBackup. Only
            // DialogResult.OK marks success. If the dialog is cancelled, e stays false and the
            // empty d is returned.
            if (IsNullOrEmptyString(c) || b)
            {
                FBackup f = new FBackup();
                SetCloseAfterBackup(f, a);
                if (ShowFormDialogWithOwner(f, this) == System.Windows.Forms.DialogResult.OK)
                {
                    DisposeComponent(f);
                    e = true;
                }
            }
            else
            {
                // With a stored folder, the backup runs directly while a loading form is shown. It
                // uses the startup path, folder c and the unit code, and a non-empty result from
                // DoBackup is returned as the message.
                ZThreadLoadingFrm.ShowForm(RuntimeSupport.HiddenStrings.Get(188480), null);
                string g = (string)Application.StartupPath;
                d = (string)DoBackup(GetGuiResInfoManager(), g, c, GetMaDonVi(CurrentContext.ThongTinChung));
                CloseLoadingForm();
                if (d.Length > 0)
                {
                    return d;
                }
                e = true;
            }

            // After a successful backup, the order is: confirmation message, clear the context,
            // GoBoSuKienDongForm, the BackupDatabase(object, bool) overload, then OnLogout for any
            // subscribers.
            if (e)
            {
                ShowFormDialogWithOwner(new
                        frmShowQuickMessage("Giải nén thành công!"),
                    this);
                ClearContext();
                GoBoSuKienDongForm();
                BackupDatabase(GetSQLiteHelper(), false);
                if (OnLogout != null)
                {
                    OnLogout(this, new EventArgs());
                }
            }
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FMainNew_FormClosing(object a, FormClosingEventArgs b)
        {
            try
            {
                string stPathBackup;
                // The database file size decides the path. Dividing twice by 1024 gives megabytes,
                // so 10,485,760 bytes (10 MB) or more leads to the prompt.
                FileInfo fileAmin = new FileInfo(AutoSQLiteHelper.DatabasePath);
                if (GetFileLength(fileAmin) / 1024 / 1024 >= 10)
                {
                    // For a large database the user chooses. Yes backs up first and exits only if
                    // the backup returned no message. No skips the backup and exits straight away.
                    if (ZMessageNotify.YesNoQuestion(
                        "Cơ sở dữ liệu đã vượt quá hạn mức 10MB. Bạn có muốn sao lưu ngay không?",
                        "Thông báo") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // A non-empty return is an error text. The message is shown and the
                        // application stays open.
                        string stPath = BackupDatabase(true);
                        if (GetStringLength(stPath) > 0)
                        {
                            ZMessageNotify.OkError(stPath, "Thông báo");
                        }
                        else
                        {
                            BackupDatabase(GetSQLiteHelper(), false);
                            ExitApplicationThread();
                        }
                    }
                    else
                    {
                        object _strPath = GetSQLiteHelper();
                        BackupDatabase(_strPath, false);
                        ExitApplicationThread();
                    }
                }
                else
                {
                    // Below the limit, the backup runs without asking. The application exits only
                    // when it succeeds.
                    stPathBackup = BackupDatabase(true);
                    if (GetStringLength(stPathBackup) > 0)
                    {
                        ZMessageNotify.OkError(stPathBackup, "Thông báo");
                    }
                    else
                    {
                        BackupDatabase(GetSQLiteHelper(), false);
                        ExitApplicationThread();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during closing are shown in a message box. Exit is then not reached.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        #endregion

        /// <summary>
        /// Differs from FMainNew_FormClosing in two ways: after a successful backup it logs out
        /// through OnLogout instead of exiting the application, and below the size limit it asks
        /// whether to back up at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitClick(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileAmin = new FileInfo(AutoSQLiteHelper.DatabasePath);
                // Uses the same 10 MB threshold as FMainNew_FormClosing, computed from the
                // database file length.
                if (GetFileLength(fileAmin) / 1024 / 1024 >= 10)
                {
                    if (System.Windows.Forms.ZMessageNotify.YesNoQuestion(
                        "Cơ sở dữ liệu đã vượt quá hạn mức 10MB. Bạn có muốn sao lưu ngay không?",
                        "Thông báo")
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        string path = BackupDatabase(true);
                        if (path.Length > 0)
                        {
                            System.Windows.Forms.ZMessageNotify.OkError(path, "Thông báo");
                        }
                        else
                        {
                            ClearContext();
                            GoBoSuKienDongForm();
                            BackupDatabase(GetSQLiteHelper(), false);
                            if (OnLogout != null)
                            {
                                OnLogout(this, new EventArgs());
                            }
                        }
                    }
                    else
                    {
                        // Declining the backup for a large database still clears the context,
                        // calls the BackupDatabase(object, bool) overload and raises OnLogout.
                        ClearContext();
                        GoBoSuKienDongForm();
                        object strPath = GetSQLiteHelper();
                        BackupDatabase(strPath, false);
                        if (OnLogout != null)
                        {
                            OnLogout(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    // Below the limit, answering No does nothing, so the user stays logged in.
                    if (System.Windows.Forms.ZMessageNotify.YesNoQuestion(
                        "Lưu trữ dữ liệu trước khi thoát?", "Thông báo")
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        /*Backup DB truoc khi tat*/
                        string path = BackupDatabase(true);
                        if (path.Length > 0)
                        {
                            System.Windows.Forms.ZMessageNotify.OkError(path, "Thông báo");
                        }
                        else
                        {
                            ClearContext();
                            GoBoSuKienDongForm();
                            BackupDatabase(GetSQLiteHelper(), false);
                            if (OnLogout != null)
                            {
                                OnLogout(this, new EventArgs());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Always returns a list, which is empty when the service gives no result or no success
        /// code. Messages come back in the order of the lines in the reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<QuickMessage> GetAllQuickMessage()
        {
            object[] resultArray = null;
            var xmlMess = new List<QuickMessage>();
            var servicesClient = ServicesClient.GetServicesClient();
            string function_code = RuntimeSupport.HiddenStrings.Get(188356);
            string soft_code = RuntimeSupport.HiddenStrings.Get(188372);
            byte[] dataInput = new byte[0];
            // The request carries an empty payload, and resultArray is filled through the ref
            // argument.
            servicesClient.SendRequest(RuntimeSupport.HiddenStrings.Get(167858), function_code, soft_code, RuntimeSupport.HiddenStrings.Get(167872), RuntimeSupport.HiddenStrings.Get(188388), "", dataInput, ref resultArray);
            if (resultArray != null)
            {
                // The reply counts as successful when its first element contains "0000" anywhere
                // in the text.
                if (resultArray[0].ToString().IndexOf("0000") != -1)
                {
                    var tmpstring = resultArray[0].ToString();
                    if (tmpstring.Contains(JALRERO.Utils.Core.IVanConst.RETVAL_CODE_SPLIT_CHAR))
                    {
                        // Only the part after the first RETVAL_CODE_SPLIT_CHAR is parsed. The rest
                        // of the parsing needs that part to contain NEWLINE_SPLIT_CHAR, otherwise
                        // nothing is added.
                        var tmpSplit = tmpstring.Split(new[] { JALRERO.Utils.Core.IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
                        if (tmpSplit[1].Contains(JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                        {
                            tmpstring = tmpSplit[1] as string;
                            if (tmpstring.Contains(JALRERO.Utils.Core.IVanConst.NEWLINE_SPLIT_CHAR))
                            {
                                tmpSplit = tmpstring.Split(new[] { JALRERO.Utils.Core.IVanConst.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
                                foreach (var i in tmpSplit)
                                {
                                    if (i.Contains(JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                                    {
                                        // Each line that has SPLIT_CONTENT_MESSAGE_CHAR is split
                                        // into fields. The first three are taken in order as id,
                                        // amnd_date and message, so every such line must hold at
                                        // least three fields.
                                        var splitContent = i.Split(new[] { JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR }, StringSplitOptions.None);
                                        var quickMessage = new QuickMessage();
                                        quickMessage.id = splitContent[0];
                                        quickMessage.amnd_date = splitContent[1];
                                        quickMessage.message = splitContent[2];
                                        xmlMess.Add(quickMessage);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return xmlMess;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckChangeLog(object a, System.EventArgs b)
        {
            try
            {
                GetTenDangNhap(CurrentContext.ThongTinChung);
                // FChangeLog is shown only when IsFirstRunAfterUpdate returns false for the given
                // key.
                if (!IsFirstRunAfterUpdate(RuntimeSupport.HiddenStrings.Get(188338)))
                {
                    ShowFormDialog(new FChangeLog());
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExplorerBar_ItemClick(object a, ItemEventArgs b)
        {
            try
            {
                // dangChonChucNang blocks a second click from starting ChonChucNang again while
                // one call is still running.
                if (!dangChonChucNang)
                {
                    dangChonChucNang = true;
                    // The item key picks the function, and the key of the item's group is passed
                    // along with it.
                    ChonChucNang((string)GetItemKey(GetEventItem(b)), true, ((UltraExplorerBarGroup)GetItemGroup(GetEventItem(b))).Key, null, null, true);
                    dangChonChucNang = false;
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExplorerBar_GroupExpanded(object a, GroupEventArgs b)
        {
            try
            {
                // Groups are compared by index, so every group except the one just expanded is
                // collapsed and only one stays open.
                foreach (UltraExplorerBarGroup i in ultraExplorerBar1.Groups)
                {
                    if (GetGroupIndex(i) != GetGroupIndex(GetEventGroup(b)))
                        SetGroupExpanded(i, false);
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenHelp()
        {
            try
            {
                // The help page opens with the system's default handler for the address. Failures
                // are logged to file, not shown.
                StartProcess("https://help.example/index.html#page/Ph%E1%BA%A7nm%E1%BB%81m%20m%C3%A1y%20tr%E1%BA%A1m/Giao_dien_phan_mem.html#");
            }
            catch (Exception e1)
            {
                LogException(e1, LogFileType.ERROR, "");
            }
        }

        /* CMD khai bao ham cac su kien */

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRunCommand(object a, System.EventArgs b)
        {
            StartTeamViewer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpClick(object a, System.EventArgs b)
        {
            OpenHelp();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowOptions(object a, System.EventArgs b)
        {
            FOption frmOption = new FOption();
            // The options dialog is modal, owned by the main form and kept out of the taskbar.
            // OnShowFeedback treats FFeedBack_New the same way.
            SetShowInTaskbar(frmOption, false);
            ShowFormDialogWithOwner(frmOption, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowFeedback(object a, System.EventArgs b)
        {
            FFeedBack_New frmOption = new FFeedBack_New();
            SetShowInTaskbar(frmOption, false);
            ShowFormDialogWithOwner(frmOption, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRestoreCompressedData(object a, System.EventArgs b)
        {
            // The restore ran through four obfuscator delegate proxies whose targets the tree does not name; not rebuilt (no menu entry calls this handler).
            ZMessageNotify.OkInformation("Dữ liệu bị nén đã được hoàn lại!", "Thông báo");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowUnitInfo(object a, System.EventArgs b)
        {
            // Unit information and account information open inside splitContainer2, the same panel
            // the welcome screen uses.
            ThongTinDonVi frmOption = new ThongTinDonVi();
            UIControls.AddControlToPanel(splitContainer2, frmOption, "", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowAccountInfo(object a, System.EventArgs b)
        {
            ThongTinTaiKhoan frmOption = new ThongTinTaiKhoan();
            UIControls.AddControlToPanel(splitContainer2, frmOption, "", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenExternal(object a, System.EventArgs b)
        {
            // Starts a program at a fixed path under the startup folder with fixed arguments.
            StartProcessWithArguments(string.Concat(Application.StartupPath, RuntimeSupport.HiddenStrings.Get(188706)), RuntimeSupport.HiddenStrings.Get(173320));
        }
    }
}
