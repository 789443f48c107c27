namespace JALRERO.Frm.Frm
{
    public sealed partial class FDangKySDThayDoi_HN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDangKySDThayDoi_HN));
            this.pnlDonVi = new System.Windows.Forms.Panel();
            this.lblDonVi1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTieuDeDonVi = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonVi1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboDonVi3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDonVi2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonVi3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonVi2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDonVi2Phai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDonVi2Phai = new Infragistics.Win.Misc.UltraLabel();
            this.pnlCongDan = new System.Windows.Forms.Panel();
            this.lblSoGiayToCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoGiayToCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTieuDeCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.dteNgayKhacCongDan = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblHoTenCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgayKhacCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtHoTenCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboSoDienThoaiCongDan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCoQuanCapCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoDienThoaiCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtCoQuanCapCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteNoiCapCongDan = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNgaySinhCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoiCapCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgay1CongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmailCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteNgay1CongDan = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblEmailCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgay2CongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayCapCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteNgay2CongDan = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNgayCapCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.lblQuocTichCongDan = new Infragistics.Win.Misc.UltraLabel();
            this.txtDong5CongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtQuocTichCongDan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDong5CongDan = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSuaThongTin = new System.Windows.Forms.Panel();
            this.btnDangKy = new Infragistics.Win.Misc.UltraButton();
            this.lblSoGiayTo = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoGiayTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTieuDeSua = new Infragistics.Win.Misc.UltraLabel();
            this.btnXuatBaoCao = new Infragistics.Win.Misc.UltraButton();
            this.cboSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblThongTin = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoDienThoai = new Infragistics.Win.Misc.UltraLabel();
            this.lblHoTen = new Infragistics.Win.Misc.UltraLabel();
            this.dteNoiCap = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtHoTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNoiCap = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoQuanCap = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCoQuanCap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEmail = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgaySinh = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayCap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgay1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgayCap = new Infragistics.Win.Misc.UltraLabel();
            this.dteNgay1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDong5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgay2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDong5 = new Infragistics.Win.Misc.UltraLabel();
            this.dteNgay2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtQuocTich = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblQuocTich = new Infragistics.Win.Misc.UltraLabel();
            this.pnlDonVi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDonVi3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi2Phai)).BeginInit();
            this.pnlCongDan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayToCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgayKhacCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTenCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoDienThoaiCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanCapCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNoiCapCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay1CongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCapCongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay2CongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDong5CongDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuocTichCongDan)).BeginInit();
            this.pnlSuaThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoDienThoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNoiCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDong5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuocTich)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDonVi
            // 
            this.pnlDonVi.BackColor = System.Drawing.Color.White;
            this.pnlDonVi.Controls.Add(this.lblDonVi1);
            this.pnlDonVi.Controls.Add(this.lblTieuDeDonVi);
            this.pnlDonVi.Controls.Add(this.txtDonVi1);
            this.pnlDonVi.Controls.Add(this.cboDonVi3);
            this.pnlDonVi.Controls.Add(this.lblDonVi2);
            this.pnlDonVi.Controls.Add(this.lblDonVi3);
            this.pnlDonVi.Controls.Add(this.txtDonVi2);
            this.pnlDonVi.Controls.Add(this.txtDonVi2Phai);
            this.pnlDonVi.Controls.Add(this.lblDonVi2Phai);
            this.pnlDonVi.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDonVi.Location = new System.Drawing.Point(0, 0);
            this.pnlDonVi.Name = "pnlDonVi";
            this.pnlDonVi.Size = new System.Drawing.Size(1086, 117);
            this.pnlDonVi.TabIndex = 241;
            // 
            // lblDonVi1
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi1.Appearance = appearance1;
            this.lblDonVi1.AutoSize = true;
            this.lblDonVi1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonVi1.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi1.Location = new System.Drawing.Point(10, 34);
            this.lblDonVi1.Name = "lblDonVi1";
            this.lblDonVi1.Size = new System.Drawing.Size(82, 19);
            this.lblDonVi1.TabIndex = 191;
            this.lblDonVi1.Text = "";
            // 
            // lblTieuDeDonVi
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTieuDeDonVi.Appearance = appearance2;
            this.lblTieuDeDonVi.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTieuDeDonVi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDeDonVi.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTieuDeDonVi.ForeColor = System.Drawing.Color.White;
            this.lblTieuDeDonVi.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDeDonVi.Name = "lblTieuDeDonVi";
            this.lblTieuDeDonVi.Size = new System.Drawing.Size(1086, 28);
            this.lblTieuDeDonVi.TabIndex = 48;
            this.lblTieuDeDonVi.Text = "";
            this.lblTieuDeDonVi.WrapText = false;
            // 
            // txtDonVi1
            // 
            this.txtDonVi1.AutoSize = false;
            this.txtDonVi1.Enabled = false;
            this.txtDonVi1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonVi1.Location = new System.Drawing.Point(233, 34);
            this.txtDonVi1.Name = "txtDonVi1";
            this.txtDonVi1.Size = new System.Drawing.Size(368, 20);
            this.txtDonVi1.TabIndex = 222;
            // 
            // cboDonVi3
            // 
            this.cboDonVi3.Enabled = false;
            this.cboDonVi3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDonVi3.Location = new System.Drawing.Point(233, 86);
            this.cboDonVi3.Name = "cboDonVi3";
            this.cboDonVi3.Size = new System.Drawing.Size(368, 26);
            this.cboDonVi3.TabIndex = 234;
            // 
            // lblDonVi2
            // 
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi2.Appearance = appearance3;
            this.lblDonVi2.AutoSize = true;
            this.lblDonVi2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonVi2.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi2.Location = new System.Drawing.Point(10, 60);
            this.lblDonVi2.Name = "lblDonVi2";
            this.lblDonVi2.Size = new System.Drawing.Size(72, 19);
            this.lblDonVi2.TabIndex = 214;
            this.lblDonVi2.Text = "";
            // 
            // lblDonVi3
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi3.Appearance = appearance4;
            this.lblDonVi3.AutoSize = true;
            this.lblDonVi3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonVi3.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi3.Location = new System.Drawing.Point(10, 88);
            this.lblDonVi3.Name = "lblDonVi3";
            this.lblDonVi3.Size = new System.Drawing.Size(152, 19);
            this.lblDonVi3.TabIndex = 197;
            this.lblDonVi3.Text = "";
            // 
            // txtDonVi2
            // 
            this.txtDonVi2.AutoSize = false;
            this.txtDonVi2.Enabled = false;
            this.txtDonVi2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonVi2.Location = new System.Drawing.Point(233, 60);
            this.txtDonVi2.Name = "txtDonVi2";
            this.txtDonVi2.Size = new System.Drawing.Size(141, 20);
            this.txtDonVi2.TabIndex = 232;
            // 
            // txtDonVi2Phai
            // 
            this.txtDonVi2Phai.AutoSize = false;
            this.txtDonVi2Phai.Enabled = false;
            this.txtDonVi2Phai.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonVi2Phai.Location = new System.Drawing.Point(475, 60);
            this.txtDonVi2Phai.Name = "txtDonVi2Phai";
            this.txtDonVi2Phai.Size = new System.Drawing.Size(126, 20);
            this.txtDonVi2Phai.TabIndex = 231;
            // 
            // lblDonVi2Phai
            // 
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi2Phai.Appearance = appearance5;
            this.lblDonVi2Phai.AutoSize = true;
            this.lblDonVi2Phai.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonVi2Phai.ForeColor = System.Drawing.Color.Black;
            this.lblDonVi2Phai.Location = new System.Drawing.Point(380, 60);
            this.lblDonVi2Phai.Name = "lblDonVi2Phai";
            this.lblDonVi2Phai.Size = new System.Drawing.Size(79, 19);
            this.lblDonVi2Phai.TabIndex = 194;
            this.lblDonVi2Phai.Text = "";
            // 
            // pnlCongDan
            // 
            this.pnlCongDan.BackColor = System.Drawing.Color.White;
            this.pnlCongDan.Controls.Add(this.lblSoGiayToCongDan);
            this.pnlCongDan.Controls.Add(this.txtSoGiayToCongDan);
            this.pnlCongDan.Controls.Add(this.lblTieuDeCongDan);
            this.pnlCongDan.Controls.Add(this.dteNgayKhacCongDan);
            this.pnlCongDan.Controls.Add(this.lblHoTenCongDan);
            this.pnlCongDan.Controls.Add(this.lblNgayKhacCongDan);
            this.pnlCongDan.Controls.Add(this.txtHoTenCongDan);
            this.pnlCongDan.Controls.Add(this.cboSoDienThoaiCongDan);
            this.pnlCongDan.Controls.Add(this.lblCoQuanCapCongDan);
            this.pnlCongDan.Controls.Add(this.lblSoDienThoaiCongDan);
            this.pnlCongDan.Controls.Add(this.txtCoQuanCapCongDan);
            this.pnlCongDan.Controls.Add(this.dteNoiCapCongDan);
            this.pnlCongDan.Controls.Add(this.lblNgaySinhCongDan);
            this.pnlCongDan.Controls.Add(this.lblNoiCapCongDan);
            this.pnlCongDan.Controls.Add(this.lblNgay1CongDan);
            this.pnlCongDan.Controls.Add(this.txtEmailCongDan);
            this.pnlCongDan.Controls.Add(this.dteNgay1CongDan);
            this.pnlCongDan.Controls.Add(this.lblEmailCongDan);
            this.pnlCongDan.Controls.Add(this.lblNgay2CongDan);
            this.pnlCongDan.Controls.Add(this.txtNgayCapCongDan);
            this.pnlCongDan.Controls.Add(this.dteNgay2CongDan);
            this.pnlCongDan.Controls.Add(this.lblNgayCapCongDan);
            this.pnlCongDan.Controls.Add(this.lblQuocTichCongDan);
            this.pnlCongDan.Controls.Add(this.txtDong5CongDan);
            this.pnlCongDan.Controls.Add(this.txtQuocTichCongDan);
            this.pnlCongDan.Controls.Add(this.lblDong5CongDan);
            this.pnlCongDan.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCongDan.Location = new System.Drawing.Point(0, 117);
            this.pnlCongDan.Name = "pnlCongDan";
            this.pnlCongDan.Size = new System.Drawing.Size(1086, 201);
            this.pnlCongDan.TabIndex = 242;
            // 
            // lblSoGiayToCongDan
            // 
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.lblSoGiayToCongDan.Appearance = appearance6;
            this.lblSoGiayToCongDan.AutoSize = true;
            this.lblSoGiayToCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoGiayToCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblSoGiayToCongDan.Location = new System.Drawing.Point(10, 40);
            this.lblSoGiayToCongDan.Name = "lblSoGiayToCongDan";
            this.lblSoGiayToCongDan.Size = new System.Drawing.Size(169, 19);
            this.lblSoGiayToCongDan.TabIndex = 191;
            this.lblSoGiayToCongDan.Text = "số CMND/Thẻ CCCD/Hộ chiếu";
            // 
            // txtSoGiayToCongDan
            // 
            this.txtSoGiayToCongDan.AutoSize = false;
            this.txtSoGiayToCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoGiayToCongDan.Location = new System.Drawing.Point(233, 40);
            this.txtSoGiayToCongDan.Name = "txtSoGiayToCongDan";
            this.txtSoGiayToCongDan.ShowOverflowIndicator = true;
            this.txtSoGiayToCongDan.Size = new System.Drawing.Size(368, 20);
            this.txtSoGiayToCongDan.TabIndex = 222;
            // 
            // lblTieuDeCongDan
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance7.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTieuDeCongDan.Appearance = appearance7;
            this.lblTieuDeCongDan.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTieuDeCongDan.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDeCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTieuDeCongDan.ForeColor = System.Drawing.Color.White;
            this.lblTieuDeCongDan.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDeCongDan.Name = "lblTieuDeCongDan";
            this.lblTieuDeCongDan.Size = new System.Drawing.Size(1086, 28);
            this.lblTieuDeCongDan.TabIndex = 48;
            this.lblTieuDeCongDan.Text = "THÔNG TIN CÁ NHÂN CỦA CÔNG DÂN";
            this.lblTieuDeCongDan.WrapText = false;
            // 
            // dteNgayKhacCongDan
            // 
            this.dteNgayKhacCongDan.AutoSize = false;
            this.dteNgayKhacCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dteNgayKhacCongDan.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNgayKhacCongDan.Location = new System.Drawing.Point(785, 145);
            this.dteNgayKhacCongDan.MaskInput = "";
            this.dteNgayKhacCongDan.Name = "dteNgayKhacCongDan";
            this.dteNgayKhacCongDan.Nullable = true;
            this.dteNgayKhacCongDan.Size = new System.Drawing.Size(106, 20);
            this.dteNgayKhacCongDan.TabIndex = 245;
            this.dteNgayKhacCongDan.Value = null;
            // 
            // lblHoTenCongDan
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.lblHoTenCongDan.Appearance = appearance8;
            this.lblHoTenCongDan.AutoSize = true;
            this.lblHoTenCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHoTenCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblHoTenCongDan.Location = new System.Drawing.Point(10, 66);
            this.lblHoTenCongDan.Name = "lblHoTenCongDan";
            this.lblHoTenCongDan.Size = new System.Drawing.Size(221, 19);
            this.lblHoTenCongDan.TabIndex = 194;
            this.lblHoTenCongDan.Text = "Họ, đệm, tên";
            // 
            // lblNgayKhacCongDan
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.lblNgayKhacCongDan.Appearance = appearance9;
            this.lblNgayKhacCongDan.AutoSize = true;
            this.lblNgayKhacCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayKhacCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblNgayKhacCongDan.Location = new System.Drawing.Point(616, 145);
            this.lblNgayKhacCongDan.Name = "lblNgayKhacCongDan";
            this.lblNgayKhacCongDan.Size = new System.Drawing.Size(96, 19);
            this.lblNgayKhacCongDan.TabIndex = 244;
            this.lblNgayKhacCongDan.Text = "";
            // 
            // txtHoTenCongDan
            // 
            this.txtHoTenCongDan.AutoSize = false;
            this.txtHoTenCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoTenCongDan.Location = new System.Drawing.Point(233, 66);
            this.txtHoTenCongDan.Name = "txtHoTenCongDan";
            this.txtHoTenCongDan.ShowOverflowIndicator = true;
            this.txtHoTenCongDan.Size = new System.Drawing.Size(368, 20);
            this.txtHoTenCongDan.TabIndex = 227;
            // 
            // cboSoDienThoaiCongDan
            // 
            this.cboSoDienThoaiCongDan.AutoSize = false;
            this.cboSoDienThoaiCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSoDienThoaiCongDan.Location = new System.Drawing.Point(233, 171);
            this.cboSoDienThoaiCongDan.Name = "cboSoDienThoaiCongDan";
            this.cboSoDienThoaiCongDan.Size = new System.Drawing.Size(368, 20);
            this.cboSoDienThoaiCongDan.TabIndex = 243;
            // 
            // lblCoQuanCapCongDan
            // 
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.lblCoQuanCapCongDan.Appearance = appearance10;
            this.lblCoQuanCapCongDan.AutoSize = true;
            this.lblCoQuanCapCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCoQuanCapCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblCoQuanCapCongDan.Location = new System.Drawing.Point(616, 40);
            this.lblCoQuanCapCongDan.Name = "lblCoQuanCapCongDan";
            this.lblCoQuanCapCongDan.Size = new System.Drawing.Size(150, 19);
            this.lblCoQuanCapCongDan.TabIndex = 197;
            this.lblCoQuanCapCongDan.Text = "CQ cấp CMND";
            // 
            // lblSoDienThoaiCongDan
            // 
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.lblSoDienThoaiCongDan.Appearance = appearance11;
            this.lblSoDienThoaiCongDan.AutoSize = true;
            this.lblSoDienThoaiCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoDienThoaiCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblSoDienThoaiCongDan.Location = new System.Drawing.Point(10, 171);
            this.lblSoDienThoaiCongDan.Name = "lblSoDienThoaiCongDan";
            this.lblSoDienThoaiCongDan.Size = new System.Drawing.Size(102, 19);
            this.lblSoDienThoaiCongDan.TabIndex = 241;
            this.lblSoDienThoaiCongDan.Text = "Số điện thoại";
            // 
            // txtCoQuanCapCongDan
            // 
            this.txtCoQuanCapCongDan.AutoSize = false;
            this.txtCoQuanCapCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanCapCongDan.Location = new System.Drawing.Point(785, 40);
            this.txtCoQuanCapCongDan.Name = "txtCoQuanCapCongDan";
            this.txtCoQuanCapCongDan.ShowOverflowIndicator = true;
            this.txtCoQuanCapCongDan.Size = new System.Drawing.Size(251, 20);
            this.txtCoQuanCapCongDan.TabIndex = 226;
            // 
            // dteNoiCapCongDan
            // 
            this.dteNoiCapCongDan.AutoSize = false;
            this.dteNoiCapCongDan.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNoiCapCongDan.Location = new System.Drawing.Point(785, 119);
            this.dteNoiCapCongDan.Name = "dteNoiCapCongDan";
            this.dteNoiCapCongDan.Size = new System.Drawing.Size(106, 20);
            this.dteNoiCapCongDan.TabIndex = 238;
            // 
            // lblNgaySinhCongDan
            // 
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.lblNgaySinhCongDan.Appearance = appearance12;
            this.lblNgaySinhCongDan.AutoSize = true;
            this.lblNgaySinhCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgaySinhCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblNgaySinhCongDan.Location = new System.Drawing.Point(10, 92);
            this.lblNgaySinhCongDan.Name = "lblNgaySinhCongDan";
            this.lblNgaySinhCongDan.Size = new System.Drawing.Size(206, 19);
            this.lblNgaySinhCongDan.TabIndex = 201;
            this.lblNgaySinhCongDan.Text = "Ngày tháng năm sinh";
            // 
            // lblNoiCapCongDan
            // 
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.lblNoiCapCongDan.Appearance = appearance13;
            this.lblNoiCapCongDan.AutoSize = true;
            this.lblNoiCapCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiCapCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblNoiCapCongDan.Location = new System.Drawing.Point(616, 119);
            this.lblNoiCapCongDan.Name = "lblNoiCapCongDan";
            this.lblNoiCapCongDan.Size = new System.Drawing.Size(75, 19);
            this.lblNoiCapCongDan.TabIndex = 239;
            this.lblNoiCapCongDan.Text = "Nơi cấp";
            // 
            // lblNgay1CongDan
            // 
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.lblNgay1CongDan.Appearance = appearance14;
            this.lblNgay1CongDan.AutoSize = true;
            this.lblNgay1CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay1CongDan.Location = new System.Drawing.Point(230, 95);
            this.lblNgay1CongDan.Name = "lblNgay1CongDan";
            this.lblNgay1CongDan.Size = new System.Drawing.Size(56, 19);
            this.lblNgay1CongDan.TabIndex = 211;
            this.lblNgay1CongDan.Text = "";
            // 
            // txtEmailCongDan
            // 
            this.txtEmailCongDan.AutoSize = false;
            this.txtEmailCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailCongDan.Location = new System.Drawing.Point(233, 145);
            this.txtEmailCongDan.Name = "txtEmailCongDan";
            this.txtEmailCongDan.Size = new System.Drawing.Size(368, 20);
            this.txtEmailCongDan.TabIndex = 242;
            // 
            // dteNgay1CongDan
            // 
            this.dteNgay1CongDan.AutoSize = false;
            this.dteNgay1CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dteNgay1CongDan.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNgay1CongDan.Location = new System.Drawing.Point(295, 92);
            this.dteNgay1CongDan.MaskInput = "";
            this.dteNgay1CongDan.Name = "dteNgay1CongDan";
            this.dteNgay1CongDan.Nullable = true;
            this.dteNgay1CongDan.Size = new System.Drawing.Size(94, 20);
            this.dteNgay1CongDan.TabIndex = 221;
            this.dteNgay1CongDan.Value = null;
            // 
            // lblEmailCongDan
            // 
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.lblEmailCongDan.Appearance = appearance15;
            this.lblEmailCongDan.AutoSize = true;
            this.lblEmailCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblEmailCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblEmailCongDan.Location = new System.Drawing.Point(10, 145);
            this.lblEmailCongDan.Name = "lblEmailCongDan";
            this.lblEmailCongDan.Size = new System.Drawing.Size(198, 19);
            this.lblEmailCongDan.TabIndex = 240;
            this.lblEmailCongDan.Text = " Email";
            // 
            // lblNgay2CongDan
            // 
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.lblNgay2CongDan.Appearance = appearance16;
            this.lblNgay2CongDan.AutoSize = true;
            this.lblNgay2CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay2CongDan.Location = new System.Drawing.Point(394, 95);
            this.lblNgay2CongDan.Name = "lblNgay2CongDan";
            this.lblNgay2CongDan.Size = new System.Drawing.Size(65, 19);
            this.lblNgay2CongDan.TabIndex = 211;
            this.lblNgay2CongDan.Text = "";
            // 
            // txtNgayCapCongDan
            // 
            this.txtNgayCapCongDan.AutoSize = false;
            this.txtNgayCapCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayCapCongDan.Location = new System.Drawing.Point(785, 93);
            this.txtNgayCapCongDan.Name = "txtNgayCapCongDan";
            this.txtNgayCapCongDan.Size = new System.Drawing.Size(251, 20);
            this.txtNgayCapCongDan.TabIndex = 237;
            // 
            // dteNgay2CongDan
            // 
            this.dteNgay2CongDan.AutoSize = false;
            this.dteNgay2CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dteNgay2CongDan.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNgay2CongDan.Location = new System.Drawing.Point(467, 92);
            this.dteNgay2CongDan.MaskInput = "";
            this.dteNgay2CongDan.Name = "dteNgay2CongDan";
            this.dteNgay2CongDan.Nullable = true;
            this.dteNgay2CongDan.Size = new System.Drawing.Size(93, 20);
            this.dteNgay2CongDan.TabIndex = 221;
            this.dteNgay2CongDan.Value = null;
            // 
            // lblNgayCapCongDan
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lblNgayCapCongDan.Appearance = appearance17;
            this.lblNgayCapCongDan.AutoSize = true;
            this.lblNgayCapCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayCapCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblNgayCapCongDan.Location = new System.Drawing.Point(616, 93);
            this.lblNgayCapCongDan.Name = "lblNgayCapCongDan";
            this.lblNgayCapCongDan.Size = new System.Drawing.Size(154, 19);
            this.lblNgayCapCongDan.TabIndex = 236;
            this.lblNgayCapCongDan.Text = "Ngày tháng cấp";
            // 
            // lblQuocTichCongDan
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lblQuocTichCongDan.Appearance = appearance18;
            this.lblQuocTichCongDan.AutoSize = true;
            this.lblQuocTichCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblQuocTichCongDan.ForeColor = System.Drawing.Color.Black;
            this.lblQuocTichCongDan.Location = new System.Drawing.Point(616, 66);
            this.lblQuocTichCongDan.Name = "lblQuocTichCongDan";
            this.lblQuocTichCongDan.Size = new System.Drawing.Size(126, 19);
            this.lblQuocTichCongDan.TabIndex = 205;
            this.lblQuocTichCongDan.Text = "Quốc tịch gọi vốn";
            // 
            // txtDong5CongDan
            // 
            this.txtDong5CongDan.AutoSize = false;
            this.txtDong5CongDan.Enabled = false;
            this.txtDong5CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDong5CongDan.Location = new System.Drawing.Point(233, 119);
            this.txtDong5CongDan.Name = "txtDong5CongDan";
            this.txtDong5CongDan.ShowOverflowIndicator = true;
            this.txtDong5CongDan.Size = new System.Drawing.Size(368, 20);
            this.txtDong5CongDan.TabIndex = 231;
            // 
            // txtQuocTichCongDan
            // 
            this.txtQuocTichCongDan.AutoSize = false;
            this.txtQuocTichCongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuocTichCongDan.Location = new System.Drawing.Point(785, 66);
            this.txtQuocTichCongDan.Name = "txtQuocTichCongDan";
            this.txtQuocTichCongDan.ShowOverflowIndicator = true;
            this.txtQuocTichCongDan.Size = new System.Drawing.Size(251, 20);
            this.txtQuocTichCongDan.TabIndex = 225;
            // 
            // lblDong5CongDan
            // 
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.lblDong5CongDan.Appearance = appearance19;
            this.lblDong5CongDan.AutoSize = true;
            this.lblDong5CongDan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDong5CongDan.ForeColor = System.Drawing.Color.Black;
            this.lblDong5CongDan.Location = new System.Drawing.Point(10, 119);
            this.lblDong5CongDan.Name = "lblDong5CongDan";
            this.lblDong5CongDan.Size = new System.Drawing.Size(92, 19);
            this.lblDong5CongDan.TabIndex = 208;
            this.lblDong5CongDan.Text = "";
            // 
            // pnlSuaThongTin
            // 
            this.pnlSuaThongTin.BackColor = System.Drawing.Color.White;
            this.pnlSuaThongTin.Controls.Add(this.btnDangKy);
            this.pnlSuaThongTin.Controls.Add(this.lblSoGiayTo);
            this.pnlSuaThongTin.Controls.Add(this.txtSoGiayTo);
            this.pnlSuaThongTin.Controls.Add(this.lblTieuDeSua);
            this.pnlSuaThongTin.Controls.Add(this.btnXuatBaoCao);
            this.pnlSuaThongTin.Controls.Add(this.cboSoDienThoai);
            this.pnlSuaThongTin.Controls.Add(this.lblThongTin);
            this.pnlSuaThongTin.Controls.Add(this.lblSoDienThoai);
            this.pnlSuaThongTin.Controls.Add(this.lblHoTen);
            this.pnlSuaThongTin.Controls.Add(this.dteNoiCap);
            this.pnlSuaThongTin.Controls.Add(this.txtHoTen);
            this.pnlSuaThongTin.Controls.Add(this.lblNoiCap);
            this.pnlSuaThongTin.Controls.Add(this.lblCoQuanCap);
            this.pnlSuaThongTin.Controls.Add(this.txtEmail);
            this.pnlSuaThongTin.Controls.Add(this.txtCoQuanCap);
            this.pnlSuaThongTin.Controls.Add(this.lblEmail);
            this.pnlSuaThongTin.Controls.Add(this.lblNgaySinh);
            this.pnlSuaThongTin.Controls.Add(this.txtNgayCap);
            this.pnlSuaThongTin.Controls.Add(this.lblNgay1);
            this.pnlSuaThongTin.Controls.Add(this.lblNgayCap);
            this.pnlSuaThongTin.Controls.Add(this.dteNgay1);
            this.pnlSuaThongTin.Controls.Add(this.txtDong5);
            this.pnlSuaThongTin.Controls.Add(this.lblNgay2);
            this.pnlSuaThongTin.Controls.Add(this.lblDong5);
            this.pnlSuaThongTin.Controls.Add(this.dteNgay2);
            this.pnlSuaThongTin.Controls.Add(this.txtQuocTich);
            this.pnlSuaThongTin.Controls.Add(this.lblQuocTich);
            this.pnlSuaThongTin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSuaThongTin.Location = new System.Drawing.Point(0, 318);
            this.pnlSuaThongTin.Name = "pnlSuaThongTin";
            this.pnlSuaThongTin.Size = new System.Drawing.Size(1086, 234);
            this.pnlSuaThongTin.TabIndex = 243;
            // 
            // btnDangKy
            // 
            this.btnDangKy.Appearance = appearance20;
            this.btnDangKy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnDangKy.Location = new System.Drawing.Point(524, 195);
            this.btnDangKy.Name = "btnDangKy";
            this.btnDangKy.Size = new System.Drawing.Size(180, 28);
            this.btnDangKy.TabIndex = 0;
            this.btnDangKy.Text = "";
            this.btnDangKy.Click += new System.EventHandler(this.Click_Button_DangKy);
            // 
            // lblSoGiayTo
            // 
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.lblSoGiayTo.Appearance = appearance21;
            this.lblSoGiayTo.AutoSize = true;
            this.lblSoGiayTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoGiayTo.ForeColor = System.Drawing.Color.Black;
            this.lblSoGiayTo.Location = new System.Drawing.Point(10, 38);
            this.lblSoGiayTo.Name = "lblSoGiayTo";
            this.lblSoGiayTo.Size = new System.Drawing.Size(169, 19);
            this.lblSoGiayTo.TabIndex = 191;
            this.lblSoGiayTo.Text = "số CMND/Thẻ CCCD/Hộ chiếu";
            // 
            // txtSoGiayTo
            // 
            this.txtSoGiayTo.AutoSize = false;
            this.txtSoGiayTo.Enabled = false;
            this.txtSoGiayTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoGiayTo.Location = new System.Drawing.Point(233, 35);
            this.txtSoGiayTo.Name = "txtSoGiayTo";
            this.txtSoGiayTo.Size = new System.Drawing.Size(368, 20);
            this.txtSoGiayTo.TabIndex = 223;
            // 
            // lblTieuDeSua
            // 
            appearance22.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTieuDeSua.Appearance = appearance22;
            this.lblTieuDeSua.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTieuDeSua.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDeSua.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTieuDeSua.ForeColor = System.Drawing.Color.White;
            this.lblTieuDeSua.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDeSua.Name = "lblTieuDeSua";
            this.lblTieuDeSua.Size = new System.Drawing.Size(1086, 28);
            this.lblTieuDeSua.TabIndex = 48;
            this.lblTieuDeSua.Text = "<SỬA THÔNG TIN ĐĂNG KÝ SỬ DỤNG CHÍNH PHỦ ĐIỆN TỬ";
            this.lblTieuDeSua.WrapText = false;
            // 
            // btnXuatBaoCao
            // 
            this.btnXuatBaoCao.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnXuatBaoCao.Location = new System.Drawing.Point(619, 33);
            this.btnXuatBaoCao.Name = "btnXuatBaoCao";
            this.btnXuatBaoCao.Size = new System.Drawing.Size(128, 26);
            this.btnXuatBaoCao.TabIndex = 231;
            this.btnXuatBaoCao.Text = "";
            this.btnXuatBaoCao.Click += new System.EventHandler(this.Click_Button_XuatBaoCao);
            // 
            // cboSoDienThoai
            // 
            this.cboSoDienThoai.AutoSize = false;
            this.cboSoDienThoai.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSoDienThoai.Location = new System.Drawing.Point(233, 167);
            this.cboSoDienThoai.Name = "cboSoDienThoai";
            this.cboSoDienThoai.Size = new System.Drawing.Size(368, 20);
            this.cboSoDienThoai.TabIndex = 243;
            // 
            // lblThongTin
            // 
            this.lblThongTin.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongTin.ForeColor = System.Drawing.Color.Black;
            this.lblThongTin.Location = new System.Drawing.Point(769, 35);
            this.lblThongTin.Name = "lblThongTin";
            this.lblThongTin.Size = new System.Drawing.Size(299, 20);
            this.lblThongTin.TabIndex = 233;
            // 
            // lblSoDienThoai
            // 
            appearance23.ForeColor = System.Drawing.Color.Black;
            this.lblSoDienThoai.Appearance = appearance23;
            this.lblSoDienThoai.AutoSize = true;
            this.lblSoDienThoai.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoDienThoai.ForeColor = System.Drawing.Color.Black;
            this.lblSoDienThoai.Location = new System.Drawing.Point(10, 170);
            this.lblSoDienThoai.Name = "lblSoDienThoai";
            this.lblSoDienThoai.Size = new System.Drawing.Size(102, 19);
            this.lblSoDienThoai.TabIndex = 241;
            this.lblSoDienThoai.Text = "Số điện thoại";
            // 
            // lblHoTen
            // 
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.lblHoTen.Appearance = appearance24;
            this.lblHoTen.AutoSize = true;
            this.lblHoTen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHoTen.ForeColor = System.Drawing.Color.Black;
            this.lblHoTen.Location = new System.Drawing.Point(10, 65);
            this.lblHoTen.Name = "lblHoTen";
            this.lblHoTen.Size = new System.Drawing.Size(221, 19);
            this.lblHoTen.TabIndex = 194;
            this.lblHoTen.Text = "Họ, đệm, tên";
            // 
            // dteNoiCap
            // 
            this.dteNoiCap.AutoSize = false;
            this.dteNoiCap.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNoiCap.Location = new System.Drawing.Point(785, 141);
            this.dteNoiCap.Name = "dteNoiCap";
            this.dteNoiCap.Size = new System.Drawing.Size(106, 20);
            this.dteNoiCap.TabIndex = 238;
            // 
            // txtHoTen
            // 
            this.txtHoTen.AutoSize = false;
            this.txtHoTen.Enabled = false;
            this.txtHoTen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoTen.Location = new System.Drawing.Point(233, 62);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(368, 20);
            this.txtHoTen.TabIndex = 223;
            // 
            // lblNoiCap
            // 
            appearance25.ForeColor = System.Drawing.Color.Black;
            this.lblNoiCap.Appearance = appearance25;
            this.lblNoiCap.AutoSize = true;
            this.lblNoiCap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiCap.ForeColor = System.Drawing.Color.Black;
            this.lblNoiCap.Location = new System.Drawing.Point(616, 141);
            this.lblNoiCap.Name = "lblNoiCap";
            this.lblNoiCap.Size = new System.Drawing.Size(75, 19);
            this.lblNoiCap.TabIndex = 239;
            this.lblNoiCap.Text = "Nơi cấp";
            // 
            // lblCoQuanCap
            // 
            appearance26.ForeColor = System.Drawing.Color.Black;
            this.lblCoQuanCap.Appearance = appearance26;
            this.lblCoQuanCap.AutoSize = true;
            this.lblCoQuanCap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCoQuanCap.ForeColor = System.Drawing.Color.Black;
            this.lblCoQuanCap.Location = new System.Drawing.Point(616, 62);
            this.lblCoQuanCap.Name = "lblCoQuanCap";
            this.lblCoQuanCap.Size = new System.Drawing.Size(150, 19);
            this.lblCoQuanCap.TabIndex = 197;
            this.lblCoQuanCap.Text = "CQ cấp CMND";
            // 
            // txtEmail
            // 
            this.txtEmail.AutoSize = false;
            this.txtEmail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(233, 141);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(368, 20);
            this.txtEmail.TabIndex = 242;
            // 
            // txtCoQuanCap
            // 
            this.txtCoQuanCap.AutoSize = false;
            this.txtCoQuanCap.Enabled = false;
            this.txtCoQuanCap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanCap.Location = new System.Drawing.Point(785, 62);
            this.txtCoQuanCap.Name = "txtCoQuanCap";
            this.txtCoQuanCap.Size = new System.Drawing.Size(251, 20);
            this.txtCoQuanCap.TabIndex = 225;
            // 
            // lblEmail
            // 
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Appearance = appearance27;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(10, 144);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(198, 19);
            this.lblEmail.TabIndex = 240;
            this.lblEmail.Text = " Email";
            // 
            // lblNgaySinh
            // 
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.lblNgaySinh.Appearance = appearance28;
            this.lblNgaySinh.AutoSize = true;
            this.lblNgaySinh.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgaySinh.ForeColor = System.Drawing.Color.Black;
            this.lblNgaySinh.Location = new System.Drawing.Point(10, 91);
            this.lblNgaySinh.Name = "lblNgaySinh";
            this.lblNgaySinh.Size = new System.Drawing.Size(206, 19);
            this.lblNgaySinh.TabIndex = 201;
            this.lblNgaySinh.Text = "Ngày tháng năm sinh";
            // 
            // txtNgayCap
            // 
            this.txtNgayCap.AutoSize = false;
            this.txtNgayCap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayCap.Location = new System.Drawing.Point(785, 115);
            this.txtNgayCap.Name = "txtNgayCap";
            this.txtNgayCap.Size = new System.Drawing.Size(251, 20);
            this.txtNgayCap.TabIndex = 237;
            // 
            // lblNgay1
            // 
            this.lblNgay1.AutoSize = true;
            this.lblNgay1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay1.Location = new System.Drawing.Point(230, 91);
            this.lblNgay1.Name = "lblNgay1";
            this.lblNgay1.Size = new System.Drawing.Size(56, 19);
            this.lblNgay1.TabIndex = 223;
            this.lblNgay1.Text = "";
            // 
            // lblNgayCap
            // 
            appearance29.ForeColor = System.Drawing.Color.Black;
            this.lblNgayCap.Appearance = appearance29;
            this.lblNgayCap.AutoSize = true;
            this.lblNgayCap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayCap.ForeColor = System.Drawing.Color.Black;
            this.lblNgayCap.Location = new System.Drawing.Point(616, 115);
            this.lblNgayCap.Name = "lblNgayCap";
            this.lblNgayCap.Size = new System.Drawing.Size(154, 19);
            this.lblNgayCap.TabIndex = 236;
            this.lblNgayCap.Text = "Ngày tháng cấp";
            // 
            // dteNgay1
            // 
            this.dteNgay1.AutoSize = false;
            this.dteNgay1.Enabled = false;
            this.dteNgay1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dteNgay1.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNgay1.Location = new System.Drawing.Point(295, 88);
            this.dteNgay1.MaskInput = "";
            this.dteNgay1.Name = "dteNgay1";
            this.dteNgay1.Size = new System.Drawing.Size(94, 20);
            this.dteNgay1.TabIndex = 225;
            this.dteNgay1.Value = null;
            // 
            // txtDong5
            // 
            this.txtDong5.AutoSize = false;
            this.txtDong5.Enabled = false;
            this.txtDong5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDong5.Location = new System.Drawing.Point(233, 115);
            this.txtDong5.Name = "txtDong5";
            this.txtDong5.ShowOverflowIndicator = true;
            this.txtDong5.Size = new System.Drawing.Size(368, 20);
            this.txtDong5.TabIndex = 232;
            // 
            // lblNgay2
            // 
            this.lblNgay2.AutoSize = true;
            this.lblNgay2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay2.Location = new System.Drawing.Point(394, 91);
            this.lblNgay2.Name = "lblNgay2";
            this.lblNgay2.Size = new System.Drawing.Size(65, 19);
            this.lblNgay2.TabIndex = 222;
            this.lblNgay2.Text = "";
            // 
            // lblDong5
            // 
            appearance30.ForeColor = System.Drawing.Color.Black;
            this.lblDong5.Appearance = appearance30;
            this.lblDong5.AutoSize = true;
            this.lblDong5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDong5.ForeColor = System.Drawing.Color.Black;
            this.lblDong5.Location = new System.Drawing.Point(10, 118);
            this.lblDong5.Name = "lblDong5";
            this.lblDong5.Size = new System.Drawing.Size(92, 19);
            this.lblDong5.TabIndex = 208;
            this.lblDong5.Text = "";
            // 
            // dteNgay2
            // 
            this.dteNgay2.AutoSize = false;
            this.dteNgay2.Enabled = false;
            this.dteNgay2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dteNgay2.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteNgay2.Location = new System.Drawing.Point(467, 88);
            this.dteNgay2.MaskInput = "";
            this.dteNgay2.Name = "dteNgay2";
            this.dteNgay2.Size = new System.Drawing.Size(93, 20);
            this.dteNgay2.TabIndex = 224;
            this.dteNgay2.Value = null;
            // 
            // txtQuocTich
            // 
            this.txtQuocTich.AutoSize = false;
            this.txtQuocTich.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuocTich.Location = new System.Drawing.Point(785, 88);
            this.txtQuocTich.Name = "txtQuocTich";
            this.txtQuocTich.Size = new System.Drawing.Size(251, 20);
            this.txtQuocTich.TabIndex = 224;
            // 
            // lblQuocTich
            // 
            appearance31.ForeColor = System.Drawing.Color.Black;
            this.lblQuocTich.Appearance = appearance31;
            this.lblQuocTich.AutoSize = true;
            this.lblQuocTich.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblQuocTich.ForeColor = System.Drawing.Color.Black;
            this.lblQuocTich.Location = new System.Drawing.Point(616, 88);
            this.lblQuocTich.Name = "lblQuocTich";
            this.lblQuocTich.Size = new System.Drawing.Size(126, 19);
            this.lblQuocTich.TabIndex = 205;
            this.lblQuocTich.Text = "Quốc tịch gọi vốn";
            // 
            // FDangKySDThayDoi_HN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1086, 552);
            this.Controls.Add(this.pnlSuaThongTin);
            this.Controls.Add(this.pnlCongDan);
            this.Controls.Add(this.pnlDonVi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDangKySDThayDoi_HN";
            this.Text = "<Đăng ký sử dụng C/Phủ Điện Tử - Meltetec";
            this.pnlDonVi.ResumeLayout(false);
            this.pnlDonVi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDonVi3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi2Phai)).EndInit();
            this.pnlCongDan.ResumeLayout(false);
            this.pnlCongDan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayToCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgayKhacCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTenCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoDienThoaiCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanCapCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNoiCapCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay1CongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCapCongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay2CongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDong5CongDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuocTichCongDan)).EndInit();
            this.pnlSuaThongTin.ResumeLayout(false);
            this.pnlSuaThongTin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoDienThoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNoiCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDong5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuocTich)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlDonVi;
        private Infragistics.Win.Misc.UltraLabel lblDonVi1;
        private Infragistics.Win.Misc.UltraLabel lblTieuDeDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonVi1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDonVi3;
        private Infragistics.Win.Misc.UltraLabel lblDonVi2;
        private Infragistics.Win.Misc.UltraLabel lblDonVi3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonVi2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonVi2Phai;
        private Infragistics.Win.Misc.UltraLabel lblDonVi2Phai;
        private System.Windows.Forms.Panel pnlCongDan;
        private Infragistics.Win.Misc.UltraLabel lblSoGiayToCongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoGiayToCongDan;
        private Infragistics.Win.Misc.UltraLabel lblTieuDeCongDan;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNgayKhacCongDan;
        private Infragistics.Win.Misc.UltraLabel lblHoTenCongDan;
        private Infragistics.Win.Misc.UltraLabel lblNgayKhacCongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoTenCongDan;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboSoDienThoaiCongDan;
        private Infragistics.Win.Misc.UltraLabel lblCoQuanCapCongDan;
        private Infragistics.Win.Misc.UltraLabel lblSoDienThoaiCongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanCapCongDan;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNoiCapCongDan;
        private Infragistics.Win.Misc.UltraLabel lblNgaySinhCongDan;
        private Infragistics.Win.Misc.UltraLabel lblNoiCapCongDan;
        private Infragistics.Win.Misc.UltraLabel lblNgay1CongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailCongDan;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNgay1CongDan;
        private Infragistics.Win.Misc.UltraLabel lblEmailCongDan;
        private Infragistics.Win.Misc.UltraLabel lblNgay2CongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgayCapCongDan;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNgay2CongDan;
        private Infragistics.Win.Misc.UltraLabel lblNgayCapCongDan;
        private Infragistics.Win.Misc.UltraLabel lblQuocTichCongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDong5CongDan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuocTichCongDan;
        private Infragistics.Win.Misc.UltraLabel lblDong5CongDan;
        private System.Windows.Forms.Panel pnlSuaThongTin;
        private Infragistics.Win.Misc.UltraButton btnDangKy;
        private Infragistics.Win.Misc.UltraLabel lblSoGiayTo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoGiayTo;
        private Infragistics.Win.Misc.UltraLabel lblTieuDeSua;
        private Infragistics.Win.Misc.UltraButton btnXuatBaoCao;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboSoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lblThongTin;
        private Infragistics.Win.Misc.UltraLabel lblSoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lblHoTen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNoiCap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoTen;
        private Infragistics.Win.Misc.UltraLabel lblNoiCap;
        private Infragistics.Win.Misc.UltraLabel lblCoQuanCap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanCap;
        private Infragistics.Win.Misc.UltraLabel lblEmail;
        private Infragistics.Win.Misc.UltraLabel lblNgaySinh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgayCap;
        private Infragistics.Win.Misc.UltraLabel lblNgay1;
        private Infragistics.Win.Misc.UltraLabel lblNgayCap;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNgay1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDong5;
        private Infragistics.Win.Misc.UltraLabel lblNgay2;
        private Infragistics.Win.Misc.UltraLabel lblDong5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteNgay2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuocTich;
        private Infragistics.Win.Misc.UltraLabel lblQuocTich;

    }
}
