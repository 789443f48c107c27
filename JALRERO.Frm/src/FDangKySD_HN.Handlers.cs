/*
 * Event handlers and helpers for the service-registration form. They show, hide, enable or disable
 * the four identity inputs, fill the certificate fields from the certificate that CertUtil finds,
 * and control the save path. A save click first checks the shared CurrentContext flag, then runs
 * ValidateData, records the outcome in ValidData and only then calls Save. Each handler catches
 * its own exceptions and shows them in a message box, so they never reach WinForms.
 */
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Windows.Forms;
namespace JALRERO.Frm
{
    public partial class FDangKySD_HN : Form
    {
        /// <summary>
        /// Shows or hides the four identity inputs together with their labels, so a label never
        /// stays on screen beside a hidden input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetExtraFieldsVisible(bool visible)
        {
            lblNguoiGiaoDich.Visible = visible;
            lblSoCMND.Visible = visible;
            lblNgayCapCMND.Visible = visible;
            lblNoiCapCMND.Visible = visible;
            txtNguoiGiaoDich.Visible = visible;
            txtSoCMND.Visible = visible;
            dtNgayCapCMND.Visible = visible;
            cboNoiCapCMND.Visible = visible;
        }
        /// <summary>
        /// Only the four inputs change here and their labels are left alone, so the fields can stay
        /// visible while they cannot be edited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetExtraFieldsEnabled(bool enabled)
        {
            txtNguoiGiaoDich.Enabled = enabled;
            txtSoCMND.Enabled = enabled;
            dtNgayCapCMND.Enabled = enabled;
            cboNoiCapCMND.Enabled = enabled;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCertificateInfo()
        {
            try
            {
                string serial = "";
                CertUtil certUtil = new CertUtil();
                certUtil.GetCert(out serial, "");
                // After GetCert, a null certificate means none was found: the method returns
                // without a message and leaves every field as it was.
                if (certUtil.certificate == null)
                {
                    return;
                }
                dtThoiHanDen.Value = certUtil.DenNgay;
                dtThoiHanTu.Value = certUtil.TuNgay;
                txtSoSerialCTS.Text = certUtil.SoSerialCTS;
                txtTenToChucCKS.Text = certUtil.TenToChucCapCKS;
                txtTenChuTheCTS.Text = certUtil.TenChuTheCTS;
                // Email and phone come from the shared CurrentContext, not from the certificate. A
                // null phone becomes an empty string and is trimmed before
                // ControlUtils.ConvertPhoneNumber turns it into the editor's value.
                txtEmail.Text = CurrentContext.ThongTinChung.Email ?? "";
                txtSoDienThoai.Value = ControlUtils.ConvertPhoneNumber((CurrentContext.ThongTinChung.DienThoai ?? "").Trim());
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReadCertificateClick(object sender, EventArgs e)
        {
            try
            {
                LoadCertificateInfo();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveClick(object sender, EventArgs e)
        {
            // When the shared XemGiaoDienCuHN flag is set, the click only shows the switch-over
            // notice modally; nothing is validated or saved.
            if (CurrentContext.ThongTinChung.XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().ShowDialog();
                return;
            }
            try
            {
                // Here a true result from ValidateData means the form failed its checks: ValidData
                // becomes false and Save is not called. Only a false result sets ValidData and
                // reaches Save.
                if (ValidateData())
                {
                    ValidData = false;
                    return;
                }
                ValidData = true;
                Save();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCreateRegistrationClick(object sender, EventArgs e)
        {
            try
            {
                dangky_dichvu registration = new dangky_dichvu();
                registration.MaDonVi = txtMaDonVi.Text;
                registration.TenCongTy = txtTenDonVi.Text;
                registration.masothue = txtMaSoThue.Text;
                registration.TenChuTheCTS = txtTenChuTheCTS.Text;
                registration.TenToChucCKS = txtTenToChucCKS.Text;
                registration.SoSerialCTS = txtSoSerialCTS.Text;
                registration.ThoiHanTuNgay = (DateTime)dtThoiHanTu.Value;
                registration.ThoiHanDenNgay = (DateTime)dtThoiHanDen.Value;
                registration.Email = txtEmail.Text;
                registration.SoDienThoai = txtSoDienThoai.Value.ToString().Trim();
                registration.NgayDangKy = DateTime.Now;
                registration.DangHoatDong = true;
                registration.LyDoNgung = "";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from the finalizer
            // path, and always before the base Form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
