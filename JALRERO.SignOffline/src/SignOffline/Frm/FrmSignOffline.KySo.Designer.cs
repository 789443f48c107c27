using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    /// <summary>
    /// Bố cục màn hình ký hồ sơ (các trường khai báo ở FrmSignOffline.cs): chọn file .zip kết xuất, đọc, lưới hồ sơ, Ký / Ký &amp; gửi.
    /// </summary>
    public partial class FrmSignOffline
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFile = new UltraPanel();
            this.lblFile = new UltraLabel();
            this.txtFile = new UltraTextEditor();
            this.btnChonFile = new UltraButton();
            this.btnDocFile = new UltraButton();
            this.pnlMain = new UltraPanel();
            this.grdHoSo = new UltraGrid();
            this.pnlButton = new UltraPanel();
            this.lblTrangThai = new UltraLabel();
            this.prbTienDo = new UltraProgressBar();
            this.btnKy = new UltraButton();
            this.btnKyGui = new UltraButton();
            this.ofdFile = new OpenFileDialog();
            // Sized before their children are placed, so that right-anchored children keep their place.
            this.pnlFile.Size = new Size(1008, 45);
            this.pnlButton.Size = new Size(1008, 80);
            this.pnlFile.ClientArea.SuspendLayout();
            this.pnlFile.SuspendLayout();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHoSo)).BeginInit();
            this.pnlButton.ClientArea.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFile
            // 
            this.pnlFile.ClientArea.Controls.Add(this.lblFile);
            this.pnlFile.ClientArea.Controls.Add(this.txtFile);
            this.pnlFile.ClientArea.Controls.Add(this.btnChonFile);
            this.pnlFile.ClientArea.Controls.Add(this.btnDocFile);
            this.pnlFile.Dock = DockStyle.Top;
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.TabIndex = 0;
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(10, 13);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(90, 20);
            this.lblFile.Text = "File hồ sơ:";
            // 
            // txtFile
            // 
            this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFile.Location = new Point(105, 10);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(660, 24);
            this.txtFile.TabIndex = 1;
            // 
            // btnChonFile
            // 
            this.btnChonFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnChonFile.Location = new Point(775, 9);
            this.btnChonFile.Name = "btnChonFile";
            this.btnChonFile.Size = new Size(105, 27);
            this.btnChonFile.TabIndex = 2;
            this.btnChonFile.Text = "Chọn file";
            this.btnChonFile.Click += new System.EventHandler(this.HeThongCtrl_Load);
            // 
            // btnDocFile
            // 
            this.btnDocFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDocFile.Location = new Point(890, 9);
            this.btnDocFile.Name = "btnDocFile";
            this.btnDocFile.Size = new Size(105, 27);
            this.btnDocFile.TabIndex = 3;
            this.btnDocFile.Text = "Đọc file";
            this.btnDocFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.ClientArea.Controls.Add(this.grdHoSo);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 1;
            // 
            // grdHoSo
            // 
            this.grdHoSo.Dock = DockStyle.Fill;
            this.grdHoSo.Name = "grdHoSo";
            this.grdHoSo.TabIndex = 0;
            this.grdHoSo.InitializeLayout += new InitializeLayoutEventHandler(this.Grid_InitializeLayout);
            this.grdHoSo.InitializeRow += new InitializeRowEventHandler(this.Grid_InitializeRow);
            this.grdHoSo.ClickCellButton += new CellEventHandler(this.gridDanhSachHoSo_MouseDown);
            this.grdHoSo.ClickCell += new ClickCellEventHandler(this.gridDanhSach_ClickCell);
            this.grdHoSo.CellChange += new CellEventHandler(this.gridDanhSachHoSo_CellChange);
            // 
            // pnlButton
            // 
            this.pnlButton.ClientArea.Controls.Add(this.lblTrangThai);
            this.pnlButton.ClientArea.Controls.Add(this.prbTienDo);
            this.pnlButton.ClientArea.Controls.Add(this.btnKy);
            this.pnlButton.ClientArea.Controls.Add(this.btnKyGui);
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.TabIndex = 2;
            // 
            // lblTrangThai
            // 
            this.lblTrangThai.Location = new Point(10, 8);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.Size = new Size(600, 20);
            // 
            // prbTienDo
            // 
            this.prbTienDo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.prbTienDo.Location = new Point(10, 30);
            this.prbTienDo.Name = "prbTienDo";
            this.prbTienDo.Size = new Size(750, 24);
            // 
            // btnKy
            // 
            this.btnKy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnKy.Location = new Point(775, 28);
            this.btnKy.Name = "btnKy";
            this.btnKy.Size = new Size(105, 30);
            this.btnKy.TabIndex = 0;
            this.btnKy.Text = "Ký";
            this.btnKy.Click += new System.EventHandler(this.btnKy_Click);
            // 
            // btnKyGui
            // 
            this.btnKyGui.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnKyGui.Location = new Point(890, 28);
            this.btnKyGui.Name = "btnKyGui";
            this.btnKyGui.Size = new Size(105, 30);
            this.btnKyGui.TabIndex = 1;
            this.btnKyGui.Text = "Ký && gửi";
            this.btnKyGui.Click += new System.EventHandler(this.btnKyGui_Click);
            // 
            // ofdFile
            // 
            this.ofdFile.Filter = "File hồ sơ (*.zip)|*.zip";
            // 
            // FrmSignOffline
            // 
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.pnlButton);
            this.Name = "FrmSignOffline";
            this.Size = new Size(1008, 500);
            this.pnlFile.ClientArea.ResumeLayout(false);
            this.pnlFile.ResumeLayout(false);
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHoSo)).EndInit();
            this.pnlButton.ClientArea.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
