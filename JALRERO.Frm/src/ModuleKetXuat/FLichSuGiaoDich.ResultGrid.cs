/*
 * Dispatches result-grid clicks by column key to four actions: open a transaction's detail, open
 * its saved result file, open an email attachment, or export the dossier to XML. The checks are
 * separate ifs, so one click can run every action whose column name equals the clicked key. Names
 * come from transactionProperty and emailFileProperty, so cells are looked up by the same names
 * the grid binds. The export path builds a one-item HoSoModel list and asks for a target file. It
 * then runs XuatFileKetQua on a worker while the UI thread waits on a modal waiting form.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.SignXML;
using JALRERO.Utils.Core;
using JALRERO.Utils.View;
using FX.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Frm.Properties;
using JALRERO.Interfaces;
using JALRERO.Service595.Model;
using System.Linq;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {

        private void ultraGrid_DuLieuTraVe_ClickCell(object sender, CellEventArgs e)
        {
            var column = e.Cell.Column.Key;

            // mở chi tiết kết quả trả về
            if (column == transactionProperty.NameProperty(x => x.chi_tiet))
            {
                try
                {
                    // Like ClickCellButton, this chooses the form by XemLichSuHN. Here, though, it
                    // opens through MainForm.OpenForm instead of a modal dialog.
                    if (XemLichSuHN)
                    {
                        var messageID = e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.message_id)];
                        if (messageID.Value != null && !string.IsNullOrEmpty(messageID.Text))
                        {
                            Program.MainForm.OpenForm(new FLichSuGiaoDichChiTiet((string)messageID.Value));
                        }
                    }
                    else
                    {
                        var soHoSo = e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.so_ho_so)];
                        if (soHoSo.Value != null && !string.IsNullOrEmpty(soHoSo.Text))
                        {
                            Program.MainForm.OpenForm(new FLichSuGiaoDichChiTiet_VN((string)soHoSo.Value));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
            }
            // TẢI VỀ KẾT QUẢ TRẢ VỀ
            if (column == transactionProperty.NameProperty(x => x.download_file_ket_qua))
            {
                try
                {
                    var soHoSo = e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.so_ho_so)];
                    var saveFile = e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.save_file_ket_qua)];
                    if (soHoSo.Value != null && !string.IsNullOrEmpty(soHoSo.Text)
                        && saveFile.Value != null && !string.IsNullOrEmpty(saveFile.Text))
                    {
                        var view = (TransactionInfoView)e.Cell.Row.ListObject;
                        // The dossier number and save_file_ket_qua are joined by plain
                        // concatenation with no separator inserted. A missing file does nothing.
                        string filePath = soHoSo.Value.ToString() + view.save_file_ket_qua;
                        if (File.Exists(filePath))
                        {
                            Process.Start(filePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
            }
            // TẢI XUỐNG EMAIL
            if (column == emailFileProperty.NameProperty(x => x.download))
            {
                try
                {
                    var tenFile = e.Cell.Row.Cells[emailFileProperty.NameProperty(x => x.ten_File)];
                    if (tenFile.Value != null && !string.IsNullOrEmpty(tenFile.Text))
                    {
                        var idCell = e.Cell.Row.Cells[emailFileProperty.NameProperty(x => x.ID)];
                        if (idCell.Value != null && !string.IsNullOrEmpty(idCell.Text))
                        {
                            // The folder of fileSave is created when absent before the path is
                            // built.
                            string fileName = (string)e.Cell.Row.Cells[emailFileProperty.NameProperty(x => x.fileSave)].Value;
                            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                            }
                            // If fileSave is a rooted path, Path.Combine returns it unchanged and
                            // the ID part is dropped.
                            string path = Path.Combine(idCell.Value.ToString(), fileName);
                            if (File.Exists(path))
                            {
                                Process.Start(path);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
            }
            // xuất file kết quả
            if (column == transactionProperty.NameProperty(x => x.xuat_file))
            {
                var soHoSo = e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.so_ho_so)];
                // Without a dossier number the export stops before any lookup.
                if (soHoSo.Value == null || string.IsNullOrEmpty(soHoSo.Text))
                {
                    ZMessageNotify.OkInformation("Hồ sơ chưa có phản hồi kết xuất", "Thông báo");
                    return;
                }

                var lst = new List<HoSoModel>();
                HoSoModel hoSo = new HoSoModel();
                // If no procedure matches the row's code, thuTuc is null and is passed on as is.
                ThuTuc thuTuc = getDataThuTuc.LayDanhSachThuTuc(Program.sLamViecID).FirstOrDefault(x => x.ma_thu_tuc == (string)e.Cell.Row.Cells[transactionProperty.NameProperty(v => v.ma_thu_tuc)].Value);

                JALRERO.Interfaces595.ItkDotKeKhaiService tkDotKeKhaiService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkDotKeKhaiService>();
                // The declaration is looked up by dossier number; none found stops the export.
                var tkDotKeKhai = tkDotKeKhaiService.GetItemById(e.Cell.Row.Cells[transactionProperty.NameProperty(x => x.so_ho_so)].Value.ToString());
                if (tkDotKeKhai == null)
                {
                    ZMessageNotify.OkInformation("Hồ sơ không có dữ liệu", "Thông báo");
                    return;
                }
                // The cast requires GetChiTietHoSo to return a HoSoModel.
                hoSo = (HoSoModel)getDataThuTuc.GetChiTietHoSo(tkDotKeKhai, thuTuc);
                lst.Add(hoSo);

                SaveFileDialog openfiledialog = new SaveFileDialog()
                {
                    RestoreDirectory = true,
                    Filter = "(*.xml)|*.xml|(*.*)|*.*",
                    DefaultExt = "xml",
                    OverwritePrompt = true,
                    FileName = string.Format("{0}_{1:yyyyMMddHHmmss}", Program.sMaDonVi, DateTime.Now)
                };
                DialogResult dialogResult = openfiledialog.ShowDialog(this);
                // The name is read before the dialog is disposed.
                string fileName = openfiledialog.FileName;
                openfiledialog.Dispose();
                if (dialogResult == DialogResult.Cancel)
                    return;
                if (string.IsNullOrEmpty(fileName))
                    return;

                var check = false;
                FLoading1 waitingForm = new FLoading1();

                // The waiting form is handed to XuatFileKetQua; this handler never closes it
                // itself.
                Thread openingthread = new Thread(() => check = XuatFileKetQua(lst, fileName, waitingForm));
                openingthread.Start();
                // ShowDialog blocks until the waiting form closes, and Join then waits for the
                // worker, so check is final when read.
                waitingForm.ShowDialog(this);
                openingthread.Join();
                waitingForm.Dispose();

                // A false result asks the user to pick the matching transaction again.
                if (!check)
                {
                    ZMessageNotify.OkInformation("Chọn lại giao dịch tương ứng", "Thông báo");
                    return;
                }
                ZMessageNotify.OkInformation("Kết xuất file thành công", "Thông báo");
            }
        }
    }
}
