using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu595
{
    /// <summary>
    /// Chọn giao diện quản lý nhân sự: Yes = giao diện nhập theo form (UcNhanSu595), No = giao diện lưới (UCNhanSu_Grid).
    /// </summary>
    public class FChonGiaoDienNhanSu : Form
    {
        private Label lblHuongDan;
        private Button btnGiaoDienForm;
        private Button btnGiaoDienLuoi;
        private Button btnHuy;

        public FChonGiaoDienNhanSu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblHuongDan = new Label();
            btnGiaoDienForm = new Button();
            btnGiaoDienLuoi = new Button();
            btnHuy = new Button();
            SuspendLayout();
            lblHuongDan.Location = new Point(12, 12);
            lblHuongDan.Size = new Size(360, 20);
            lblHuongDan.Text = "Chọn giao diện quản lý danh sách lao động:";
            btnGiaoDienForm.Location = new Point(12, 40);
            btnGiaoDienForm.Size = new Size(170, 60);
            btnGiaoDienForm.Text = "Giao diện nhập theo form";
            btnGiaoDienForm.DialogResult = DialogResult.Yes;
            btnGiaoDienLuoi.Location = new Point(202, 40);
            btnGiaoDienLuoi.Size = new Size(170, 60);
            btnGiaoDienLuoi.Text = "Giao diện nhập trên lưới";
            btnGiaoDienLuoi.DialogResult = DialogResult.No;
            btnHuy.Location = new Point(292, 110);
            btnHuy.Size = new Size(80, 25);
            btnHuy.Text = "Hủy";
            btnHuy.DialogResult = DialogResult.Cancel;
            AcceptButton = btnGiaoDienForm;
            CancelButton = btnHuy;
            ClientSize = new Size(384, 146);
            Controls.Add(lblHuongDan);
            Controls.Add(btnGiaoDienForm);
            Controls.Add(btnGiaoDienLuoi);
            Controls.Add(btnHuy);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Chọn giao diện nhân sự";
            Name = "FChonGiaoDienNhanSu";
            ResumeLayout(false);
        }
    }
}
