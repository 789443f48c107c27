/*
 * Builds a first-time registration record from the form's fields and the stored certificate
 * details, serializes it to JSON, Base64-encodes it and sends it to the gateway together with the
 * registration file, while a waiting form is shown. The work runs in the callback given to
 * ShowOnTop. The method returns the success flag as it stands once ShowOnTop returns, and that
 * flag becomes true only when the gateway reports Success.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Utils;
using DataObject;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using System.IO;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class FDangKyLanDauHN_595 : Form
    {
        /// <summary>
        /// Returns false when anything in the callback throws. The flag starts false, the catch
        /// leaves it unchanged, and the error is shown in a message box instead of being rethrown.
        /// </summary>
        public bool senHSToGateWayGUID()
        {
            // The callback captures this variable. The out argument of the gateway call overwrites
            // this default.
            EnumMessageReturn enumMessageReturn = default(EnumMessageReturn);
            bool senHSoToGatewaySuccess = false;
            FLoading1 waitingForm = new FLoading1();
            waitingForm.StartPosition = FormStartPosition.CenterParent;
            waitingForm.ShowOnTop(() =>
            {
                try
                {
                    DataObject.DangKyLanDau policy = new DataObject.DangKyLanDau();
                    // A new random ID on every call, so sending twice produces two distinct
                    // records.
                    policy.ID = Guid.NewGuid().ToString();
                    policy.amnd_state = "03";
                    policy.amnd_date = DateTime.Now;
                    policy.amnd_prev = null;
                    policy.amnd_type = 1;
                    policy.to_chuc_id = null;
                    policy.ten_to_chuc = cbBoChuQuan.Text;
                    policy.ten_chu_the_cts = tenChuTheCts;
                    policy.ten_to_chuc_cks = tenToChucCks;
                    policy.so_serial = soSerial;
                    policy.thoi_han_tu_ngay = thoiHanTuNgay;
                    policy.thoi_han_den_ngay = thoiHanDenNgay;
                    policy.email = txtEmail.Text;
                    policy.so_dien_thoai = txtSoDienThoai.Text;
                    // Two-digit day and month and a four-digit year, separated by slashes. The
                    // invariant culture keeps the slashes whatever the system locale.
                    policy.ngay_dang_ky = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    policy.dang_hoat_dong = true;
                    policy.ly_do_ngung = null;
                    policy.ngay_ngung_dich_vu = null;
                    policy.da_ky = "";
                    policy.da_gui = "";
                    policy.loai_file = "DRAROLOR";
                    // Filled from the same text box as the email field.
                    policy.email_nkk = txtEmail.Text;
                    policy.dia_chi_server_file_nop = "";
                    policy.ma_so_thue = txtMaSoThue.Text;
                    // If the editor's Value is null, this throws NullReferenceException, which the
                    // catch turns into a message box and a false result.
                    policy.ma_co_quan_ql = txtMaJalreroTinh.Value.ToString();
                    policy.dia_chi_dang_ky = txtDiaChiDangKy.Text;
                    policy.dia_chi_lien_he = txtDiaChiDangKy.Text;
                    policy.loai_giao_dich = 4;
                    // Drops the folder and the extension, so giay.pdf becomes giay.
                    policy.ten_file_ho_so = Path.GetFileNameWithoutExtension(pathFileGiayDangKy);
                    // The record goes as Base64-encoded JSON, while the file itself is passed to
                    // the gateway call by path.
                    string params_str = System.JsonUtils.Serialize(policy);
                    JALRERO.Utils.ConnectGateway.GuiDangKyCapMaLanDauHN_595(JALRERO.Utils.ConnectGateway.user_name_qldv, JALRERO.Utils.ConnectGateway.pass_qldv, System.StringUtil.Base64Encode(params_str), pathFileGiayDangKy, out enumMessageReturn);
                    if (enumMessageReturn == EnumMessageReturn.Success)
                    {
                        senHSoToGatewaySuccess = true;
                    }
                    else
                    {
                        senHSoToGatewaySuccess = false;
                    }
                }
                catch (Exception ex)
                {
                    // The flag stays false here, so callers see the failure even after the message
                    // box.
                    ex.ShowException_MessageBox(false, "");
                }
                finally
                {
                    // In the finally, so the waiting form closes whether the send succeeded,
                    // failed or threw.
                    this.MyInvoke(() =>
                    {
                        waitingForm.Close();
                    });
                }
            }, () => { return true; }, () => { return false; });
            return senHSoToGatewaySuccess;
        }
    }
}
