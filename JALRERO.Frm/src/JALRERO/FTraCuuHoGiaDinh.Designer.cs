using JALRERO.Frm.Utils;
using JALRERO.Frm.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO
{
    partial class FTraCuuHoGiaDinh
    {
        private Label lbTitle;
        private Panel pnlMain;
        internal Button btnThoat;
        private Infragistics.Win.Misc.UltraButton btnChonNhanSu;
        private ProgressBar pbarCountData;
        private Infragistics.Win.Misc.UltraButton btnCapNhatVaoDanhSach;
        private Infragistics.Win.Misc.UltraButton btnTraCuu;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private Infragistics.Win.Misc.UltraButton btnTraCuuMaSoDRAROLORTheoTieuChi;
        private Infragistics.Win.Misc.UltraButton btnLayMaSoDRAROLOR;
        private Infragistics.Win.Misc.UltraButton btnXoaDanhSach;

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTraCuuHoGiaDinh));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnXoaDanhSach = new Infragistics.Win.Misc.UltraButton();
            this.btnLayMaSoDRAROLOR = new Infragistics.Win.Misc.UltraButton();
            this.btnTraCuuMaSoDRAROLORTheoTieuChi = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnChonNhanSu = new Infragistics.Win.Misc.UltraButton();
            this.btnTraCuu = new Infragistics.Win.Misc.UltraButton();
            this.pbarCountData = new System.Windows.Forms.ProgressBar();
            this.btnCapNhatVaoDanhSach = new Infragistics.Win.Misc.UltraButton();
            this.btnThoat = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(158)))));
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(2, 2);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lbTitle.Size = new System.Drawing.Size(1018, 31);
            this.lbTitle.TabIndex = 280;
            this.lbTitle.Text = "NSDMT  -  Tra cứu mã số bảo hiểm xã hội cho người lao động";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.btnXoaDanhSach);
            this.pnlMain.Controls.Add(this.btnLayMaSoDRAROLOR);
            this.pnlMain.Controls.Add(this.btnTraCuuMaSoDRAROLORTheoTieuChi);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.ultraGrid);
            this.pnlMain.Controls.Add(this.btnChonNhanSu);
            this.pnlMain.Controls.Add(this.btnTraCuu);
            this.pnlMain.Controls.Add(this.pbarCountData);
            this.pnlMain.Controls.Add(this.btnCapNhatVaoDanhSach);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(2, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1018, 497);
            this.pnlMain.TabIndex = 281;
            // 
            // btnXoaDanhSach
            // 
            appearance1.Image = Resources.UFE6CMEMbb();
            this.btnXoaDanhSach.Appearance = appearance1;
            this.btnXoaDanhSach.Location = new System.Drawing.Point(911, 12);
            this.btnXoaDanhSach.Name = "btnXoaDanhSach";
            this.btnXoaDanhSach.Size = new System.Drawing.Size(100, 35);
            this.btnXoaDanhSach.TabIndex = 63;
            this.btnXoaDanhSach.Text = " Xóa danh sách";
            this.btnXoaDanhSach.Click += new System.EventHandler(this.btnXoaDanhSach_Click);
            // 
            // btnLayMaSoDRAROLOR
            // 
            appearance2.Image = Resources.x0nkTWAWV4();
            this.btnLayMaSoDRAROLOR.Appearance = appearance2;
            this.btnLayMaSoDRAROLOR.Location = new System.Drawing.Point(925, 457);
            this.btnLayMaSoDRAROLOR.Name = "btnLayMaSoDRAROLOR";
            this.btnLayMaSoDRAROLOR.Size = new System.Drawing.Size(83, 35);
            this.btnLayMaSoDRAROLOR.TabIndex = 62;
            this.btnLayMaSoDRAROLOR.Text = "Đóng";
            // 
            // btnTraCuuMaSoDRAROLORTheoTieuChi
            // 
            appearance3.Image = Resources.TZq6Db2CL3();
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Appearance = appearance3;
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Location = new System.Drawing.Point(10, 457);
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Name = "btnTraCuuMaSoDRAROLORTheoTieuChi";
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Size = new System.Drawing.Size(231, 35);
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.TabIndex = 61;
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Text = " Tra cứu mã số bảo hiểm xã hội theo tiêu chí";
            this.btnTraCuuMaSoDRAROLORTheoTieuChi.Click += new System.EventHandler(this.btnTraCuuMaSoDRAROLORTheoTieuChi_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Thông tin tra cứu To/ Ho/ Ngày sinh";
            // 
            // ultraGrid
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance4;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ultraGrid.DisplayLayout.CaptionAppearance = appearance5;
            this.ultraGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ultraGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTopWithTabRepeat;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.Color.Blue;
            appearance6.BackColor2 = System.Drawing.Color.Blue;
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraGrid.Location = new System.Drawing.Point(10, 97);
            this.ultraGrid.Margin = new System.Windows.Forms.Padding(2);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(998, 355);
            this.ultraGrid.TabIndex = 60;
            this.ultraGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            this.ultraGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid_InitializeRow);
            this.ultraGrid.AfterExitEditMode += new System.EventHandler(this.ultraGrid_AfterExitEditMode);
            // 
            // btnChonNhanSu
            // 
            appearance7.Image = resources.GetObject("appearance7.Image");
            this.btnChonNhanSu.Appearance = appearance7;
            this.btnChonNhanSu.Location = new System.Drawing.Point(10, 12);
            this.btnChonNhanSu.Name = "btnChonNhanSu";
            this.btnChonNhanSu.Size = new System.Drawing.Size(210, 35);
            this.btnChonNhanSu.TabIndex = 3;
            this.btnChonNhanSu.Text = " Chọn nhân sự";
            this.btnChonNhanSu.Click += new System.EventHandler(this.btnChonNhanSu_Click);
            // 
            // btnTraCuu
            // 
            appearance8.Image = resources.GetObject("appearance8.Image");
            this.btnTraCuu.Appearance = appearance8;
            this.btnTraCuu.Location = new System.Drawing.Point(226, 12);
            this.btnTraCuu.Name = "btnTraCuu";
            this.btnTraCuu.Size = new System.Drawing.Size(299, 35);
            this.btnTraCuu.TabIndex = 1;
            this.btnTraCuu.Text = " Tra cứu mã số bảo hiểm xã hội cho người lao động";
            this.btnTraCuu.Click += new System.EventHandler(this.btnTraCuu_Click);
            // 
            // pbarCountData
            // 
            this.pbarCountData.Location = new System.Drawing.Point(10, 53);
            this.pbarCountData.Name = "pbarCountData";
            this.pbarCountData.Size = new System.Drawing.Size(998, 24);
            this.pbarCountData.TabIndex = 2;
            // 
            // btnCapNhatVaoDanhSach
            // 
            appearance9.Image = resources.GetObject("appearance9.Image");
            this.btnCapNhatVaoDanhSach.Appearance = appearance9;
            this.btnCapNhatVaoDanhSach.Location = new System.Drawing.Point(531, 12);
            this.btnCapNhatVaoDanhSach.Name = "btnCapNhatVaoDanhSach";
            this.btnCapNhatVaoDanhSach.Size = new System.Drawing.Size(260, 35);
            this.btnCapNhatVaoDanhSach.TabIndex = 1;
            this.btnCapNhatVaoDanhSach.Text = " Cập nhật vào danh sách";
            this.btnCapNhatVaoDanhSach.Click += new System.EventHandler(this.btnCapNhatVaoDanhSach_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.BackColor = System.Drawing.Color.Transparent;
            this.btnThoat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnThoat.BackgroundImage")));
            this.btnThoat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnThoat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnThoat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThoat.Location = new System.Drawing.Point(995, 6);
            this.btnThoat.Margin = new System.Windows.Forms.Padding(0);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(20, 20);
            this.btnThoat.TabIndex = 282;
            this.btnThoat.UseVisualStyleBackColor = false;
            // 
            // FTraCuuHoGiaDinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(158)))));
            this.ClientSize = new System.Drawing.Size(1022, 532);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lbTitle);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FTraCuuHoGiaDinh";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NSDMT  -  Tra cứu mã số bảo hiểm xã hội cho người lao động";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
