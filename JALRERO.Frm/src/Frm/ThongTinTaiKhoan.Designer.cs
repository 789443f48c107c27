namespace JALRERO.Frm.Frm
{
    partial class ThongTinTaiKhoan
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            this.tabPageThongTin = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grpThongTin = new System.Windows.Forms.GroupBox();
            this.txtThoiHan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtGoiSanPham = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenDangNhap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lnkDoiThongTin = new System.Windows.Forms.LinkLabel();
            this.lblThongBao2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblThongBao1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblGoiSanPham = new Infragistics.Win.Misc.UltraLabel();
            this.lblThoiHan = new Infragistics.Win.Misc.UltraLabel();
            this.lblTenNguoiDung = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonVi = new Infragistics.Win.Misc.UltraLabel();
            this.tabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabPageThongTin.SuspendLayout();
            this.grpThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThoiHan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiSanPham)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDangNhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageThongTin
            // 
            this.tabPageThongTin.Controls.Add(this.grpThongTin);
            this.tabPageThongTin.Location = new System.Drawing.Point(1, 27);
            this.tabPageThongTin.Name = "JFI477bwUt";
            this.tabPageThongTin.Size = new System.Drawing.Size(879, 504);
            // 
            // grpThongTin
            // 
            this.grpThongTin.BackColor = System.Drawing.Color.White;
            this.grpThongTin.Controls.Add(this.txtThoiHan);
            this.grpThongTin.Controls.Add(this.txtGoiSanPham);
            this.grpThongTin.Controls.Add(this.txtTenDonVi);
            this.grpThongTin.Controls.Add(this.txtTenDangNhap);
            this.grpThongTin.Controls.Add(this.lnkDoiThongTin);
            this.grpThongTin.Controls.Add(this.lblThongBao2);
            this.grpThongTin.Controls.Add(this.lblThongBao1);
            this.grpThongTin.Controls.Add(this.lblGoiSanPham);
            this.grpThongTin.Controls.Add(this.lblThoiHan);
            this.grpThongTin.Controls.Add(this.lblTenNguoiDung);
            this.grpThongTin.Controls.Add(this.lblDonVi);
            this.grpThongTin.Location = new System.Drawing.Point(28, 2);
            this.grpThongTin.Name = "rb74zmolnT";
            this.grpThongTin.Size = new System.Drawing.Size(719, 217);
            this.grpThongTin.TabIndex = 2;
            this.grpThongTin.TabStop = false;
            this.grpThongTin.Enter += new System.EventHandler(this.grpThongTin_Enter);
            // 
            // txtThoiHan
            // 
            this.txtThoiHan.Location = new System.Drawing.Point(182, 140);
            this.txtThoiHan.Name = "kKFo5pkH4J";
            this.txtThoiHan.ReadOnly = true;
            this.txtThoiHan.Size = new System.Drawing.Size(452, 27);
            this.txtThoiHan.TabIndex = 53;
            // 
            // txtGoiSanPham
            // 
            this.txtGoiSanPham.Location = new System.Drawing.Point(183, 103);
            this.txtGoiSanPham.Name = "LUZoVpRIHH";
            this.txtGoiSanPham.ReadOnly = true;
            this.txtGoiSanPham.Size = new System.Drawing.Size(451, 27);
            this.txtGoiSanPham.TabIndex = 52;
            // 
            // txtTenDonVi
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDonVi.Appearance = appearance1;
            this.txtTenDonVi.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDonVi.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtTenDonVi.Location = new System.Drawing.Point(182, 70);
            this.txtTenDonVi.MaxLength = 255;
            this.txtTenDonVi.Name = "dm5osjE04s";
            this.txtTenDonVi.ReadOnly = true;
            this.txtTenDonVi.Size = new System.Drawing.Size(452, 27);
            this.txtTenDonVi.TabIndex = 51;
            // 
            // txtTenDangNhap
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDangNhap.Appearance = appearance2;
            this.txtTenDangNhap.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDangNhap.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtTenDangNhap.Location = new System.Drawing.Point(181, 31);
            this.txtTenDangNhap.MaxLength = 255;
            this.txtTenDangNhap.Name = "nmKo38I2tl";
            this.txtTenDangNhap.ReadOnly = true;
            this.txtTenDangNhap.Size = new System.Drawing.Size(453, 27);
            this.txtTenDangNhap.TabIndex = 50;
            // 
            // lnkDoiThongTin
            // 
            this.lnkDoiThongTin.AutoSize = true;
            this.lnkDoiThongTin.Location = new System.Drawing.Point(179, 183);
            this.lnkDoiThongTin.Name = "xioouki271";
            this.lnkDoiThongTin.Size = new System.Drawing.Size(123, 19);
            this.lnkDoiThongTin.TabIndex = 8;
            this.lnkDoiThongTin.TabStop = true;
            this.lnkDoiThongTin.Text = "Đổi tên đăng nhập/ Đồi mật khẩu";
            this.lnkDoiThongTin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDoiThongTin_LinkClicked);
            // 
            // lblThongBao2
            // 
            this.lblThongBao2.AutoSize = true;
            this.lblThongBao2.Location = new System.Drawing.Point(165, 119);
            this.lblThongBao2.Name = "XcLow9SGmY";
            this.lblThongBao2.Size = new System.Drawing.Size(0, 0);
            this.lblThongBao2.TabIndex = 7;
            // 
            // lblThongBao1
            // 
            this.lblThongBao1.AutoSize = true;
            this.lblThongBao1.Location = new System.Drawing.Point(165, 92);
            this.lblThongBao1.Name = "thhocl5OZY";
            this.lblThongBao1.Size = new System.Drawing.Size(0, 0);
            this.lblThongBao1.TabIndex = 6;
            // 
            // lblGoiSanPham
            // 
            this.lblGoiSanPham.AutoSize = true;
            this.lblGoiSanPham.Location = new System.Drawing.Point(61, 147);
            this.lblGoiSanPham.Name = "aNDoKYBd5c";
            this.lblGoiSanPham.Size = new System.Drawing.Size(118, 20);
            this.lblGoiSanPham.TabIndex = 3;
            this.lblGoiSanPham.Text = "Gói sản phẩm:";
            // 
            // lblThoiHan
            // 
            this.lblThoiHan.AutoSize = true;
            this.lblThoiHan.Location = new System.Drawing.Point(60, 108);
            this.lblThoiHan.Name = "dxgoxIfNsh";
            this.lblThoiHan.Size = new System.Drawing.Size(120, 20);
            this.lblThoiHan.TabIndex = 2;
            this.lblThoiHan.Text = "Thời hạn gói :";
            // 
            // lblTenNguoiDung
            // 
            this.lblTenNguoiDung.AutoSize = true;
            this.lblTenNguoiDung.Location = new System.Drawing.Point(59, 73);
            this.lblTenNguoiDung.Name = "CnroRuWgAt";
            this.lblTenNguoiDung.Size = new System.Drawing.Size(119, 20);
            this.lblTenNguoiDung.TabIndex = 1;
            this.lblTenNguoiDung.Text = "Tên người dùng:";
            // 
            // lblDonVi
            // 
            this.lblDonVi.AutoSize = true;
            this.lblDonVi.Location = new System.Drawing.Point(76, 34);
            this.lblDonVi.Name = "pUlo0jCOuA";
            this.lblDonVi.Size = new System.Drawing.Size(103, 20);
            this.lblDonVi.TabIndex = 0;
            this.lblDonVi.Text = "Đơn vị sử dụng:";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabSharedControlsPage);
            this.tabMain.Controls.Add(this.tabPageThongTin);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "osj4OeUuV2";
            this.tabMain.SharedControlsPage = this.tabSharedControlsPage;
            this.tabMain.Size = new System.Drawing.Size(883, 534);
            this.tabMain.TabIndex = 0;
            ultraTab1.TabPage = this.tabPageThongTin;
            ultraTab1.Text = "ultraTab1";
            this.tabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // tabSharedControlsPage
            // 
            this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSharedControlsPage.Name = "JTd4IbuVuN";
            this.tabSharedControlsPage.Size = new System.Drawing.Size(879, 504);
            // 
            // ThongTinTaiKhoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "ThongTinTaiKhoan";
            this.Size = new System.Drawing.Size(883, 534);
            this.tabPageThongTin.ResumeLayout(false);
            this.grpThongTin.ResumeLayout(false);
            this.grpThongTin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThoiHan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiSanPham)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDangNhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageThongTin;
        private System.Windows.Forms.GroupBox grpThongTin;
        private System.Windows.Forms.LinkLabel lnkDoiThongTin;
        private Infragistics.Win.Misc.UltraLabel lblThongBao2;
        private Infragistics.Win.Misc.UltraLabel lblThongBao1;
        private Infragistics.Win.Misc.UltraLabel lblGoiSanPham;
        private Infragistics.Win.Misc.UltraLabel lblThoiHan;
        private Infragistics.Win.Misc.UltraLabel lblTenNguoiDung;
        private Infragistics.Win.Misc.UltraLabel lblDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDangNhap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThoiHan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGoiSanPham;
    }
}
