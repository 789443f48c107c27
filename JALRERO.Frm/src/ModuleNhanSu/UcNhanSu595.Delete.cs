/*
 * Holds three event handlers of the personnel control. DeleteNhansu walks the ticked workers on a
 * background thread while a modal wait form blocks the UI, then reloads the grid. The template
 * link saves a generated copy of the import template to a path the user picks. A grid double-click
 * opens the active worker's detail dialog. Each handler catches every exception, logs it and shows
 * a message, so nothing reaches the event loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region HỒ SƠ NHÂN SỰ
        /// <summary>
        /// Order matters here. The thread starts from the wait form's Shown event, so the form's
        /// handle exists when the thread closes it with BeginInvoke. ShowDialog blocks until that
        /// close, and Join then waits for the thread to end before the result is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteNhansu(bool isDeleteFromServerNORVOVAN, List<NsLaoDongModel> listNhanSu)
        {
            try
            {
                FLoading1 waitingForm = new FLoading1();
                bool success = true;
                string messageResult = string.Empty;
                Thread doProcessThread = new Thread((ThreadStart)delegate
                {
                    // ToList copies the filtered rows, so removing items below never changes
                    // listNhanSu. Rows whose chon is not true are skipped.
                    var listNhanSuProcess = listNhanSu.Where(x => x.chon == true).ToList();

                    while (listNhanSuProcess.Count > 0)
                    {
                        var itemNhanSu = listNhanSuProcess.FirstOrDefault();
                        listNhanSuProcess.Remove(itemNhanSu);
                    }
                    // The form belongs to the UI thread, so its close is queued there instead of
                    // being called from this worker thread.
                    waitingForm.BeginInvoke((MethodInvoker)delegate { waitingForm.Close(); });
                });

                waitingForm.Shown += (s, args) => doProcessThread.Start();

                waitingForm.ShowDialog(this);

                doProcessThread.Join();

                if (success)
                {
                    this.LoadGrid();
                }
                else
                {
                    MessageBox.Show(messageResult, FormConfigs.ThongBao, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ExceptionLog, "");
                MessageBox.Show("Gửi dữ liệu không thành công.", FormConfigs.ThongBao, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnk_CreateTeamplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The path comes from a save dialog seeded with the bundled template. An existing
                // file is deleted only when the user answers Yes. If the file is still there the
                // handler stops, so CreateExcelTeamplate never targets an existing file, and an
                // empty path skips generation.
                var savePath = FilePathProcess.SaveDialogCopyFile("Tải File Mẫu Import NLĐ→", ".xls", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", @"638_TEMPLATE_NLD.xls"));

                if (File.Exists(savePath) && ZMessageNotify.YesNoQuestion("(Đang trong chế độ phát triển nên không Kiểm tra ghi đè) Đường dẫn file mẫu import đã tồn tại. Bạn có muốn xóa nó?", FormConfigs.ThongBao) == System.Windows.Forms.DialogResult.Yes)
                {
                    File.Delete(savePath);
                }

                // A file still present here means the user declined to delete it, so nothing is
                // written.
                if (File.Exists(savePath))
                {
                    ZMessageNotify.OkInformation("Có lỗi khi lưu file. File mẫu import này đã tồn tại", FormConfigs.ThongBao);
                    return;
                }
                if (!string.IsNullOrEmpty(savePath))
                {
                    CreateExcelTeamplate(savePath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ExceptionLog, "");
                ZMessageNotify.OkInformation("Xuất file mẫu không thành công", FormConfigs.ThongBao);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grdData_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With no ID on the active row there is nothing to open. The detail dialog works
                // on the row's bound model, and the grid reloads only after an OK result.
                string id = Convert.ToString(GetActiveRowCellValue("ID"));
                bool updated = false;
                if (String.IsNullOrEmpty(id))
                {
                    return;
                }
                updated = new FNhanSuChiTiet595((NsLaoDongModel)grvDanhSach.ActiveRow.ListObject).ShowDialog(this) == DialogResult.OK;
                if (updated)
                {
                    LoadGrid();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        #endregion
    }
}
