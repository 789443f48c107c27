/*
 * Shows a fixed notice with a title, a text and one close button, which the send handler opens
 * modally in place of sending. Enter and Escape also close it, because that button is both
 * AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    /// <summary>
    /// Thông báo chuyển đổi hệ thống (Hà Nội): hiện khi đơn vị đang xem giao diện cũ của Hà Nội
    /// (XemGiaoDienCuHN) mà chọn đăng ký, thay đổi, ngừng dịch vụ hoặc gửi hồ sơ; việc đó bị chặn.
    /// </summary>
    public partial class FThongBaoChuyenDoiHeThongHN : Form
    {
        private Label lblTitle;
        private Label lblNoiDung;
        private Button btnDong;

        public FThongBaoChuyenDoiHeThongHN()
        {
            InitializeComponent();
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// lblNoiDung is added first, so it is docked last and fills the space left between the top
        /// title and the bottom button.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblNoiDung = new Label();
            btnDong = new Button();
            SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
            lblTitle.Height = 36;
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "THÔNG BÁO CHUYỂN ĐỔI HỆ THỐNG";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblNoiDung.Dock = DockStyle.Fill;
            lblNoiDung.Name = "lblNoiDung";
            lblNoiDung.Padding = new Padding(12, 4, 12, 4);
            lblNoiDung.Text = "Đơn vị đang xem giao diện cũ của Hà Nội. Hệ thống đã chuyển đổi: đăng ký, thay đổi, "
                + "ngừng dịch vụ và gửi hồ sơ chỉ làm được trên giao diện mới. Hãy chuyển sang giao diện mới rồi thực hiện lại.";
            btnDong.Dock = DockStyle.Bottom;
            btnDong.Height = 32;
            btnDong.Name = "btnDong";
            btnDong.Text = "Đóng";
            btnDong.Click += btnDong_Click;
            AcceptButton = btnDong;
            CancelButton = btnDong;
            ClientSize = new Size(460, 170);
            Controls.Add(lblNoiDung);
            Controls.Add(btnDong);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FThongBaoChuyenDoiHeThongHN";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Thông báo";
            ResumeLayout(false);
        }
    }
}
