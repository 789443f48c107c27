using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Enum;
using JALRERO.Frm.Frm;
using JALRERO.ListOfItems;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UltilsLog;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
#if GIAM_DINH // another product's export of an assessment file: JALRERO.Business.KetX595, HoSoModel.Kho, FilePathFilter exist nowhere
        private void PopulateData(object sender, EventArgs e)
        {
            try
            {
                #region [Kiểm tra điều kiện]

                HienThiTrangThai(4);
                CapNhatGiaoDien();

                var lstHoSoModels = new List<HoSoModel>();
                lstHoSoModels.Add(hoso);
                if (lstHoSoModels.Count <= 0)
                {
                    ZMessageNotify.OkError("Thông báo", "Không lấy được thông tin thiết lập xuất dữ liệu !");
                    return;
                }

                if (lstHoSoModels.All(p => p.Kho == false))
                {
                    ZMessageNotify.OkError("Thông báo", "Đợt giám định chưa hoàn tất nên chưa thực hiện được chức năng xuất dữ liệu !");
                    return;
                }

                if (KetXuatWinform.dangkydichvu == null)
                {
                    ZMessageNotify.OkError("Thông báo !", "B03 Không lưu được thông tin xuất dữ liệu, xin kiểm tra lại, cần thiết thì hãy liên hệ bộ phần kỹ thuật của phần mềm");
                    return;
                }

                #endregion

                #region [Hỏi người sử dụng chọn đường dẫn lưu file]

                SaveFileDialog openfiledialog = new SaveFileDialog();

                openfiledialog.OverwritePrompt = true;
                openfiledialog.Filter = "Tệp giám định (*.giamdinh)|*.giamdinh";
                openfiledialog.DefaultExt = "Tệp giám định (*.giamdinh)|*.giamdinh";
                openfiledialog.AddExtension = true;
                openfiledialog.FileName = string.Format("{0}_{1}_{2}",
                    Application.StartupPath, FilePathFilter.GetFileSystemString(FilePathFilter.GetPath(KetXuatWinform.madonvi)), DateTime.Now.ToString("yyyyMMdd"));

                if (openfiledialog.ShowDialog(this) == DialogResult.Cancel || string.IsNullOrEmpty(openfiledialog.FileName))
                    return;

                #endregion

                var check = "";

                var waitingForm = new FLoading1();
                var thr = new Thread(new ThreadStart(delegate
                {
                    check = JALRERO.Business.KetX595.KetXuat(KetXuatWinform, lstHoSoModels);
                }));

                thr.Start();
                waitingForm.ShowDialog1(this);
                thr.Join();

                CapNhatGiaoDien();

                var rows = ultragrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                if (rows == null)
                    return;

                foreach (UltraGridRow row in rows)
                {
                    if (Convert.ToString(row.Tag) == "5")
                    {
                        DanhDauDongDaXuat(row);
                        CapNhatDong(row);
                    }
                }

                if (check == "")
                {
                    ZMessageNotify.OkInformation("Xuất dữ liệu giám định thành công !", "Thông báo");
                }
                else
                {
                    ZMessageNotify.OkError("Xin lỗi bạn, xuất dữ liệu giám định không thành công. Xin kiểm tra lại kết nối Internet hoặc hãy liên hệ bộ phần kỹ thuật của phần mềm", "Thông báo");
                    HienThiChiTietLoi(true);
                    richTextBoxError.Text = check;
                }
            }
            catch (Exception ex)
            {
                LogFile.Write(ex, LogFileType.ERROR);
            }
        }
#endif

        private void MoQuanLyHinhThucGD()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FMainNew)
                {
                    (frm as FMainNew).ChonChucNang("FQuanLyHinhThucGD", true);
                    return;
                }
            }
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
