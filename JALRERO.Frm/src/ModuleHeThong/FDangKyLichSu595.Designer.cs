namespace JALRERO.Frm.ModuleHeThong
{
    partial class FDangKyLichSu595
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private Infragistics.Win.Misc.UltraButton btnLayDanhSach;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Label lblThongBao;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel pnlBottom;
        private Infragistics.Win.Misc.UltraLabel lblTongSo;
        private System.Windows.Forms.FlowLayoutPanel flpPhanTrang;
        private Infragistics.Win.Misc.UltraButton btnTrangDau;
        private Infragistics.Win.Misc.UltraButton btnTrangTruoc;
        private Infragistics.Win.Misc.UltraLabel lblPage;
        private Infragistics.Win.Misc.UltraButton btnTrangSau;
        private Infragistics.Win.Misc.UltraButton btnTrangCuoi;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDangKyLichSu595));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblThongBao = new System.Windows.Forms.Label();
            this.btnLayDanhSach = new Infragistics.Win.Misc.UltraButton();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblTongSo = new Infragistics.Win.Misc.UltraLabel();
            this.flpPhanTrang = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTrangDau = new Infragistics.Win.Misc.UltraButton();
            this.btnTrangTruoc = new Infragistics.Win.Misc.UltraButton();
            this.lblPage = new Infragistics.Win.Misc.UltraLabel();
            this.btnTrangSau = new Infragistics.Win.Misc.UltraButton();
            this.btnTrangCuoi = new Infragistics.Win.Misc.UltraButton();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.flpPhanTrang.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblThongBao);
            this.pnlTop.Controls.Add(this.btnLayDanhSach);
            this.pnlTop.Controls.Add(this.lblTieuDe);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1068, 86);
            this.pnlTop.TabIndex = 32;
            // 
            // lblThongBao
            // 
            this.lblThongBao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThongBao.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongBao.ForeColor = System.Drawing.Color.Red;
            this.lblThongBao.Location = new System.Drawing.Point(0, 43);
            this.lblThongBao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblThongBao.Name = "lblThongBao";
            this.lblThongBao.Size = new System.Drawing.Size(1068, 43);
            this.lblThongBao.TabIndex = 48;
            this.lblThongBao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLayDanhSach
            // 
            this.btnLayDanhSach.AcceptsFocus = false;
            this.btnLayDanhSach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.btnLayDanhSach.Appearance = appearance1;
            this.btnLayDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnLayDanhSach.Location = new System.Drawing.Point(921, 2);
            this.btnLayDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.btnLayDanhSach.Name = "btnLayDanhSach";
            this.btnLayDanhSach.Size = new System.Drawing.Size(144, 36);
            this.btnLayDanhSach.TabIndex = 3;
            this.btnLayDanhSach.Text = "Lấy danh sách";
            this.btnLayDanhSach.Click += new System.EventHandler(this.FDangKyLichSu_Click);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(206)))));
            this.lblTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTieuDe.ForeColor = System.Drawing.Color.White;
            this.lblTieuDe.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(1068, 43);
            this.lblTieuDe.TabIndex = 47;
            this.lblTieuDe.Text = "Lịch sử đăng ký";
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 86);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4, 17, 4, 17);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1068, 424);
            this.ugDanhSach.TabIndex = 33;
            this.ugDanhSach.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugDanhSach.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_ClickCellButton);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.lblTongSo);
            this.pnlBottom.Controls.Add(this.flpPhanTrang);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 510);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(5);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1068, 64);
            this.pnlBottom.TabIndex = 59;
            // 
            // lblTongSo
            // 
            this.lblTongSo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.lblTongSo.Appearance = appearance2;
            this.lblTongSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTongSo.Location = new System.Drawing.Point(7, 18);
            this.lblTongSo.Margin = new System.Windows.Forms.Padding(4);
            this.lblTongSo.Name = "lblTongSo";
            this.lblTongSo.Size = new System.Drawing.Size(139, 27);
            this.lblTongSo.TabIndex = 64;
            this.lblTongSo.Text = "Tổng số 0";
            // 
            // flpPhanTrang
            // 
            this.flpPhanTrang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flpPhanTrang.Controls.Add(this.btnTrangDau);
            this.flpPhanTrang.Controls.Add(this.btnTrangTruoc);
            this.flpPhanTrang.Controls.Add(this.lblPage);
            this.flpPhanTrang.Controls.Add(this.btnTrangSau);
            this.flpPhanTrang.Controls.Add(this.btnTrangCuoi);
            this.flpPhanTrang.Location = new System.Drawing.Point(407, 9);
            this.flpPhanTrang.Margin = new System.Windows.Forms.Padding(4);
            this.flpPhanTrang.Name = "flpPhanTrang";
            this.flpPhanTrang.Size = new System.Drawing.Size(269, 44);
            this.flpPhanTrang.TabIndex = 63;
            // 
            // btnTrangDau
            // 
            this.btnTrangDau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Chocolate;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.btnTrangDau.Appearance = appearance3;
            this.btnTrangDau.AutoRepeatDelay = 120;
            this.btnTrangDau.AutoRepeatInterval = 10;
            this.btnTrangDau.ImageSize = new System.Drawing.Size(20, 20);
            this.btnTrangDau.Location = new System.Drawing.Point(4, 4);
            this.btnTrangDau.Margin = new System.Windows.Forms.Padding(4);
            this.btnTrangDau.Name = "btnTrangDau";
            this.btnTrangDau.Size = new System.Drawing.Size(39, 38);
            this.btnTrangDau.TabIndex = 3;
            this.btnTrangDau.UseAppStyling = false;
            this.btnTrangDau.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnTrangDau.Click += new System.EventHandler(this.btnTate_Click);
            // 
            // btnTrangTruoc
            // 
            this.btnTrangTruoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.Chocolate;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.btnTrangTruoc.Appearance = appearance4;
            this.btnTrangTruoc.AutoRepeatDelay = 120;
            this.btnTrangTruoc.AutoRepeatInterval = 10;
            this.btnTrangTruoc.ImageSize = new System.Drawing.Size(20, 20);
            this.btnTrangTruoc.Location = new System.Drawing.Point(51, 4);
            this.btnTrangTruoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnTrangTruoc.Name = "btnTrangTruoc";
            this.btnTrangTruoc.Size = new System.Drawing.Size(39, 38);
            this.btnTrangTruoc.TabIndex = 2;
            this.btnTrangTruoc.UseAppStyling = false;
            this.btnTrangTruoc.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnTrangTruoc.Click += new System.EventHandler(this.btnLui_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.lblPage.Appearance = appearance5;
            this.lblPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPage.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPage.Location = new System.Drawing.Point(98, 4);
            this.lblPage.Margin = new System.Windows.Forms.Padding(4);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(71, 38);
            this.lblPage.TabIndex = 4;
            this.lblPage.Text = "1";
            // 
            // btnTrangSau
            // 
            this.btnTrangSau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Chocolate;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance6.Image = resources.GetObject("appearance6.Image");
            this.btnTrangSau.Appearance = appearance6;
            this.btnTrangSau.AutoRepeatDelay = 120;
            this.btnTrangSau.AutoRepeatInterval = 10;
            this.btnTrangSau.ImageSize = new System.Drawing.Size(20, 20);
            this.btnTrangSau.Location = new System.Drawing.Point(177, 4);
            this.btnTrangSau.Margin = new System.Windows.Forms.Padding(4);
            this.btnTrangSau.Name = "btnTrangSau";
            this.btnTrangSau.Size = new System.Drawing.Size(39, 38);
            this.btnTrangSau.TabIndex = 0;
            this.btnTrangSau.UseAppStyling = false;
            this.btnTrangSau.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnTrangSau.Click += new System.EventHandler(this.btnLuiTrang_Click);
            // 
            // btnTrangCuoi
            // 
            this.btnTrangCuoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Chocolate;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance7.Image = resources.GetObject("appearance7.Image");
            this.btnTrangCuoi.Appearance = appearance7;
            this.btnTrangCuoi.AutoRepeatDelay = 120;
            this.btnTrangCuoi.AutoRepeatInterval = 10;
            this.btnTrangCuoi.ImageSize = new System.Drawing.Size(20, 20);
            this.btnTrangCuoi.Location = new System.Drawing.Point(224, 4);
            this.btnTrangCuoi.Margin = new System.Windows.Forms.Padding(4);
            this.btnTrangCuoi.Name = "btnTrangCuoi";
            this.btnTrangCuoi.Size = new System.Drawing.Size(39, 38);
            this.btnTrangCuoi.TabIndex = 1;
            this.btnTrangCuoi.UseAppStyling = false;
            this.btnTrangCuoi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnTrangCuoi.Click += new System.EventHandler(this.btnDen_click);
            // 
            // FDangKyLichSu595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FDangKyLichSu595";
            this.Size = new System.Drawing.Size(1068, 574);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.flpPhanTrang.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
