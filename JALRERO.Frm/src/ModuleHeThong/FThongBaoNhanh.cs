using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Hiện nội dung thông báo nhanh mới nhất nhận từ máy chủ.
    /// </summary>
    public class FThongBaoNhanh : Form
    {
        private TextBox txtNoiDung;
        private Label lblCopyRight;
        private Button btnDong;

        public FThongBaoNhanh(string noiDung)
        {
            InitializeComponent();
            txtNoiDung.Text = noiDung ?? "";
            txtNoiDung.Select(0, 0);
        }

        public bool IsShowCopyRight
        {
            get { return lblCopyRight.Visible; }
            set { lblCopyRight.Visible = value; }
        }

        public string NoiDung => txtNoiDung.Text;

        private void InitializeComponent()
        {
            txtNoiDung = new TextBox();
            lblCopyRight = new Label();
            btnDong = new Button();
            SuspendLayout();
            txtNoiDung.Location = new Point(12, 12);
            txtNoiDung.Size = new Size(420, 170);
            txtNoiDung.Multiline = true;
            txtNoiDung.ReadOnly = true;
            txtNoiDung.ScrollBars = ScrollBars.Vertical;
            txtNoiDung.BackColor = SystemColors.Window;
            lblCopyRight.Location = new Point(12, 192);
            lblCopyRight.Size = new Size(320, 20);
            lblCopyRight.Text = "© JALRERO";
            btnDong.Location = new Point(352, 188);
            btnDong.Size = new Size(80, 25);
            btnDong.Text = "Đóng";
            btnDong.DialogResult = DialogResult.OK;
            AcceptButton = btnDong;
            CancelButton = btnDong;
            ClientSize = new Size(444, 222);
            Controls.Add(txtNoiDung);
            Controls.Add(lblCopyRight);
            Controls.Add(btnDong);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Thông báo nhanh";
            Name = "FThongBaoNhanh";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
