/*
 * Handles the toolbar, paging and import actions of the personnel grid. Paging buttons change
 * _thePage and call RefreshGrid. Import and column-edit actions refresh the grid and rebuild the
 * MaPhongBan value list from the department service. Save and delete-all run their work on a
 * thread while FLoading1 is shown modally, and the worker's StopRunning ends the wait before Join.
 * Deletes record the bound objects in per-band lists before removing the rows, and these lists are
 * kept until SaveDataBeforeClose clears them.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// Any focus on the grid marks the data as changed, so SaveDataBeforeClose saves even when
        /// no cell was edited.
        /// </summary>
        private void uGridDanhSachNhanVien_GotFocus(object sender, EventArgs e)
        {
            isDataChanged = true;
        }

        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sets _thePage to 1 before refreshing, while the editor button refreshes
            // without changing _thePage.
            if (e.KeyCode == Keys.Return)
            {
                _thePage = 1;
                RefreshGrid();
            }
        }

        private void txtPageIndex_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            RefreshGrid();
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            _thePage = 1;
            RefreshGrid();
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            _thePage--;
            RefreshGrid();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            _thePage++;
            RefreshGrid();
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            _thePage = TotalPage;
            RefreshGrid();
        }

        /// <summary>
        /// Two dialogs run in sequence: first choose the file, then run FImportExcel595. Cancelling
        /// either one leaves the grid untouched. After a completed import the grid returns to page
        /// 1, and the MaPhongBan column gets a fresh ID/ten value list for the current unit.
        /// </summary>
        private void InsToolImportEx_Click(object sender, EventArgs e)
        {
            FChonFileImportNhanSu frm = new FChonFileImportNhanSu();

            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            if (new FImportExcel595(
                frm.FilePathImport,
                frm.ChuyenMaNhomThanhMaTimKiemJALRERO
            ).ShowDialog() != DialogResult.OK)
            {
                return;
            }

            _thePage = 1;
            RefreshGrid();

            Utils.UIGridColumn.CheckColumn_And_SetData(
                ultraGrid1,
                Property.NameProperty(lp => lp.MaPhongBan),
                Utils.UIValueList.CreateValueList(
                    FX.Core.IoC.Resolve<InsPhongBan595Service>()
                    .LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi), "ID", "ten", false),
                0
            );
        }

        private void linkLabel_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The template is copied to a user-chosen path named from the unit code plus the
                // configured extension. It is opened only if the user answers Yes and the file
                // exists at that path.
                string saveFilePath = FilePathProcess.SaveDialogCopyFile(Properties.Resources.TAI_FILE_MAU_MESSAGE, "_BIEU_MAU2",
                    CurrentContext.ThongTinChung.MaDonVi + Properties.Resources.FILE_MAU_EXTENSIONS);
                if (ZMessageNotify.YesNoQuestion(Properties.Resources.HOI_HIEN_FILE_MAU_MESSAGE, "Thông báo") ==
                    DialogResult.Yes)
                {
                    if (System.IO.File.Exists(saveFilePath))
                    {
                        Process.Start(saveFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown as a fixed message, and nothing is rethrown.
                LogFile.LogExceptionToFile(ex);
                ZMessageNotify.OkInformation("Có lỗi trong quá trình tải file mẫu import", "Thông báo");
            }
        }

        private void InsToolGhi_Click(object sender, EventArgs e)
        {
            var waitingForm = new FLoading1();
            var success = false;
            // ProcessData runs off the UI thread, and StopRunning ends the modal wait so that
            // ShowDialog returns. Join then makes sure the worker's write to success is seen
            // before it is read.
            var thread9999 = new Thread(() =>
            {
                success = ProcessData();
                waitingForm.StopRunning();
            });
            thread9999.Start();

            waitingForm.ShowDialog(this);
            thread9999.Join();
            if (success)
            {
                new frmShowQuickMessage(Properties.Resources.CHO_XU_LY).ShowDialog();
                return;
            }

            // A false result from ProcessData shows a fixed error box. On success, a quick message
            // shows the CHO_XU_LY resource instead.
            MessageBox.Show("DỮ LIỆU ĐÃ BỊ LỖI KHI GHI", "Thông báo",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void InsToolXoa_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter cancels. Only a Yes answer continues.
            if (MessageBox.Show("Bạn có chắc chắn muốn xóa dữ liệu đã chọn?", "Thông báo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.No)
            {
                return;
            }

            // With rows selected, each one is recorded by band: band 0 as NsLaoDongModel, band 1
            // as TK1TS_PhuLuc_595_Model, band 2 as TK1TS_ThanhVien_595_Model. A row whose
            // ListObject has another type is still deleted but not recorded.
            if (ultraGrid1.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in ultraGrid1.Selected.Rows)
                {
                    int bandIndex = row.Band.Index;
                    if (bandIndex == 0)
                    {
                        var nhanVien = row.ListObject as NsLaoDongModel;
                        if (nhanVien != null)
                        {
                            lstNsLaoDongXoa.Add(nhanVien);
                        }
                    }
                    else if (bandIndex == 1)
                    {
                        var phuLuc = row.ListObject as TK1TS_PhuLuc_595_Model;
                        if (phuLuc != null)
                        {
                            lstNsPhuLucXoa.Add(phuLuc);
                        }
                    }
                    else if (bandIndex == 2)
                    {
                        var thanhVien = row.ListObject as TK1TS_ThanhVien_595_Model;
                        if (thanhVien != null)
                        {
                            lstNsThanhVienXoa.Add(thanhVien);
                        }
                    }
                }

                // The false argument stops the grid from showing its own delete prompt, since the
                // confirmation was already asked above.
                ultraGrid1.DeleteSelectedRows(false);
                return;
            }

            if (ultraGrid1.ActiveCell == null)
            {
                return;
            }

            // With no selection, the active cell's row is recorded the same way. It is then
            // selected and activated, so DeleteSelectedRows removes only that row.
            UltraGridRow activeRow = ultraGrid1.ActiveCell.Row;
            int activeBandIndex = ultraGrid1.ActiveCell.Band.Index;
            if (activeBandIndex == 0)
            {
                var nhanVien = activeRow.ListObject as NsLaoDongModel;
                if (nhanVien != null)
                {
                    lstNsLaoDongXoa.Add(nhanVien);
                }
            }
            else if (activeBandIndex == 1)
            {
                var phuLuc = activeRow.ListObject as TK1TS_PhuLuc_595_Model;
                if (phuLuc != null)
                {
                    lstNsPhuLucXoa.Add(phuLuc);
                }
            }
            else if (activeBandIndex == 2)
            {
                var thanhVien = activeRow.ListObject as TK1TS_ThanhVien_595_Model;
                if (thanhVien != null)
                {
                    lstNsThanhVienXoa.Add(thanhVien);
                }
            }

            activeRow.Selected = true;
            activeRow.Activated = true;
            ultraGrid1.DeleteSelectedRows(false);
        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// After FPhongBan595 closes, the grid is refreshed and the MaPhongBan value list is
        /// rebuilt, so department changes show in that column. Errors are logged and shown together
        /// with their message.
        /// </summary>
        private void button_SuaCot_Click(object sender, EventArgs e)
        {
            try
            {
                new FPhongBan595().ShowDialog(this);
                RefreshGrid();

                UltraGrid ultraGrid = ultraGrid1;
                PropertyDefault<NsLaoDongModel> lambdaProperty = Property;

                Utils.UIGridColumn.CheckColumn_And_SetData(ultraGrid, lambdaProperty.NameProperty(lp => lp.MaPhongBan),
                    Utils.UIValueList.CreateValueList(
                        FX.Core.IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi),
                        "ID",
                        "ten", false),
                    0);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                ZMessageNotify.OkError("Có lỗi trong quá trình lưu lại dữ liệu: " + ex.Message,
                    "Thông báo");
            }
        }

        private void linkLabel_HuongDan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page with the system's default handler for the address.
            Process.Start("https://huongdan.example/nhan-su");
        }

        private void InsToolXoaTatCa_Click(object sender, EventArgs e)
        {
            var frmConfirm = new FMessageConfirmWithCheckBox("Bạn có chắc chắn muốn xóa toàn bộ danh sách nhân sự?");
            frmConfirm.ShowInTaskbar = false;

            // Only a No result stops here; any other dialog result goes on to the delete.
            if (frmConfirm.ShowDialog(this) == DialogResult.No)
            {
                return;
            }

            try
            {
                var waitingForm = new FLoading1();
                var success = true;
                var messageResult = string.Empty;
                var isDeleteFromServerNORVOVAN = frmConfirm.IsChecked;

                // DeleteAll for the current IdDonVi runs on the worker, and StopRunning then ends
                // the modal wait. The grid is refreshed only when DeleteAll returns true.
                var thread = new Thread(() =>
                {
                    success = new JALRERO.Service595.Model.NsLaoDongModel_Service().DeleteAll(CurrentContext.ThongTinChung.IdDonVi);
                    waitingForm.StopRunning();
                });
                thread.Start();

                waitingForm.ShowDialog(this);
                thread.Join();

                if (success)
                {
                    RefreshGrid();
                }
                else
                {
                    MessageBox.Show(messageResult, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised on this thread between the confirmation and the refresh are
                // logged and reported with a fixed message.
                LogFile.LogExceptionToFile(ex);
                MessageBox.Show("Có lỗi trong quá trình xóa dữ liệu", "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
