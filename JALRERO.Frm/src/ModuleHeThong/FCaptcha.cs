using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Xác nhận mã captcha trước khi tải dữ liệu từ máy chủ: OK khi mã nhập đúng mã trên ảnh.
    /// </summary>
    public class FCaptcha : Form
    {
        private readonly Captcha _captcha = new Captcha();
        private string _maCaptcha;

        private PictureBox picCaptcha;
        private TextBox txtMaCaptcha;
        private Button btnLamMoi;
        private Button btnDongY;
        private Button btnHuy;
        private Label lblHuongDan;

        public FCaptcha()
        {
            InitializeComponent();
            TaoMaMoi();
        }

        /// <summary>
        /// Mã đang hiện trên ảnh
        /// </summary>
        public string MaCaptcha => _maCaptcha;

        public void TaoMaMoi()
        {
            _maCaptcha = _captcha.GetCapchaNumber();
            Image old = picCaptcha.Image;
            picCaptcha.Image = _captcha.CreateImage(_maCaptcha, FontFamily.GenericSansSerif.Name);
            old?.Dispose();
            txtMaCaptcha.Text = "";
        }

        /// <summary>
        /// Kiểm tra mã nhập (bỏ khoảng trắng hai đầu)
        /// </summary>
        public bool KiemTraMa(string maNhap)
        {
            return !string.IsNullOrEmpty(maNhap) && maNhap.Trim() == _maCaptcha;
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            if (KiemTraMa(txtMaCaptcha.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ZMessageNotify.OkError("Mã xác nhận không đúng, vui lòng nhập lại!", "Thông báo");
                TaoMaMoi();
                txtMaCaptcha.Focus();
            }
        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            TaoMaMoi();
        }

        private void InitializeComponent()
        {
            lblHuongDan = new Label();
            picCaptcha = new PictureBox();
            txtMaCaptcha = new TextBox();
            btnLamMoi = new Button();
            btnDongY = new Button();
            btnHuy = new Button();
            SuspendLayout();
            lblHuongDan.Location = new Point(12, 9);
            lblHuongDan.Size = new Size(300, 20);
            lblHuongDan.Text = "Nhập mã xác nhận trên ảnh:";
            picCaptcha.Location = new Point(12, 32);
            picCaptcha.Size = new Size(200, 50);
            btnLamMoi.Location = new Point(220, 45);
            btnLamMoi.Size = new Size(80, 25);
            btnLamMoi.Text = "Đổi mã";
            btnLamMoi.Click += btnLamMoi_Click;
            txtMaCaptcha.Location = new Point(12, 90);
            txtMaCaptcha.Size = new Size(200, 20);
            txtMaCaptcha.MaxLength = 10;
            btnDongY.Location = new Point(140, 120);
            btnDongY.Size = new Size(80, 25);
            btnDongY.Text = "Đồng ý";
            btnDongY.Click += btnDongY_Click;
            btnHuy.Location = new Point(226, 120);
            btnHuy.Size = new Size(80, 25);
            btnHuy.Text = "Hủy";
            btnHuy.DialogResult = DialogResult.Cancel;
            AcceptButton = btnDongY;
            CancelButton = btnHuy;
            ClientSize = new Size(318, 156);
            Controls.Add(lblHuongDan);
            Controls.Add(picCaptcha);
            Controls.Add(btnLamMoi);
            Controls.Add(txtMaCaptcha);
            Controls.Add(btnDongY);
            Controls.Add(btnHuy);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Xác nhận";
            Name = "FCaptcha";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
