using System;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Service595.Model;
using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Enum;
using System.Threading;
using JALRERO.Service595;
using JALRERO.Utils;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
        private void ShowSignStatus(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            string cotTrangThaiKy = PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty<System.Security.EKy>(p => p.loi_da_ky);
            string cotTrangThaiKyStr = PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.loi_da_ky_str);

            if (row.Cells[cotTrangThaiKy].Value != null)
            {
                var trangThai = (System.Security.EKy)row.Cells[cotTrangThaiKy].Value;
                if (trangThai == System.Security.EKy.HoanThanh)
                    row.Cells[cotTrangThaiKyStr].Appearance.Image = Properties.Resources.success;
                else if (trangThai == System.Security.EKy.ChuaHoanThanh)
                    row.Cells[cotTrangThaiKyStr].Appearance.Image = Properties.Resources.error;
                else
                    row.Cells[cotTrangThaiKyStr].Appearance.Image = null;

                row.Cells[cotTrangThaiKyStr].Value = "";
            }
            else
            {
                row.Cells[cotTrangThaiKyStr].Appearance.Image = null;
            }
        }

        private void ShowExportStatus(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            string cotKetXuat = PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty<EKetXuat>(p => p.loi_ket_xuat);
            string cotKetXuatStr = PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.loi_ket_xuat_str);

            if (row.Cells[cotKetXuat].Value != null)
            {
                var trangThai = (EKetXuat)row.Cells[cotKetXuat].Value;
                if (trangThai == EKetXuat.ThanhCong)
                {
                    row.Cells[cotKetXuatStr].Appearance.Image = Properties.Resources.success;
                }
                else if (trangThai == EKetXuat.Loi)
                {
                    row.Cells[cotKetXuatStr].Appearance.Image = Properties.Resources.error;
                }
                else if (trangThai == EKetXuat.DaKyXong)
                {
                    row.Cells[cotKetXuatStr].Appearance.Image = Properties.Resources.sign;
                    row.Refresh();
                }
                else
                {
                    row.Cells[cotKetXuatStr].Appearance.Image = null;
                }

                row.Cells[cotKetXuatStr].Value = "";
            }
            else
            {
                row.Cells[cotKetXuatStr].Appearance.Image = null;
            }
        }

#if DS_HO_SO_DA_KY // KetXuatExcel and HoSoModel.ten_dang_nhap/mat_khau exist nowhere
        private void ExportSignedList_Click(object sender, System.EventArgs e)
        {
            FLoading1 waitingForm = null;
            bool check = false;
            System.Windows.Forms.SaveFileDialog openfiledialog1 = null;

            RefreshGrid();

            List<HoSoModel> selected = new List<HoSoModel>();
            selected.Add(hoso);

            if (selected.Count <= 0)
            {
                ZMessageNotify.OkError("Vui lòng chọn loại dịch vụ trên menu bên trái.", "Thông báo");
                return;
            }

            if (selected.All(o => string.IsNullOrEmpty(o.ten_dang_nhap) || string.IsNullOrEmpty(o.mat_khau)))
            {
                ZMessageNotify.OkError("Hãy chọn các hồ sơ có cùng tài khoản đăng nhập.", "Thông báo");
                return;
            }

            if (((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu == null)
            {
                ZMessageNotify.OkError("Vui lòng chọn cơ quan JALRERO.", "Thông báo");
                return;
            }

            openfiledialog1 = new System.Windows.Forms.SaveFileDialog();
            openfiledialog1.AddExtension = true;
            openfiledialog1.Filter = "File Excel (.xlsx)|*.xlsx";
            openfiledialog1.Title = "Chọn đường dẫn để lưu file kết xuất";
            openfiledialog1.OverwritePrompt = true;
            openfiledialog1.FileName = $"Danh_sach_ho_so_da_ky.{(int)((KetXuatBaoCao_Model)KetXuatWinform).dangkydichvu}.{DateTime.Now.ToString("yyyyMMdd-HHmmss")}.xlsx";

            if (openfiledialog1.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            if (string.IsNullOrEmpty(openfiledialog1.FileName))
            {
                return;
            }

            check = false;
            waitingForm = new FLoading1();

            Thread thTest = new Thread(delegate ()
            {
                check = KetXuatExcel(openfiledialog1.FileName, waitingForm);
            });
            thTest.Start();
            waitingForm.ShowDialog(this);
            thTest.Join();

            if (!check)
                ZMessageNotify.OkInformation("Thông báo: Ký xác nhận mới được kết xuất.", "Thông báo");
            else
                ZMessageNotify.OkInformation("Kết xuất thành công.", "Thông báo");
        }
#endif

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            IsOpenTransactionHistoryAfterClose = true;
            this.Close();
        }
    }
}
