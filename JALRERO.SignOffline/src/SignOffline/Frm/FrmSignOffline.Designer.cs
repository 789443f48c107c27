using Infragistics.Win;
using Infragistics.Win.Misc;
using JALRERO.SignOffline.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    partial class FrmSignOffline
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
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
            this.pnNoidung = new Infragistics.Win.Misc.UltraPanel();
            this.customControl1 = new System.Windows.Forms.UserControl();
            this.pnlBodyAndFooter = new Infragistics.Win.Misc.UltraPanel();
            this.grpTaikhoandangnhap = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_RemoteService = new System.Windows.Forms.LinkLabel();
            this.lblDonViCapTen = new System.Windows.Forms.LinkLabel();
            this.lblUsernameName = new System.Windows.Forms.LinkLabel();
            this.txtMatKhauDangNhap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtNgayChungTu = new System.Windows.Forms.MaskedTextBox();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenDaiLyThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnThucHienChonToKhai = new System.Windows.Forms.Button();
            this.uGridDsHoSo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnClearDanhSach = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnNoidung)).BeginInit();
            this.pnNoidung.ClientArea.SuspendLayout();
            this.pnNoidung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBodyAndFooter)).BeginInit();
            this.pnlBodyAndFooter.ClientArea.SuspendLayout();
            this.pnlBodyAndFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaikhoandangnhap)).BeginInit();
            this.grpTaikhoandangnhap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatKhauDangNhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoJALRERO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDaiLyThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDsHoSo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnNoidung
            // 
            this.pnNoidung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // pnNoidung.ClientArea
            // 
            this.pnNoidung.ClientArea.Controls.Add(this.customControl1);
            this.pnNoidung.Location = new System.Drawing.Point(354, 108);
            this.pnNoidung.Margin = new System.Windows.Forms.Padding(2);
            this.pnNoidung.Name = "pnNoidung";
            this.pnNoidung.Size = new System.Drawing.Size(1159, 612);
            this.pnNoidung.TabIndex = 0;
            // 
            // customControl1
            // 
            this.customControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customControl1.Location = new System.Drawing.Point(0, 0);
            this.customControl1.Margin = new System.Windows.Forms.Padding(2);
            this.customControl1.Name = "customControl1";
            this.customControl1.Size = new System.Drawing.Size(1157, 610);
            this.customControl1.TabIndex = 1;
            // 
            // pnlBodyAndFooter
            // 
            this.pnlBodyAndFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // pnlBodyAndFooter.ClientArea
            // 
            this.pnlBodyAndFooter.ClientArea.Controls.Add(this.btnClearDanhSach);
            this.pnlBodyAndFooter.ClientArea.Controls.Add(this.panel1);
            this.pnlBodyAndFooter.ClientArea.Controls.Add(this.btnThucHienChonToKhai);
            this.pnlBodyAndFooter.Location = new System.Drawing.Point(3, 108);
            this.pnlBodyAndFooter.Margin = new System.Windows.Forms.Padding(2);
            this.pnlBodyAndFooter.Name = "pnlBodyAndFooter";
            this.pnlBodyAndFooter.Size = new System.Drawing.Size(347, 612);
            this.pnlBodyAndFooter.TabIndex = 1;
            // 
            // grpTaikhoandangnhap
            // 
            this.grpTaikhoandangnhap.ContentPadding.Bottom = 2;
            this.grpTaikhoandangnhap.ContentPadding.Left = 2;
            this.grpTaikhoandangnhap.ContentPadding.Right = 2;
            this.grpTaikhoandangnhap.ContentPadding.Top = 2;
            this.grpTaikhoandangnhap.Controls.Add(this.lbl_RemoteService);
            this.grpTaikhoandangnhap.Controls.Add(this.lblDonViCapTen);
            this.grpTaikhoandangnhap.Controls.Add(this.lblUsernameName);
            this.grpTaikhoandangnhap.Controls.Add(this.txtMatKhauDangNhap);
            this.grpTaikhoandangnhap.Controls.Add(this.dtNgayChungTu);
            this.grpTaikhoandangnhap.Controls.Add(this.txtTenDonVi);
            this.grpTaikhoandangnhap.Controls.Add(this.txtMaSoJALRERO);
            this.grpTaikhoandangnhap.Controls.Add(this.txtTenDaiLyThue);
            this.grpTaikhoandangnhap.Controls.Add(this.txtMaSoThue);
            this.grpTaikhoandangnhap.Controls.Add(this.lblTitle);
            this.grpTaikhoandangnhap.Controls.Add(this.label1);
            this.grpTaikhoandangnhap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTaikhoandangnhap.Font = new System.Drawing.Font("Ubuntu Medium", 9F, System.Drawing.FontStyle.Bold);
            this.grpTaikhoandangnhap.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.Left;
            this.grpTaikhoandangnhap.Location = new System.Drawing.Point(2, 2);
            this.grpTaikhoandangnhap.MaximumSize = new System.Drawing.Size(348, 87);
            this.grpTaikhoandangnhap.Name = "grpTaikhoandangnhap";
            this.grpTaikhoandangnhap.Size = new System.Drawing.Size(348, 85);
            this.grpTaikhoandangnhap.TabIndex = 0;
            this.grpTaikhoandangnhap.Text = "THÔNG TIN ĐĂNG NHẬP TÀI KHOẢN VĂN PHÒNG JALRERO";
            this.grpTaikhoandangnhap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbl_RemoteService
            // 
            this.lbl_RemoteService.AutoSize = true;
            this.lbl_RemoteService.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
            this.lbl_RemoteService.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RemoteService.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_RemoteService.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lbl_RemoteService.Location = new System.Drawing.Point(173, 26);
            this.lbl_RemoteService.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_RemoteService.Name = "lbl_RemoteService";
            this.lbl_RemoteService.Padding = new System.Windows.Forms.Padding(42, 0, 0, 0);
            this.lbl_RemoteService.Size = new System.Drawing.Size(36, 15);
            this.lbl_RemoteService.TabIndex = 44;
            this.lbl_RemoteService.TabStop = true;
            this.lbl_RemoteService.Text = "Cấu hình remote";
            // 
            // lblDonViCapTen
            // 
            this.lblDonViCapTen.AutoSize = true;
            this.lblDonViCapTen.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
            this.lblDonViCapTen.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDonViCapTen.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDonViCapTen.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblDonViCapTen.Location = new System.Drawing.Point(197, 2);
            this.lblDonViCapTen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDonViCapTen.Name = "lblDonViCapTen";
            this.lblDonViCapTen.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblDonViCapTen.Size = new System.Drawing.Size(13, 15);
            this.lblDonViCapTen.TabIndex = 43;
            this.lblDonViCapTen.TabStop = true;
            // 
            // lblUsernameName
            // 
            this.lblUsernameName.AutoSize = true;
            this.lblUsernameName.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
            this.lblUsernameName.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUsernameName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUsernameName.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblUsernameName.Location = new System.Drawing.Point(197, 14);
            this.lblUsernameName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUsernameName.Name = "lblUsernameName";
            this.lblUsernameName.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblUsernameName.Size = new System.Drawing.Size(13, 15);
            this.lblUsernameName.TabIndex = 42;
            this.lblUsernameName.TabStop = true;
            // 
            // txtMatKhauDangNhap
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Ubuntu";
            this.txtMatKhauDangNhap.Appearance = appearance1;
            this.txtMatKhauDangNhap.AutoSize = false;
            this.txtMatKhauDangNhap.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold);
            editorButton1.Appearance = appearance2;
            editorButton1.AppearancesSmall.Appearance = appearance3;
            editorButton1.AppearancesSmall.HotTrackAppearance = appearance4;
            editorButton1.AppearancesSmall.PressedAppearance = appearance5;
            editorButton1.Key = "btnshowpass";
            editorButton1.PressedAppearance = appearance6;
            editorButton1.Text = " ";
            this.txtMatKhauDangNhap.ButtonsRight.Add(editorButton1);
            this.txtMatKhauDangNhap.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMatKhauDangNhap.Location = new System.Drawing.Point(58, 13);
            this.txtMatKhauDangNhap.Margin = new System.Windows.Forms.Padding(2);
            this.txtMatKhauDangNhap.Name = "txtMatKhauDangNhap";
            this.txtMatKhauDangNhap.Padding = new System.Drawing.Size(4, 0);
            this.txtMatKhauDangNhap.PasswordChar = '\u25CF';
            this.txtMatKhauDangNhap.Size = new System.Drawing.Size(113, 17);
            this.txtMatKhauDangNhap.TabIndex = 41;
            this.txtMatKhauDangNhap.TextChanged += new System.EventHandler(this.txtMatKhauDangNhap_TextChanged);
            // 
            // dtNgayChungTu
            // 
            this.dtNgayChungTu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.dtNgayChungTu.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold);
            this.dtNgayChungTu.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dtNgayChungTu.Location = new System.Drawing.Point(286, 14);
            this.dtNgayChungTu.Margin = new System.Windows.Forms.Padding(2);
            this.dtNgayChungTu.Mask = "00/00/0000";
            this.dtNgayChungTu.Name = "dtNgayChungTu";
            this.dtNgayChungTu.Size = new System.Drawing.Size(68, 17);
            this.dtNgayChungTu.TabIndex = 43;
            this.dtNgayChungTu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtNgayChungTu.ValidatingType = typeof(System.DateTime);
            this.dtNgayChungTu.Visible = false;
            // 
            // txtTenDonVi
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Ubuntu";
            this.txtTenDonVi.Appearance = appearance7;
            this.txtTenDonVi.AutoSize = false;
            this.txtTenDonVi.Font = new System.Drawing.Font("Ubuntu", 9.25F);
            this.txtTenDonVi.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTenDonVi.Location = new System.Drawing.Point(58, 26);
            this.txtTenDonVi.Margin = new System.Windows.Forms.Padding(2);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.NullText = "Chưa cập nhật thông tin";
            this.txtTenDonVi.NullTextAppearance = appearance8;
            this.txtTenDonVi.ReadOnly = true;
            this.txtTenDonVi.Size = new System.Drawing.Size(113, 17);
            this.txtTenDonVi.TabIndex = 42;
            // 
            // txtMaSoJALRERO
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.FontData.Name = "Ubuntu";
            this.txtMaSoJALRERO.Appearance = appearance9;
            this.txtMaSoJALRERO.AutoSize = false;
            this.txtMaSoJALRERO.Font = new System.Drawing.Font("Ubuntu", 9.25F);
            this.txtMaSoJALRERO.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMaSoJALRERO.Location = new System.Drawing.Point(58, 2);
            this.txtMaSoJALRERO.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaSoJALRERO.Name = "txtMaSoJALRERO";
            this.txtMaSoJALRERO.NullText = "Chưa cập nhật thông tin";
            this.txtMaSoJALRERO.NullTextAppearance = appearance10;
            this.txtMaSoJALRERO.ReadOnly = true;
            this.txtMaSoJALRERO.Size = new System.Drawing.Size(113, 18);
            this.txtMaSoJALRERO.TabIndex = 39;
            // 
            // txtTenDaiLyThue
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.FontData.ItalicAsString = "False";
            appearance11.FontData.Name = "Ubuntu";
            appearance11.FontData.SizeInPoints = 9.25F;
            appearance11.FontData.StrikeoutAsString = "False";
            appearance11.FontData.UnderlineAsString = "False";
            appearance11.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTenDaiLyThue.Appearance = appearance11;
            this.txtTenDaiLyThue.AutoSize = false;
            this.txtTenDaiLyThue.Font = new System.Drawing.Font("Ubuntu", 9.25F);
            this.txtTenDaiLyThue.Location = new System.Drawing.Point(97, 45);
            this.txtTenDaiLyThue.Margin = new System.Windows.Forms.Padding(2);
            this.txtTenDaiLyThue.Name = "txtTenDaiLyThue";
            this.txtTenDaiLyThue.NullText = "Chưa cập nhật thông tin";
            this.txtTenDaiLyThue.NullTextAppearance = appearance12;
            this.txtTenDaiLyThue.ReadOnly = true;
            this.txtTenDaiLyThue.Size = new System.Drawing.Size(125, 18);
            this.txtTenDaiLyThue.TabIndex = 10;
            // 
            // txtMaSoThue
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.FontData.ItalicAsString = "False";
            appearance13.FontData.Name = "Ubuntu";
            appearance13.FontData.SizeInPoints = 9.25F;
            appearance13.FontData.StrikeoutAsString = "False";
            appearance13.FontData.UnderlineAsString = "False";
            appearance13.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMaSoThue.Appearance = appearance13;
            this.txtMaSoThue.AutoSize = false;
            this.txtMaSoThue.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.txtMaSoThue.Location = new System.Drawing.Point(97, 26);
            this.txtMaSoThue.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.NullText = "Chưa cập nhật thông tin";
            this.txtMaSoThue.NullTextAppearance = appearance14;
            this.txtMaSoThue.ReadOnly = true;
            this.txtMaSoThue.Size = new System.Drawing.Size(125, 18);
            this.txtMaSoThue.TabIndex = 9;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(303, 105);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(22, 20);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.label1.Location = new System.Drawing.Point(146, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(13, 15);
            this.label1.TabIndex = 8;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // btnThucHienChonToKhai
            // 
            this.btnThucHienChonToKhai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThucHienChonToKhai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThucHienChonToKhai.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F);
            this.btnThucHienChonToKhai.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnThucHienChonToKhai.Location = new System.Drawing.Point(2, 577);
            this.btnThucHienChonToKhai.Margin = new System.Windows.Forms.Padding(2);
            this.btnThucHienChonToKhai.Name = "btnThucHienChonToKhai";
            this.btnThucHienChonToKhai.Size = new System.Drawing.Size(347, 32);
            this.btnThucHienChonToKhai.TabIndex = 2;
            this.btnThucHienChonToKhai.Text = "Kết xuất hồ sơ cần ký số";
            this.btnThucHienChonToKhai.UseVisualStyleBackColor = true;
            this.btnThucHienChonToKhai.Click += new System.EventHandler(this.btnThucHienChonToKhai_Click);
            // 
            // uGridDsHoSo
            // 
            this.uGridDsHoSo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.FontData.Name = "Ubuntu";
            appearance15.FontData.SizeInPoints = 10.25F;
            this.uGridDsHoSo.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.uGridDsHoSo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            this.uGridDsHoSo.DisplayLayout.CaptionAppearance = appearance16;
            this.uGridDsHoSo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.FontData.Name = "Ubuntu";
            appearance17.FontData.SizeInPoints = 9.75F;
            this.uGridDsHoSo.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uGridDsHoSo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.uGridDsHoSo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.uGridDsHoSo.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.uGridDsHoSo.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDsHoSo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Ubuntu Medium";
            appearance20.FontData.SizeInPoints = 9.75F;
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.TextHAlignAsString = "Center";
            this.uGridDsHoSo.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.uGridDsHoSo.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDsHoSo.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDsHoSo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDsHoSo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDsHoSo.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDsHoSo.Location = new System.Drawing.Point(0, 0);
            this.uGridDsHoSo.Margin = new System.Windows.Forms.Padding(2);
            this.uGridDsHoSo.Name = "uGridDsHoSo";
            this.uGridDsHoSo.Size = new System.Drawing.Size(347, 535);
            this.uGridDsHoSo.TabIndex = 0;
            this.uGridDsHoSo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uGridDsKetChuyen_InitializeLayout);
            this.uGridDsHoSo.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGridDsKetChuyen_InitializeRow);
            this.uGridDsHoSo.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDsKetChuyen_CellChange);
            this.uGridDsHoSo.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDsKetChuyen_ClickCellButton);
            this.uGridDsHoSo.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.uGridDsKetChuyen_ClickCell);
            // 
            // btnClearDanhSach
            // 
            this.btnClearDanhSach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearDanhSach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearDanhSach.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F);
            this.btnClearDanhSach.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnClearDanhSach.Location = new System.Drawing.Point(2, 543);
            this.btnClearDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearDanhSach.Name = "btnClearDanhSach";
            this.btnClearDanhSach.Size = new System.Drawing.Size(347, 32);
            this.btnClearDanhSach.TabIndex = 13;
            this.btnClearDanhSach.Text = "Clear danh sách";
            this.btnClearDanhSach.UseVisualStyleBackColor = true;
            this.btnClearDanhSach.Click += new System.EventHandler(this.btnClearDanhSach_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.uGridDsHoSo);
            this.panel1.Location = new System.Drawing.Point(-2, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 535);
            this.panel1.TabIndex = 12;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.ContentPadding.Bottom = 2;
            this.ultraExpandableGroupBox1.ContentPadding.Left = 2;
            this.ultraExpandableGroupBox1.ContentPadding.Right = 2;
            this.ultraExpandableGroupBox1.ContentPadding.Top = 2;
            this.ultraExpandableGroupBox1.Controls.Add(this.grpTaikhoandangnhap);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(1263, 89);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(1263, 100);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 13;
            this.ultraExpandableGroupBox1.Text = "<center>THÔNG TIN ĐĂNG NHẬP TÀI KHOẢN VĂN PHÒNG JALRERO</center>";
            // 
            // FrmSignOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExpandableGroupBox1);
            this.Controls.Add(this.pnlBodyAndFooter);
            this.Controls.Add(this.pnNoidung);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmSignOffline";
            this.Size = new System.Drawing.Size(1273, 722);
            ((System.ComponentModel.ISupportInitialize)(this.pnNoidung)).EndInit();
            this.pnNoidung.ClientArea.ResumeLayout(false);
            this.pnNoidung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBodyAndFooter)).EndInit();
            this.pnlBodyAndFooter.ClientArea.ResumeLayout(false);
            this.pnlBodyAndFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTaikhoandangnhap)).EndInit();
            this.grpTaikhoandangnhap.ResumeLayout(false);
            this.grpTaikhoandangnhap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatKhauDangNhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoJALRERO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDaiLyThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDsHoSo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnNoidung;
        private UserControl customControl1;
        private UltraPanel pnlBodyAndFooter;
        private Button btnThucHienChonToKhai;
        private UltraGrid uGridDsHoSo;
        private Button btnClearDanhSach;
        private Panel panel1;
        private UltraGroupBox grpTaikhoandangnhap;
        private Label lblTitle;
        private Label label1;
        private UltraTextEditor txtMaSoThue;
        private UltraTextEditor txtTenDonVi;
        private UltraTextEditor txtMaSoJALRERO;
        private UltraTextEditor txtTenDaiLyThue;
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private MaskedTextBox dtNgayChungTu;
        private UltraTextEditor txtMatKhauDangNhap;
        private LinkLabel lbl_RemoteService;
        private LinkLabel lblDonViCapTen;
        private LinkLabel lblUsernameName;
    }
}
