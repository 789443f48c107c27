/*
 * Login form: the button trims the account name, requires both fields and sends the MD5 hash of
 * the password to AccountModel.LayThongTinTaiKhoan. Both Logged and HeartBeatExpired store the
 * returned ThongTin and open the main screen. Every other result stays on this form with a
 * message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Frm.Models.View;
using JALRERO.Frm.Utils;
using JALRERO.Utils;

namespace JALRERO.Frm
{
    /// <summary>
    /// Đăng nhập: kiểm tra tài khoản với máy chủ (AccountModel.LayThongTinTaiKhoan, gồm kiểm tra gói dịch vụ),
    /// ghi thông tin đăng nhập vào CurrentContext rồi mở màn hình chính
    /// </summary>
    public class FDangNhapNew : Form
    {
        private Label lblTieuDe;
        private Label lblTaiKhoan;
        private Label lblMatKhau;
        private TextBox txtTaiKhoan;
        private TextBox txtMatKhau;
        private Button btnDangNhap;
        private Button btnThoat;
        private Label lblThongBao;

        public FDangNhapNew()
        {
            InitializeComponent();
        }

        private void btnDangNhap_Click(object sender, EventArgs e)
        {
            // Only the account name is trimmed; the password is hashed exactly as typed.
            string taiKhoan = txtTaiKhoan.Text.Trim();
            if (string.IsNullOrEmpty(taiKhoan) || string.IsNullOrEmpty(txtMatKhau.Text))
            {
                HienThongBao("Vui lòng nhập tài khoản và mật khẩu!");
                return;
            }
            // The button stays disabled and the wait cursor stays on for the whole blocking call;
            // the finally block restores both on success, failure or exception.
            Cursor = Cursors.WaitCursor;
            btnDangNhap.Enabled = false;
            try
            {
                HienThongBao("Đang đăng nhập...");
                ThongTin thongTin = new ThongTin();
                string message;
                ResultLogin ketQua = AccountModel.LayThongTinTaiKhoan(taiKhoan, CryptorEngine.CreateMD5(txtMatKhau.Text), ref thongTin, out message);
                LogFile.LogToFile(LogFileType.Info, "Đăng nhập " + taiKhoan + ": " + ketQua, "");
                // HeartBeatExpired still logs in, but its description is shown instead of the
                // success text.
                if (ketQua == ResultLogin.Logged || ketQua == ResultLogin.HeartBeatExpired)
                {
                    CurrentContext.SetThongTinChung(thongTin);
                    HienThongBao(ketQua == ResultLogin.HeartBeatExpired ? ketQua.GetDescription() : "Đăng nhập thành công!");
                    MoManHinhChinh();
                    return;
                }
                // A message from the server is preferred over the enum's description.
                HienThongBao(string.IsNullOrEmpty(message) ? ketQua.GetDescription() : message);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                HienThongBao("Lỗi: " + ex.Message);
            }
            finally
            {
                btnDangNhap.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mở màn hình chính; đăng xuất (OnLogout) thì bỏ màn hình chính và hiện lại màn hình đăng nhập,
        /// đóng màn hình chính thì thoát
        /// </summary>
        private void MoManHinhChinh()
        {
            var frmMain = new JALRERO.Frm.Frm.FMainNew();
            // Closing the main screen also closes this hidden login form.
            frmMain.FormClosed += (s, e) => Close();
            frmMain.OnLogout += (s, e) =>
            {
                frmMain.Dispose();
                // After logout the password field is emptied, so logging in again requires typing
                // it.
                txtMatKhau.Text = "";
                HienThongBao("");
                Show();
            };
            Hide();
            frmMain.Show();
        }

        private void HienThongBao(string thongBao)
        {
            lblThongBao.Text = thongBao;
            // Refresh repaints at once, because the login call that follows blocks the UI thread.
            lblThongBao.Refresh();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter start login and Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            lblTieuDe = new Label();
            lblTaiKhoan = new Label();
            lblMatKhau = new Label();
            txtTaiKhoan = new TextBox();
            txtMatKhau = new TextBox();
            btnDangNhap = new Button();
            btnThoat = new Button();
            lblThongBao = new Label();
            SuspendLayout();
            // lblTieuDe
            lblTieuDe.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblTieuDe.ForeColor = Color.FromArgb(0, 84, 147);
            lblTieuDe.Location = new Point(12, 12);
            lblTieuDe.Size = new Size(396, 30);
            lblTieuDe.Text = "ĐĂNG NHẬP HỆ THỐNG";
            lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            // lblTaiKhoan
            lblTaiKhoan.Location = new Point(20, 60);
            lblTaiKhoan.Size = new Size(100, 23);
            lblTaiKhoan.Text = "Tài khoản:";
            lblTaiKhoan.TextAlign = ContentAlignment.MiddleLeft;
            // txtTaiKhoan
            txtTaiKhoan.Location = new Point(125, 60);
            txtTaiKhoan.Name = "txtTaiKhoan";
            txtTaiKhoan.Size = new Size(270, 23);
            txtTaiKhoan.TabIndex = 0;
            // lblMatKhau
            lblMatKhau.Location = new Point(20, 95);
            lblMatKhau.Size = new Size(100, 23);
            lblMatKhau.Text = "Mật khẩu:";
            lblMatKhau.TextAlign = ContentAlignment.MiddleLeft;
            // txtMatKhau
            txtMatKhau.Location = new Point(125, 95);
            txtMatKhau.Name = "txtMatKhau";
            txtMatKhau.PasswordChar = '*';
            txtMatKhau.Size = new Size(270, 23);
            txtMatKhau.TabIndex = 1;
            // btnDangNhap
            btnDangNhap.Location = new Point(125, 135);
            btnDangNhap.Name = "btnDangNhap";
            btnDangNhap.Size = new Size(130, 30);
            btnDangNhap.TabIndex = 2;
            btnDangNhap.Text = "Đăng nhập";
            btnDangNhap.Click += btnDangNhap_Click;
            // btnThoat
            btnThoat.DialogResult = DialogResult.Cancel;
            btnThoat.Location = new Point(265, 135);
            btnThoat.Name = "btnThoat";
            btnThoat.Size = new Size(130, 30);
            btnThoat.TabIndex = 3;
            btnThoat.Text = "Thoát";
            btnThoat.Click += btnThoat_Click;
            // lblThongBao
            lblThongBao.ForeColor = Color.Red;
            lblThongBao.Location = new Point(20, 175);
            lblThongBao.Name = "lblThongBao";
            lblThongBao.Size = new Size(375, 60);
            // FDangNhapNew
            AcceptButton = btnDangNhap;
            CancelButton = btnThoat;
            ClientSize = new Size(420, 245);
            Controls.Add(lblTieuDe);
            Controls.Add(lblTaiKhoan);
            Controls.Add(txtTaiKhoan);
            Controls.Add(lblMatKhau);
            Controls.Add(txtMatKhau);
            Controls.Add(btnDangNhap);
            Controls.Add(btnThoat);
            Controls.Add(lblThongBao);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FDangNhapNew";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Đăng nhập";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
