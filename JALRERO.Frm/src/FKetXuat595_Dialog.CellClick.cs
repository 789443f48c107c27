using JALRERO.Enum;
using JALRERO.Service595.Model;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ultragrid_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell == null)
                {
                    return;
                }
                string columnKey = e.Cell.Column.Key;
                if (columnKey != PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.xem) && columnKey != PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.download))
                {
                    return;
                }
                string filexem = "";
                UltraGridCell signedCell = e.Cell.Row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.fileExportSigned)];
#if R8_HANOI // FileToKhaiModel.R8_Hanoi exists nowhere
                if (signedCell.Value != null && File.Exists(signedCell.Value.ToString()) && FileToKhaiModel.R8_Hanoi)
#else
                if (signedCell.Value != null && File.Exists(signedCell.Value.ToString()))
#endif
                {
                    filexem = signedCell.Value.ToString();
                }
                else
                {
                    FileToKhaiModel toKhaiKetXuat = (FileToKhaiModel)e.Cell.Row.ListObject;
                    if (!string.IsNullOrEmpty(toKhaiKetXuat.fileExport) && File.Exists(toKhaiKetXuat.fileExport))
                    {
                        filexem = toKhaiKetXuat.fileExport;
                    }
                    else
                    {
                        FLoading1 waitingForm = new FLoading1();
                        Thread thread = new Thread(() => filexem = KetXuat(toKhaiKetXuat, waitingForm));
                        thread.Start();
                        waitingForm.ShowDialog(this);
                        thread.Join();
                    }
                    this.ultragrid.Refresh();
                }
                if (e.Cell.Column.Key == PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.xem))
                {
                    if (File.Exists(filexem))
                    {
                        Process.Start(filexem);
                    }
                }
                else if (e.Cell.Column.Key == PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.download))
                {
                    if (File.Exists(filexem))
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.FileName = Path.GetFileName(filexem);
                        saveFileDialog.Filter = string.Concat("Files|*", Path.GetExtension(filexem));
                        saveFileDialog.Title = "Lưu file";
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            File.Copy(filexem, saveFileDialog.FileName, true);
                            ZMessageNotify.OkInformation("Không thể trích xuất tờ khai điện tử vì đã gửi tới cơ quan JALRERO", "THÔNG BÁO");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowSendStatus(UltraGridRow row)
        {
            UltraGridCell trangThaiCell = row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(m => m.loi_da_gui_str)];
            UltraGridCell guiCell = row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty<EGui>(m => m.loi_da_gui)];
            if (guiCell.Value == null)
            {
                trangThaiCell.Appearance.Image = null;
                return;
            }
            EGui trangThai = (EGui)guiCell.Value;
            if (trangThai == EGui.DaGui)
            {
                trangThaiCell.Appearance.Image = Properties.Resources.ok;
            }
            else if (trangThai == EGui.Loi)
            {
                trangThaiCell.Appearance.Image = Properties.Resources.error;
            }
            else
            {
                trangThaiCell.Appearance.Image = null;
            }
            trangThaiCell.Value = "";
        }
    }
}
