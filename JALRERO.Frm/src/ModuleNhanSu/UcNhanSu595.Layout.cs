/*
 * Builds the employee list in code, wires its events and holds the helpers its other parts call.
 * InitializeComponent creates the controls and docks them: a toolbar and a paging strip at the
 * top, the grid filling the middle and a paging bar at the bottom. InitControls attaches the
 * handlers. Search, Enter and a department change start again at page 1, both sets of paging
 * buttons go through GoToPage, and Load makes the first LoadGrid call. Deleting, syncing,
 * downloading and filling hospitals run through FLoading1.ShowOnTop, and their grid and form work
 * is sent to the control's thread with ThreadProcess.MyInvoke. Small nested static classes wrap
 * app settings, logging and message boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    // The parts of the employee list that its pieces call and none holds: the layout, the page loader state
    // and the wiring of the search and paging buttons.
    public partial class UcNhanSu595
    {
        /// <summary>Loads one page of employees on a worker thread while the waiting form is shown.</summary>
        private class LoadGridState
        {
            public UcNhanSu595 Owner;
            /// <summary>
            /// TimKiemNhanSu writes the result back into this field through ref, so the caller
            /// reads it after Run finishes.
            /// </summary>
            public List<NsLaoDongModel> lstNhanSu;
            public FLoading1 waitingForm;

            public void Run()
            {
                Owner.TimKiemNhanSu(waitingForm, ref lstNhanSu);
            }
        }

        /// <summary>
        /// WinForms docks controls in reverse order of addition, so the last one added is laid out
        /// first. The toolbar takes the top edge, the top paging strip sits below it, the bottom
        /// bar takes the bottom edge, and the grid panel, added first, fills the space left.
        /// Changing the order of the Controls.Add calls changes this layout.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            imageList1 = new ImageList(components);
            exceltooltip = new ToolTip(components);
            pagingPanel_Top = new UltraPanel();
            btnFirstPageTop = new UltraButton { Text = "<<" };
            btnPrevPageTop = new UltraButton { Text = "<" };
            btnNextPageTop = new UltraButton { Text = ">" };
            label6 = new Label { Text = "Phòng ban", AutoSize = true };
            cbPhongBan = new UltraComboEditor { Width = 200 };
            label3 = new Label { Text = "Từ khóa", AutoSize = true };
            txtKeyWord = new UltraTextEditor { Width = 200 };
            btnSearch = new UltraButton { Text = "Tìm kiếm" };
            btnDelete = new UltraButton { Text = "Xóa" };
            ultraButton1 = new UltraButton { Text = "Thêm mới" };
            label2 = new Label { AutoSize = true };
            linkLabel1 = new LinkLabel { Text = "Nhập từ Excel", AutoSize = true };
            linkLabel2 = new LinkLabel { Text = "Tải file mẫu", AutoSize = true };
            lnkDongBo = new LinkLabel { Text = "Đồng bộ từ máy chủ", AutoSize = true };
            lnlThuHoiChungThuSo = new LinkLabel { AutoSize = true };
            lnlThongTinPhienBanOffline = new LinkLabel { AutoSize = true };
            pictureBox1 = new PictureBox { Size = new Size(16, 16) };
            pictureBox2 = new PictureBox { Size = new Size(16, 16) };
            pbCauHinh = new PictureBox { Size = new Size(16, 16) };
            textBox1 = new TextBox { Visible = false };
            txtPesonalIdenKey = new TextBox { Visible = false };
            grvPanel = new Panel { Dock = DockStyle.Fill };
            grvDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            pagingPanel05 = new UltraPanel();
            btnFirstPage = new UltraButton { Text = "<<" };
            btnPrevPage = new UltraButton { Text = "<" };
            btnNextPage = new UltraButton { Text = ">" };
            btnLastPage = new UltraButton { Text = ">>" };
            lblPageCount = new UltraLabel();
            lbTitleCount = new UltraLabel();
            flpCountItemsPerPage = new FlowLayoutPanel { AutoSize = true };
            lbDisplay = new Label { Text = "Hiển thị", AutoSize = true };
            pbDisplay = new PictureBox { Size = new Size(16, 16) };
            label7 = new Label { Text = "dòng/trang", AutoSize = true };
            cbPageSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
            cbPageSize.Items.AddRange(new object[] { "20", "50", "100", "200", "500" });

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { label6, cbPhongBan, label3, txtKeyWord, btnSearch, ultraButton1, btnDelete,
                pictureBox1, linkLabel1, pictureBox2, linkLabel2, lnkDongBo, label2, lnlThuHoiChungThuSo, pbCauHinh, lnlThongTinPhienBanOffline,
                textBox1, txtPesonalIdenKey });
            pagingPanel_Top.Dock = DockStyle.Top;
            pagingPanel_Top.Height = 30;
            pagingPanel_Top.ClientArea.Controls.AddRange(new Control[] { btnFirstPageTop, btnPrevPageTop, btnNextPageTop });
            flpCountItemsPerPage.Controls.AddRange(new Control[] { pbDisplay, lbDisplay, cbPageSize, label7 });
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bottom.Controls.AddRange(new Control[] { lbTitleCount, btnFirstPage, btnPrevPage, lblPageCount, btnNextPage, btnLastPage, flpCountItemsPerPage });
            pagingPanel05.Dock = DockStyle.Bottom;
            pagingPanel05.Height = 34;
            pagingPanel05.ClientArea.Controls.Add(bottom);
            grvPanel.Controls.Add(grvDanhSach);
            Controls.Add(grvPanel);
            Controls.Add(pagingPanel05);
            Controls.Add(pagingPanel_Top);
            Controls.Add(top);
            Name = "UcNhanSu595";
            Size = new Size(1000, 600);
        }

        /// <summary>
        /// Each call attaches another copy of every handler, so this must run only once, after
        /// InitializeComponent.
        /// </summary>
        private void InitControls()
        {
            // The search button, the Enter key and a department change all reset to page 1,
            // because each one changes the filter.
            btnSearch.Click += (s, e) => { currentPage = 1; LoadGrid(); };
            txtKeyWord.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { currentPage = 1; LoadGrid(); } };
            cbPhongBan.ValueChanged += (s, e) => { currentPage = 1; LoadGrid(); };
            // The top and bottom paging buttons share these handlers, so they behave the same, and
            // GoToPage does the range check.
            EventHandler first = (s, e) => GoToPage(1);
            EventHandler prev = (s, e) => GoToPage(currentPage - 1);
            EventHandler next = (s, e) => GoToPage(currentPage + 1);
            btnFirstPage.Click += first;
            btnFirstPageTop.Click += first;
            btnPrevPage.Click += prev;
            btnPrevPageTop.Click += prev;
            btnNextPage.Click += next;
            btnNextPageTop.Click += next;
            btnLastPage.Click += (s, e) => GoToPage(TotalPage);
            btnDelete.Click += (s, e) => XoaNhanSuDaChon();
            ultraButton1.Click += ThemMoi_Click;
            linkLabel1.LinkClicked += NhapTuExcel_LinkClicked;
            linkLabel2.LinkClicked += lnk_CreateTeamplate_LinkClicked;
            lnkDongBo.LinkClicked += (s, e) => DongBoNhanSuTuMayChu();
            grvDanhSach.InitializeLayout += grvDanhSach_InitializeLayout;
            grvDanhSach.InitializeRow += grvDanhSach_InitializeRow;
            grvDanhSach.DoubleClickCell += grLienQuan_DoubleClickCell;
            // The first load runs on Load, once the control is about to be shown, rather than in
            // the constructor.
            Load += (s, e) => LoadGrid();
        }

        /// <summary>Deletes the ticked employees (or the selected rows), on the server too when the user asks for it.</summary>
        private void XoaNhanSuDaChon()
        {
            // The rows to delete are chosen in order: ticked "chon" rows first, then selected
            // rows, and if there are neither, the active row. Each row's ListObject is cast to
            // NsLaoDongModel.
            List<NsLaoDongModel> listNhanSu = grvDanhSach.Rows.Cast<UltraGridRow>().Select(r => (NsLaoDongModel)r.ListObject).Where(x => x.chon).ToList();
            if (listNhanSu.Count == 0)
                listNhanSu = grvDanhSach.Selected.Rows.Cast<UltraGridRow>().Select(r => (NsLaoDongModel)r.ListObject).ToList();
            if (listNhanSu.Count == 0 && grvDanhSach.ActiveRow != null)
                listNhanSu.Add((NsLaoDongModel)grvDanhSach.ActiveRow.ListObject);
            if (listNhanSu.Count == 0)
                return;
            using (var confirm = new FMessageConfirmWithCheckBox("Bạn có chắc chắn muốn xóa " + listNhanSu.Count + " lao động đã chọn?"))
            {
                // The delete-from-server checkbox is offered only when IS_OFFLINE is false, and
                // its state is read after the user confirms.
                confirm.ShowCheckBox(!Global_595.valueAccounts.IS_OFFLINE);
                if (confirm.ShowDialog(this) != DialogResult.Yes)
                    return;
                // XoaNhanSu sets success and messageResult through ref on the worker. They are
                // checked only after ShowOnTop returns.
                bool success = true;
                string messageResult = string.Empty;
                bool isDeleteFromServer = confirm.IsChecked;
                var waitingForm = new FLoading1();
                waitingForm.ShowOnTop(() => XoaNhanSu(waitingForm, listNhanSu, isDeleteFromServer, ref success, ref messageResult), () => false);
                if (!success)
                    ZMessageNotify.OkError(messageResult);
                // The list reloads whether or not the delete succeeded.
                LoadGrid();
            }
        }

        private LinkLabel lnkDongBo;

        /// <summary>Pulls the unit's employees from the gateway (DongBoNhanSu) on a worker thread while the waiting form is shown.</summary>
        private void DongBoNhanSuTuMayChu()
        {
            var waitingForm = new FLoading1();
            // The form is stored in Frm3s before the work starts, so DongBoNhanSu can reach it
            // through GetWaiting.
            Frm3s.Waiting = waitingForm;
            // The worker action closes the waiting form itself, and the form is disposed once
            // ShowOnTop returns.
            waitingForm.ShowOnTop(() => { DongBoNhanSu(); waitingForm.Close(); }, () => false);
            waitingForm.Dispose();
        }

        /// <summary>The waiting form of the server sync, which DongBoNhanSu updates from its worker thread.</summary>
        private static class Frm3s
        {
            internal static FLoading1 Waiting;

            internal static FLoading1 GetWaiting()
            {
                return Waiting;
            }

            internal static void UpdateWaiting(FLoading1 waitingForm, string message)
            {
                waitingForm.Update(message);
            }
        }

        /// <summary>Runs an action of the sync (a message, the reload of the list) on the list's thread and waits for it.</summary>
        private void WaitingData(Action action)
        {
            Utils.ThreadProcess.MyInvoke(this, action);
        }

        private void GoToPage(int page)
        {
            // Valid pages run from 1 to Math.Max(1, TotalPage), so page 1 can still reload when
            // TotalPage is 0. For example, with TotalPage = 5 and currentPage = 5, Next asks for
            // 6, which is rejected, and no reload happens.
            if (page < 1 || page > Math.Max(1, TotalPage))
                return;
            currentPage = page;
            LoadGrid();
        }

        /// <summary>Settings of the unit signed in, read by the list.</summary>
        private static class Global_595
        {
            internal static class valueAccounts
            {
                /// <summary>
                /// Only the exact text "1" counts as offline; a missing key gives null, and Equals
                /// returns false.
                /// </summary>
                internal static bool IS_OFFLINE => "1".Equals(ConfigurationManager.AppSettings["IS_OFFLINE"]);
                /// <summary>
                /// The ?. operator makes these null when ThongTinChung is null. MA_TINH_DN and
                /// DM_MA_TINH_DN both read MaTinhThanh.
                /// </summary>
                internal static string CMS_MA_DV => CurrentContext.ThongTinChung?.IdDonVi;
                internal static string MA_TINH_DN => CurrentContext.ThongTinChung?.MaTinhThanh;
                internal static string DM_MA_TINH_DN => CurrentContext.ThongTinChung?.MaTinhThanh;
            }
        }

        /// <summary>The user's own settings of the list (page size), kept in a file beside the program's settings.</summary>
        private class UserSettings
        {
            /// <summary>
            /// One shared instance, whose file path is worked out once when it is created.
            /// </summary>
            internal static readonly UserSettings Current = new UserSettings();
            /// <summary>
            /// GetDirectoryName drops the last segment of AppSettingsDir, so the file lands in that
            /// path's parent folder, or in the folder itself when the path ends with a separator.
            /// </summary>
            private readonly string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(JALRERO.UltilsLog.AppSettingsDir), "UserSettings.txt");

            internal object GetValue(string key, object defaultValue)
            {
                // The file is read on every call and the first matching line wins. The value comes
                // back as a string whatever the default's type. For example, the line
                // "PageSize=50" gives "50", and because the match includes "=", a line
                // "PageSizeX=1" is not matched.
                if (System.IO.File.Exists(path))
                    foreach (string line in System.IO.File.ReadAllLines(path))
                        if (line.StartsWith(key + "="))
                            return line.Substring(key.Length + 1);
                return defaultValue;
            }

            internal void SetValue(string key, string value, object unused)
            {
                var lines = new List<string>();
                if (System.IO.File.Exists(path))
                    lines.AddRange(System.IO.File.ReadAllLines(path));
                // Old lines for the key are removed, so each key appears once. The whole file is
                // then rewritten, after its folder has been created.
                lines.RemoveAll(l => l.StartsWith(key + "="));
                lines.Add(key + "=" + value);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                System.IO.File.WriteAllLines(path, lines);
            }
        }

        private static class UiHelper
        {
            internal static void ApplyTheme(Control control)
            {
                control.BackColor = Color.White;
            }
        }

        /// <summary>Sends the chosen employees, with their appendix, to the gateway (bCapNhatDanhSach, bNhapDanhSachDaLuu).</summary>
        private void NhanSuChonCapNhatList(bool isChecked, List<NsLaoDongModel> items)
        {
            ThongTin thongTin = CurrentContext.ThongTinChung;
            // The items go out as JSON wrapped in Base64, together with the user's name and
            // encrypted password.
            string content = StringUtil.Base64Encode(JsonUtils.Serialize(items));
            // Only an OutEnum of Success counts as success; the success message then shows how
            // many items were sent.
            if (ConnectGateway.PushLaoDongToServer(thongTin.TenDangNhap, thongTin.MatKhauMaHoa, content).OutEnum == EnumMessageReturn.Success)
                ZMessageNotify.OkInformation("Cập nhật " + items.Count + " lao động lên hệ thống thành công", "Thông báo");
            else
                ZMessageNotify.OkError("Cập nhật danh sách lao động lên hệ thống không thành công", "Thông báo");
        }

        /// <summary>Fills the hospital lists of every row (LoadFormChonBenhVien) while the waiting form is shown.</summary>
        private class ChonBenhVienWorker
        {
            public UcNhanSu595 Owner;
            public FLoading1 frmWaiting;

            public void Run()
            {
                // The whole loop runs on the control's thread through MyInvoke because it touches
                // grid rows, and the waiting form is closed inside that same call.
                Utils.ThreadProcess.MyInvoke(Owner, () =>
                {
                    foreach (UltraGridRow row in Owner.grvDanhSach.Rows)
                        Owner.LoadValueKCB(row);
                    frmWaiting.Close();
                });
            }
        }

        /// <summary>Downloads the Hà Nội student list of the unit's district page by page and writes it to the chosen file (TaiDanhSachHocSinhSinhVien).</summary>
        private class TaiDanhSachWorker
        {
            public UcNhanSu595 Owner;
            public string pathOfDownloadFile;
            public List<DataObject.HocSinh_SinhVien_HN_2018> listDownloaded;
            public JALRERO.Core595.DanhMuc.dmCQBHXH cqbhxh;
            public FLoading1 frmWaiting;

            public void Run()
            {
                try
                {
                    var service = new JALRERO.Service595.Model.NsLaoDongModel_Service();
                    // Pages start at index 0 with 50 records each, and the loop stops at the first
                    // null or empty page. For example, pages of 50, 50 and 12 followed by an empty
                    // page take 4 requests and give at most 112 records.
                    for (int pageIndex = 0; ; pageIndex++)
                    {
                        // The message is refreshed before each request and shows how many records
                        // have been kept so far.
                        frmWaiting.Update("Lấy dữ liệu. Đã tải về " + listDownloaded.Count + " bản ghi");
                        List<DataObject.HocSinh_SinhVien_HN_2018> page = service.GetListHSSV_HN_2018(CurrentContext.ThongTinChung.MaDonVi, cqbhxh.ma_huyen, pageIndex, 50);
                        if (page == null || page.Count == 0)
                            break;
                        foreach (var item in page)
                            if (listDownloaded.All(t => t.so_jalrero != item.so_jalrero))
                                listDownloaded.Add(item);
                    }
                    // The file is written only after all pages are in. Any exception is logged to
                    // the error log and not shown to the user.
                    Owner.XuatDanhSachHocSinhSinhVien(listDownloaded, pathOfDownloadFile);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                }
                finally
                {
                    // The waiting form is closed on the control's thread whether the download
                    // succeeds or fails.
                    Utils.ThreadProcess.MyInvoke(Owner, () => frmWaiting.Close());
                }
            }
        }

        /// <summary>Value of a cell of the list's active row, null when no row is active.</summary>
        private object GetActiveRowCellValue(string key)
        {
            // The key must be a column key of the grid's band.
            return grvDanhSach.ActiveRow == null ? null : grvDanhSach.ActiveRow.Cells[key].Value;
        }

        private static class FormConfigs
        {
            internal const string ThongBao = "Thông báo";
        }

        private static class MetroLogService
        {
            internal static void WriteLogError(Exception ex)
            {
                // Always logs with the ExceptionLog type, while LogHelper takes the type from its
                // caller.
                LogFile.LogExceptionToFile(ex, LogFileType.ExceptionLog, "");
            }
        }

        private static class HumanError
        {
            internal static string GetErrorMessage(Exception ex)
            {
                // Returns only the message, without the exception's type or stack.
                return ex.Message;
            }
        }

        private static class ZMessageBox
        {
            internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
        }

        /// <summary>Log of the list: written to the program's error log.</summary>
        private static class LogHelper
        {
            internal static void WriteLog(Exception ex, LogFileType type, string message)
            {
                LogFile.LogExceptionToFile(ex, type, message);
            }
        }
    }
}
