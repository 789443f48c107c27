/*
 * Builds the main window in code. A top menu has a System item that either opens the proxy
 * settings dialog modally or closes the window. Below it, a panel holds one FrmSignOffline control
 * that fills it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    /// <summary>
    /// Cửa sổ chính của chương trình ký offline: màn hình ký hồ sơ và menu cấu hình proxy.
    /// </summary>
    public class FormMainXp : Form
    {
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuHeThong;
        private ToolStripMenuItem mnuProxy;
        private ToolStripMenuItem mnuThoat;
        private Panel pnlNoiDung;

        public FormMainXp()
        {
            InitializeComponent();
        }

        private void mnuProxy_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes. Passing this as the owner keeps
            // the dialog above the main window.
            using (var frm = new FrmHeThong.FrmProxyConfig())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuThoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            mnuMain = new MenuStrip();
            mnuHeThong = new ToolStripMenuItem();
            mnuProxy = new ToolStripMenuItem();
            mnuThoat = new ToolStripMenuItem();
            pnlNoiDung = new Panel();
            mnuMain.SuspendLayout();
            SuspendLayout();
            mnuHeThong.Text = "Hệ thống";
            mnuHeThong.DropDownItems.AddRange(new ToolStripItem[] { mnuProxy, mnuThoat });
            mnuProxy.Name = "mnuProxy";
            mnuProxy.Text = "Cấu hình proxy";
            mnuProxy.Click += mnuProxy_Click;
            mnuThoat.Name = "mnuThoat";
            mnuThoat.Text = "Thoát";
            mnuThoat.Click += mnuThoat_Click;
            mnuMain.Items.Add(mnuHeThong);
            mnuMain.Dock = DockStyle.Top;
            pnlNoiDung.Dock = DockStyle.Fill;
            pnlNoiDung.Name = "pnlNoiDung";
            pnlNoiDung.Controls.Add(new FrmSignOffline { Dock = DockStyle.Fill });
            Controls.Add(pnlNoiDung);
            Controls.Add(mnuMain);
            MainMenuStrip = mnuMain;
            ClientSize = new Size(1024, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FormMainXp";
            Text = "Ký hồ sơ offline";
            mnuMain.ResumeLayout(false);
            mnuMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
