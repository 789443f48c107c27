/*
 * Handles cell events on the two-level hồ sơ grid. A click on a band-0 thu_muc cell opens that
 * row's export folder in the shell. A click on the xem cell of a band-1 declaration row opens its
 * file. The file chosen is the signed export if it exists, then the row's own file. Failing both,
 * the file comes from LayFileXem, run on a worker thread while a modal FLoading dialog is shown.
 * This part also holds RefreshGrid and the control's Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using JALRERO.Core595;
using JALRERO.Frm;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using UltilsLog;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Linq.Expressions;
using JALRERO.Service595.Model;
namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        private void gridDanhSachHoSo_MouseDown(object sender, CellEventArgs e)
        {
            try
            {
                // No cell under the pointer, so there is nothing to do.
                if (e.Cell == null)
                {
                    return;
                }
                if (e.Cell.Column.Key == _obj_HoSo.NameProperty(c => c.thu_muc))
                {
                    string folderProperty = _obj_HoSo.NameProperty(c => c.folder_ket_xuat);
                    object obj = e.Cell.Row.ListObject;
                    // A missing or empty folder_ket_xuat shows an empty message box and stops. The
                    // ToString in the second check runs only when the first found a value, because
                    // || stops at the first true.
                    if (obj.GetPropertyValue<HoSoModel, string>(_obj_HoSo.NameProperty(c => c.folder_ket_xuat)) == null
                        || GlobalUtils.IsNull(e.Cell.Row.ListObject.GetPropertyValue<HoSoModel, string>(folderProperty).ToString()))
                    {
                        MessageBox.Show("");
                        return;
                    }
                    string folder = e.Cell.Row.ListObject.GetPropertyValue<HoSoModel, string>(folderProperty).ToString();
                    if (GlobalUtils.IsNotNull(folder) && Directory.Exists(folder))
                    {
                        // Process.Start on a directory opens it in the system file browser. A
                        // folder that does not exist is shown in a message box instead.
                        Process.Start(folder);
                    }
                    else
                    {
                        MessageBox.Show(folder);
                    }
                    return;
                }

                // Only the xem column of band 1 (the child declaration rows) goes further. A
                // band-0 cell with the same column key stops at the band check.
                if (e.Cell.Column.Key != _obj_FileToKhai.NameProperty(c => c.xem))
                {
                    return;
                }
                if (e.Cell.Row.Band.Index != 1)
                {
                    return;
                }
                string columnXem = _obj_FileToKhai.NameProperty(c => c.xem);
                if (e.Cell.Column.Key != columnXem)
                {
                    return;
                }

                string filexem = "";
                // First choice: fileExportSigned, when it is set and the file exists on disk.
                if (GlobalUtils.IsNotNull(e.Cell.Row.ListObject.GetPropertyValue<FileToKhaiModel, string>(_obj_FileToKhai.NameProperty(c => c.fileExportSigned)))
                    && File.Exists(e.Cell.Row.ListObject.GetPropertyValue<FileToKhaiModel, string>(_obj_FileToKhai.NameProperty(c => c.fileExportSigned)).ToString()))
                {
                    filexem = e.Cell.Row.ListObject.GetPropertyValue<FileToKhaiModel, string>(_obj_FileToKhai.NameProperty(c => c.fileExportSigned)).ToString();
                }
                else
                {
                    HoSoModel hoSo = (HoSoModel)e.Cell.Row.ParentRow.ListObject;
                    FileToKhaiModel toKhaiKetXuat = (FileToKhaiModel)e.Cell.Row.ListObject;
                    // Second choice: the row's file, used when path is set and file exists on
                    // disk.
                    if (GlobalUtils.IsNotNull(toKhaiKetXuat.path) && File.Exists(toKhaiKetXuat.file))
                    {
                        filexem = (string)toKhaiKetXuat.file;
                    }
                    else
                    {
                        // LayFileXem runs on a new thread and is given the wait form. ShowDialog
                        // blocks this handler but keeps the interface responsive until the dialog
                        // is closed. Join then waits for the thread, so filexem is set before it
                        // is read below.
                        FLoading waitingForm = new FLoading();
                        Thread thread = new Thread(() =>
                        {
                            filexem = LayFileXem(toKhaiKetXuat, waitingForm);
                        });
                        thread.Start();
                        waitingForm.ShowDialog(this);
                        thread.Join();
                    }
                    // Repaints the grid after either fallback path.
                    grdHoSo.Refresh();
                }

                // When no candidate file exists, filexem is empty or points nowhere, File.Exists
                // is false, and nothing opens.
                if (File.Exists(filexem))
                {
                    Process.Start(filexem);
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and the click is ignored.
                ExceptionLog.LogError(ex, LogFileType.Error, "");
            }
        }

        private void gridDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        private void gridDanhSachHoSo_CellChange(object sender, CellEventArgs e)
        {
        }

        private void RefreshGrid()
        {
            // UpdateData commits pending cell edits to the data source before DataBind reloads
            // rows from it, so edits in progress are not lost.
            grdHoSo.UpdateData();
            grdHoSo.DataBind();
            grdHoSo.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
