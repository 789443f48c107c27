/*
 * Event handlers for the staff list control: grid double-clicks, the update and import buttons,
 * and link labels that open the department catalog, the hospital picker and a PDF download.
 * Handlers that change data either reload the grid through LoadGrid or build a list of
 * NsLaoDongModel and pass it, with the confirmation dialog's checkbox state, to
 * NhanSuChonCapNhatList. The two long-running actions share one pattern. A worker object gets this
 * control as Owner and a new FLoading1, its Run method starts on a separate thread, the waiting
 * form is shown modally, and the UI thread joins the worker once the form is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using FX.Core;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using JALRERO.Enum;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using JALRERO.Service595.Model;
using Newtonsoft.Json;
using System.Threading;
using System.Web;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;
using System.Timers;
using JALRERO.Frm.ModuleNhanSu595;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        public void LoadValueKCB(UltraGridRow ultraRow)
        {
            // Links the province cell of the row to its hospital cell through
            // UIValueList.GetVlstAuto, with no level filter (Cap.None) and no extra arguments.
            Utils.UIValueList.GetVlstAuto(ultraRow.Cells[propertyDefault.NameProperty(p => p.MaTinhBenhVien)], ultraRow.Cells[propertyDefault.NameProperty(p => p.MaBenhVien)], Cap.None, null, null);
        }

        private void grLienQuan_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The chon column is the selection checkbox, so a double-click there must not open the
            // detail dialog.
            if (e.Cell.Column.Key == propertyDefault.NameProperty(p => p.chon))
            {
                return;
            }
            // The dialog is built from the row's bound NsLaoDongModel; only an OK result means
            // something changed, so Cancel skips the reload.
            if (new FNhanSuChiTiet595((NsLaoDongModel)e.Cell.Row.ListObject).ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            LoadGrid();
        }

        private void bCapNhatDanhSach_Click(object sender, EventArgs e)
        {
            List<NsLaoDongModel> list;
            FMessageConfirmWithCheckBox fMessageConfirmWithCheckBox;
            if (grvDanhSach.Rows.Count == 0)
            {
                return;
            }
            list = new List<NsLaoDongModel>();
            UltraGrid ultraGrid = grvDanhSach;
            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                // The check state is read by comparing the cell text with "True", so only rows
                // whose cell value prints exactly as "True" are taken.
                if (!("True".Equals(row.Cells[propertyDefault.NameProperty(p => p.chon)].Value.ToString())))
                {
                    continue;
                }
                // Each selected record is read again from the database by its ID instead of using
                // the grid's bound object, so the list holds current stored values rather than
                // what the grid shows.
                Guid id = (Guid)row.Cells[propertyDefault.NameProperty(p => p.ID)].Value;
                nsLaoDong nsLaoDong = laoDongService.Getbykey(id);
                NsLaoDongModel item = new NsLaoDongModel();
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(nsLaoDong, item, new string[0]);
                // Only the most recent appendix for the worker's code is attached; a worker with
                // none is still added, with an empty appendix list.
                TK1TS_PhuLuc_595_Model phuLuc = nsLaoDongModelService.GetLatestByMaNS(nsLaoDong.MasoJALRERO);
                if (phuLuc != null)
                {
                    item.ListTK1TS_PhuLuc_595.Add(phuLuc);
                }
                list.Add(item);
            }
            // Rows exist but none are ticked, so the user is told instead of being shown an empty
            // confirmation.
            if (list.Count == 0)
            {
                ZMessageBox.Show("Bạn chưa chọn lao động nào, vui lòng kiểm tra lại", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            fMessageConfirmWithCheckBox = new FMessageConfirmWithCheckBox("");
            // The checkbox is hidden, so IsChecked passed below keeps whatever default the dialog
            // has.
            fMessageConfirmWithCheckBox.ShowCheckBox(visible: false);
            if (fMessageConfirmWithCheckBox.ShowDialog(this) == DialogResult.Yes)
            {
                NhanSuChonCapNhatList(fMessageConfirmWithCheckBox.IsChecked, list);
            }
        }

        private void BbtnLoad_Click(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void LinkLabelDanhMucBV_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                new FPhongBan595().ShowDialog(this);
                // The combo box is reloaded after the catalog dialog closes so that departments
                // added or renamed there show up.
                LoadComboBoxPhongBan();
            }
            catch (Exception e2)
            {
                MetroLogService.WriteLogError(e2);
                ZMessageNotify.OkError("Xảy ra lỗi: " + HumanError.GetErrorMessage(e2), "Lỗi");
            }
        }

        private void LinkLabelChonBenhVienKCB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadFormChonBenhVien();
        }

        private void LoadFormChonBenhVien()
        {
            // ShowDialog blocks the UI thread until the waiting form is closed, and Join then
            // waits for the worker thread to end, so the method returns only after both are done.
            UcNhanSu595.ChonBenhVienWorker worker = new UcNhanSu595.ChonBenhVienWorker();
            worker.Owner = this;
            worker.frmWaiting = new FLoading1();
            Thread thread = new Thread(worker.Run);
            thread.Start();
            worker.frmWaiting.ShowDialog(this);
            thread.Join();
        }

        private void LinkLabelGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ZMessageNotify.WaitingComplete("Chưa cập nhật hướng dẫn sử dụng.");
        }

        private void bNhapDanhSachDaLuu_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The wait cursor is set before the dialog and reset in finally, so it is restored
                // even when loading or the update throws.
                FMessageConfirmWithCheckBox fMessageConfirmWithCheckBox = new FMessageConfirmWithCheckBox("Bạn có chắc chắn muốn nhập danh sách lao động tham gia bảo hiểm y tế được lưu trữ trên cá nhân?");
                fMessageConfirmWithCheckBox.ShowCheckBox(visible: false);
                if (fMessageConfirmWithCheckBox.ShowDialog(this) == DialogResult.Yes)
                {
                    // Loads every saved worker for the agency code in MaCQBHXH, not just the grid
                    // rows, and hands them all to the same update path as the button above.
                    List<NsLaoDongModel> items = nsLaoDongModelService.GetAllByToChucId(CurrentContext.ThongTinChung.MaCQBHXH);
                    NhanSuChonCapNhatList(fMessageConfirmWithCheckBox.IsChecked, items);
                }
            }
            catch (Exception ex)
            {
                MetroLogService.WriteLogError(ex);
                ZMessageBox.Show("Có phát sinh lỗi", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveFileDialog saveFileDialog;
            string text;
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "(*.pdf)|*.pdf";
            saveFileDialog.Title = "Chọn thư mục lưu file !";
            saveFileDialog.FileName = "BangKe_";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            text = saveFileDialog.FileName;
            // The extension check is exact and case-sensitive: a name typed as "BangKe_1.PDF"
            // becomes "BangKe_1.PDF.pdf", while a name with no extension simply gets ".pdf" added.
            if (Path.GetExtension(text) != ".pdf")
            {
                text += ".pdf";
            }
            TaiDanhSachHocSinhSinhVien(text);
        }

        private void TaiDanhSachHocSinhSinhVien(string pathOfDownloadFile)
        {
            UcNhanSu595.TaiDanhSachWorker worker = new UcNhanSu595.TaiDanhSachWorker();
            worker.Owner = this;
            worker.pathOfDownloadFile = pathOfDownloadFile;
            // The worker starts with an empty list, which its Run method fills as records are
            // downloaded.
            worker.listDownloaded = new List<DataObject.HocSinh_SinhVien_HN_2018>();
            IdmCQBHXHService cqbhxhService = IoC.Resolve<IdmCQBHXHService>();
            // The agency row is matched by its old code (ma_cu) against the current MaCQBHXH; when
            // nothing matches, the method returns quietly with no message and no download.
            worker.cqbhxh = cqbhxhService.Query.FirstOrDefault(x => x.ma_cu == CurrentContext.ThongTinChung.MaCQBHXH);
            if (worker.cqbhxh == null)
            {
                return;
            }
            worker.frmWaiting = new FLoading1();
            Thread thread = new Thread(worker.Run);
            thread.Start();
            worker.frmWaiting.ShowDialog(this);
            thread.Join();
        }
    }
}
