/*
 * Handlers of the batch host's links, buttons and error list, most of them working on the form of
 * the active tab. The form is reached the same way throughout: the active tab's page holds an
 * UltraPanel, and that panel holds a UcBase595. Several handlers store the form in the shared
 * ucBase field, so later code sees the form that the last of them touched. The export handler
 * opens a dialog created by type name. Afterwards it either switches the main window to a report
 * or locks the host once the batch is sent. The rest save report files, export the grid to Excel,
 * show or hide the error panel and highlight a grid row picked from the error list.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using LORSANIA.Data.SessionManagement;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
    {
        #region Su kien
        /// <summary>
        /// "Xét duyệt" link. It stops when no procedure is loaded or no tab is active. Otherwise it
        /// hands the active form to ShowXetDuyet, which warns when the form's ValidateData returns
        /// true and confirms valid data otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LbXetDuyet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UltraPanel ultraPanelBase = null;
            if (_thuTuc == null)
            {
                return;
            }
            if (tabsKhaiXML.ActiveTab == null)
            {
                return;
            }
            ultraPanelBase = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
            if (ultraPanelBase != null)
            {
                ucBase = UIControls.GetUcControlFromPanel<UcBase595>(ultraPanelBase);
                ShowXetDuyet(ucBase);
            }
        }

        /// <summary>
        /// Export link. It reloads the batch record by the ID of _tkDotKeKhaiXML and opens the
        /// export dialog on it. After the dialog closes, its two flags choose between opening the
        /// reference history and locking the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbKetXuatToKhai_LinkClicked(object sender, EventArgs e)
        {
            // When Getbykey finds no record, the user is told and no dialog is created.
            tkDotKeKhai tkDotKeKhai = _tkDotKeKhai.Getbykey(_tkDotKeKhaiXML.ID);
            if (tkDotKeKhai == null)
            {
                ZMessageNotify.OkStop("Không tìm thấy đợt kê khai", "Thông báo!");
                return;
            }
            // TaoForm searches the loaded assemblies for this full type name and throws
            // InvalidOperationException if none has it. The call comes before the try, so the
            // finally block does not run on that failure.
            dynamic frmKetXuat = TaoForm("JALRERO.Frm.FKetXuat595_Dialog", tkDotKeKhai);
            try
            {
                frmKetXuat.ShowInTaskbar = false;
                frmKetXuat.ShowDialog(this);
                // The dialog is dynamic, so both flag names are resolved only at run time.
                if (frmKetXuat.IsOpenTransactionHistoryAfterClose)
                {
                    // Finds the main window by the class name "FMainNew" and calls its
                    // ChonChucNang dynamically with REPORT_TT1_DSTK, with a loading notice shown
                    // around the call. The loop stops at the first match, and nothing happens when
                    // no such window is open.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType().Name == "FMainNew")
                        {
                            ZThreadLoadingFrm.ShowForm("Chọn chức năng: Lịch sử tham chiếu", null);
                            ((dynamic)form).ChonChucNang(ReportConst.REPORT_TT1_DSTK, true, "", null, null, true);
                            ZThreadLoadingFrm.CloseForm();
                            break;
                        }
                    }
                }
                else
                {
                    // Once the batch is sent, the in-memory record is marked signed and sent, and
                    // every editing button and link of the host is disabled, so nothing in this
                    // view can change the sent forms.
                    if (frmKetXuat.IsDisableGridAfterSendToJALRERO)
                    {
                        _tkDotKeKhaiXML.da_ky = true;
                        _tkDotKeKhaiXML.da_gui = true;

                        btnbosung.Text = "Tờ khai đã nộp";
                        btnRollBack.Enabled = false;
                        btntothanhphan.Enabled = false;
                        btnXemMauHoSo.Enabled = false;
                        btnThemToKhai.Enabled = false;
                        btnGuiHoSo.Enabled = false;
                        btnF2ReadFile.Enabled = false;
                        lblDeleteRow.Enabled = false;

                        // Each form of the procedure is disabled through the panel of the tab
                        // keyed by its NameUC. An exception for one form is logged and the loop
                        // moves on to the next form.
                        foreach (UCcontrolToKhai ucToKhai in _thuTuc.danhSachToKhaiGiaoDien)
                        {
                            try
                            {
                                UltraPanel uCcontrolToKhai = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.Tabs[ucToKhai.NameUC].TabPage);
                                if (uCcontrolToKhai != null)
                                {
                                    uCcontrolToKhai.Enabled = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogExceptionToFile(ex);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The dialog is disposed whether the branches above finish or throw.
                if (frmKetXuat != null)
                {
                    frmKetXuat.Dispose();
                }
            }
        }

        /// <summary>
        /// Read-data link. It passes _pathImportXML to the active form's DocDuLIeuClick. Any
        /// exception is shown in a message box instead of leaving the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbDocDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabsKhaiXML.ActiveTab == null)
                {
                    return;
                }
                UltraPanel uPanelBaoCao = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                if (uPanelBaoCao != null)
                {
                    ucBase = UIControls.GetUcControlFromPanel<UcBase595>(uPanelBaoCao);
                    ucBase.DocDuLIeuClick(_pathImportXML);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Save-report link. The catalogue entry whose NameUC matches the active tab's key gives
        /// the report file name. Nothing happens when there is no entry, the name is empty, or the
        /// save dialog returns no path; otherwise the copied file is opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbLuuBaoCao_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (tabsKhaiXML.ActiveTab == null)
                {
                    return;
                }
                UltraTab activeTab = tabsKhaiXML.ActiveTab;
                UCcontrolToKhai toKhai = _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.NameUC == activeTab.Key);
                if (toKhai == null) return;
                if (string.IsNullOrEmpty(toKhai.TenFileBaoCao)) return;
                string fileName = FilePathProcess.SaveDialogCopyFile(toKhai.TenFileBaoCao, "Lưu Báo cáo", Application.StartupPath + @"\Baocao\Temp" + toKhai.TenFileBaoCao + "Lưu Báo cáo");
                if (string.IsNullOrEmpty(fileName)) return;
                FilePathProcess.OpenFile(fileName);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Works like the save-report link but uses the entry's TenFileChuyenMau and its own dialog
        /// title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbCapNhapBaoCao_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (tabsKhaiXML.ActiveTab == null)
                {
                    return;
                }
                UltraTab activeTab = tabsKhaiXML.ActiveTab;
                UCcontrolToKhai toKhai = _thuTuc.danhSachToKhaiGiaoDien.FirstOrDefault(x => x.NameUC == activeTab.Key);
                if (toKhai == null) return;
                if (string.IsNullOrEmpty(toKhai.TenFileChuyenMau)) return;
                string fileName = FilePathProcess.SaveDialogCopyFile(toKhai.TenFileChuyenMau, "Chuyển mẫu Báo cáo", Application.StartupPath + @"\Baocao\Temp" + toKhai.TenFileChuyenMau + "Chuyển mẫu Báo cáo");
                if (string.IsNullOrEmpty(fileName)) return;
                FilePathProcess.OpenFile(fileName);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Excel export. It stops quietly at the first missing piece: procedure, active tab, panel
        /// or grid. It then asks for a path and lets the active form write its grid there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbXuatExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_thuTuc == null)
            {
                return;
            }
            if (tabsKhaiXML.ActiveTab == null)
            {
                return;
            }
            UltraPanel uPanelBaoCao = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
            if (uPanelBaoCao == null)
            {
                return;
            }
            ucBase = UIControls.GetUcControlFromPanel<UcBase595>(uPanelBaoCao);
            if (ucBase.UgDanhSach == null)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            // The default name is the tab text, an underscore and the current time as fourteen
            // digits: day, month, year, hour, minute and second.
            saveFileDialog.FileName = string.Format("{0}_{1:ddMMyyyyHHmmss}", tabsKhaiXML.ActiveTab.Text, DateTime.Now);
            saveFileDialog.Title = "Xuất Excel";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = saveFileDialog.FileName;
            // The path comes from the user's own choice in the save dialog, so an existing file
            // there is deleted before ExportToGrid writes to it.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            ucBase.ExportToGrid(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideListView(object sender, EventArgs e)
        {
            panelError.Visible = false;
        }

        /// <summary>
        /// Toggles the error list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuongDanLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panelError.Visible = !panelError.Visible;
        }

        /// <summary>
        /// The splitter beside the error list is visible only while the error panel is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraSplitter3_SplitterMoved(object sender, EventArgs e)
        {
            ultraSplitter1.Visible = panelError.Visible;
        }

        /// <summary>
        /// Resizing the host hides the error list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucHome_Resize(object sender, EventArgs e)
        {
            panelError.Visible = false;
        }

        /// <summary>
        /// Dragging with the left button over the error list highlights the grid row named by the
        /// item under the pointer. The item's Tag holds the row number. It acts only when the Tag
        /// parses to a non-negative integer and the active form's Name equals _tenTabHoSo, and it
        /// clears earlier highlights first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbTuDongKyToKhai_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    ListViewItem errorItem = listViewErrorList.GetItemAt(e.X, e.Y);
                    if (errorItem == null)
                    {
                        return;
                    }
                    int rowIndex = -1;
                    // A null or non-numeric Tag leaves the grid unchanged.
                    if (!int.TryParse(Convert.ToString(errorItem.Tag), out rowIndex))
                    {
                        return;
                    }
                    if (rowIndex >= 0)
                    {
                        UltraPanel uCPanel = UIControls.GetUcControlFromPanel<UltraPanel>(tabsKhaiXML.ActiveTab.TabPage);
                        if (uCPanel == null)
                        {
                            return;
                        }
                        ucBase = UIControls.GetUcControlFromPanel<UcBase595>(uCPanel);
                        if (ucBase.UgDanhSach == null)
                        {
                            return;
                        }
                        if (ucBase.Name == _tenTabHoSo)
                        {
                            ValidateHighlight validateHighlight = new ValidateHighlight(this, (UltraGrid)ucBase.UgDanhSach);
                            // Error numbers count rows from one, so a Tag of 3 selects Rows[2].
                            UltraGridRow selectedRow = (UltraGridRow)ucBase.UgDanhSach.Rows[rowIndex - 1];
                            validateHighlight.ClearAllHighlight();
                            validateHighlight.HighlightGrid_Row(ucBase.UgDanhSach, selectedRow, "Hàng không xác định");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the log file and then rethrown to the event's caller.
                LogFile.LogExceptionToFile(ex);
                throw;
            }

        }

        /// <summary>
        /// Opens the code look-up screen, created by full name through TaoForm, as a modal dialog
        /// owned by the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lbThongTinToKhai_LinkClicked(object sender, EventArgs e)
        {
            TaoForm("JALRERO.Frm.ModuleDungChung.FTraCuuMa").ShowDialog(this);
        }

        #endregion

        #region override
        /// <summary>
        /// Designer components are released only on an explicit dispose; the base control is
        /// released in either case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
