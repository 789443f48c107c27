/*
 * Fills read-only account editors (unit, login name, product package and its term) from the shared
 * CurrentContext.ThongTinChung when the control is built. Both constructors reset the stored
 * fields to empty strings, run InitializeComponent, then call GetDonvi; exceptions are shown
 * through ShowLogWinForm instead of being thrown. LoadThongTinTK fills the editors from the stored
 * fields instead, and the link opens a modal dialog for changing account details.
 */
using System;
using System.Windows.Forms;
using JALRERO.Utils;

namespace JALRERO.Frm.Frm
{
    public partial class ThongTinTaiKhoan : UserControl
    {
        /// <summary>
        /// Of these stored values, only TenDN and HoTen are read back, by LoadThongTinTK.
        /// </summary>
        string TenDN, MatKhau, HoTen, Email, CongTyID;

        string TaiKhoanID;

        public ThongTinTaiKhoan()
        {
            TenDN = "";
            MatKhau = "";
            HoTen = "";
            Email = "";
            CongTyID = "";
            TaiKhoanID = "";
            try
            {
                InitializeComponent();
                GetDonvi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        public ThongTinTaiKhoan(string TenDN, string MatKhau, string HoTen, string Email, string CongTyID, string TaiKhoanID)
        {
            this.TenDN = "";
            this.MatKhau = "";
            this.HoTen = "";
            this.Email = "";
            this.CongTyID = "";
            this.TaiKhoanID = "";
          
            try
            {
                InitializeComponent();
                // Arguments are copied only after InitializeComponent succeeds; if it throws, the
                // fields stay empty.
                this.TenDN = TenDN;
                this.TaiKhoanID = TaiKhoanID;
                this.MatKhau = MatKhau;
                this.CongTyID = CongTyID;
                this.HoTen = HoTen;
                this.Email = Email;
                // GetDonvi writes context values, not these arguments, so the passed values appear
                // only once LoadThongTinTK is called.
                GetDonvi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Overwrites the login and unit editors that GetDonvi filled, using TenDN and HoTen.
        /// </summary>
        public void LoadThongTinTK()
        {
            try
            {
                txtTenDangNhap.Text = TenDN;
                txtTenDonVi.Text = HoTen;
                lblThongBao1.Text = "";
                lblGoiSanPham.Text = "";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        public void GetDonvi()
        {
            try
            {
                // If this is null, the resulting exception is caught below and shown, leaving the
                // editors unchanged.
                ThongTin _tt = CurrentContext.ThongTinChung;
                txtGoiSanPham.Text = _tt.GoiSanPham;
                txtThoiHan.Text = _tt.ThoiHan;
                txtTenDangNhap.Text = _tt.TenDangNhap;
                txtTenDonVi.Text = _tt.TenDonVi;
                lblThongBao1.Text = "";
                lblThongBao2.Text = "";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void lnkDoiThongTin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The using block disposes the dialog whatever ShowDialog returns; this control is
                // not refreshed afterwards.
                using (FThayDoiThongTinTK fThayDoiThongTin = new FThayDoiThongTinTK())
                {
                    if (fThayDoiThongTin.ShowDialog() == DialogResult.OK)
                    {
                        fThayDoiThongTin.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void grpThongTin_Enter(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
