using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Một dòng của FAlertFileMissing: tệp thiếu, mô tả và đường dẫn tải về
    /// </summary>
    public class UcAlertFileMissing : UserControl
    {
        private readonly Label lblTenFile;
        private readonly Label lblMoTa;
        private readonly LinkLabel llbTaiVe;
        private readonly string _download;

        public UcAlertFileMissing(int no, string fileName, string description, string download)
        {
            _download = download;
            lblTenFile = new Label();
            lblMoTa = new Label();
            llbTaiVe = new LinkLabel();
            SuspendLayout();
            lblTenFile.Font = new Font(Font, FontStyle.Bold);
            lblTenFile.Location = new Point(8, 4);
            lblTenFile.Size = new Size(400, 20);
            lblTenFile.Text = no + ". " + fileName;
            lblMoTa.Location = new Point(24, 24);
            lblMoTa.Size = new Size(490, 20);
            lblMoTa.Text = description;
            llbTaiVe.Location = new Point(420, 4);
            llbTaiVe.Size = new Size(95, 20);
            llbTaiVe.Text = "Tải về";
            llbTaiVe.Visible = !string.IsNullOrEmpty(download);
            llbTaiVe.LinkClicked += llbTaiVe_LinkClicked;
            BackColor = Color.White;
            Controls.Add(lblTenFile);
            Controls.Add(lblMoTa);
            Controls.Add(llbTaiVe);
            Size = new Size(520, 48);
            ResumeLayout(false);
        }

        private void llbTaiVe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(_download);
        }
    }
}
