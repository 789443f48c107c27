/*
 * Builds the tkM01BHSB layout: a fill panel holding an info panel of labelled text boxes, two
 * checkboxes and a guide link above the ugDanhSach grid, plus an empty top panel and a footer of
 * three message labels. Controls are put into BeginInit or SuspendLayout first and released at the
 * end, so layout runs once. The grid, checkbox and link events are wired here to handlers in the
 * other parts of the class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Utils;
using JALRERO.Enum;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        #region Initialize component 

        /// <summary>
        /// The grid allows adding through a fixed row on top, deleting and updating, and pushes
        /// edits to the bound item on cell change or lost focus. Its BeforeEnterEditMode runs
        /// UgDanhSach_Validating and its AfterEnterEditMode runs UgDanhSach_MouseDown, whatever
        /// those names suggest.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceField3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceField1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceField6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceField2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCanhBao = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceThongBao = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceGhiChu = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tkM01BHSB));
            Infragistics.Win.Appearance appearanceLayout = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCaption = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceField5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceField4 = new Infragistics.Win.Appearance();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblField3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMoTai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField2 = new Infragistics.Win.Misc.UltraLabel();
            this.flowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.flowLayoutManager2 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlFooter = new Infragistics.Win.Misc.UltraPanel();
            this.lblCanhBao = new Infragistics.Win.Misc.UltraLabel();
            this.lblThongBao = new Infragistics.Win.Misc.UltraLabel();
            this.lblGhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlThongTin = new Infragistics.Win.Misc.UltraPanel();
            this.txtChiNhanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField5 = new Infragistics.Win.Misc.UltraLabel();
            this.chkKemHoSoGiay = new System.Windows.Forms.CheckBox();
            this.chkOption2 = new System.Windows.Forms.CheckBox();
            this.lnkHuongDan = new System.Windows.Forms.LinkLabel();
            this.txtThuTruongDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField4 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager2)).BeginInit();
            this.pnlFooter.ClientArea.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.pnlThongTin.ClientArea.SuspendLayout();
            this.pnlThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThuTruongDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoDienThoai)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.AutoScroll = true;
            this.pnlTop.AutoSize = true;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(986, 0);
            this.pnlTop.TabIndex = 73;
            // 
            // lblField3
            // 
            appearanceField3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField3.TextHAlignAsString = "Default";
            appearanceField3.TextVAlignAsString = "Default";
            this.lblField3.Appearance = appearanceField3;
            this.lblField3.AutoSize = true;
            this.lblField3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField3.Location = new System.Drawing.Point(314, 11);
            this.lblField3.Name = "lblField3";
            this.lblField3.Size = new System.Drawing.Size(80, 18);
            this.lblField3.TabIndex = 91;
            this.lblField3.Text = "";
            // 
            // txtSoTaiKhoan
            // 
            this.txtSoTaiKhoan.Location = new System.Drawing.Point(397, 10);
            this.txtSoTaiKhoan.Name = "SoTaiKhoan";
            this.txtSoTaiKhoan.Size = new System.Drawing.Size(159, 21);
            this.txtSoTaiKhoan.TabIndex = 88;
            // 
            // lblField1
            // 
            appearanceField1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField1.TextHAlignAsString = "Default";
            appearanceField1.TextVAlignAsString = "Default";
            this.lblField1.Appearance = appearanceField1;
            this.lblField1.AutoSize = true;
            this.lblField1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField1.Location = new System.Drawing.Point(37, 11);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new System.Drawing.Size(66, 18);
            this.lblField1.TabIndex = 95;
            this.lblField1.Text = "";
            // 
            // txtMaDonVi
            // 
            this.txtMaDonVi.Location = new System.Drawing.Point(106, 10);
            this.txtMaDonVi.Name = "MaDonVi";
            this.txtMaDonVi.ReadOnly = true;
            this.txtMaDonVi.Size = new System.Drawing.Size(159, 21);
            this.txtMaDonVi.TabIndex = 94;
            // 
            // lblField6
            // 
            appearanceField6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField6.TextHAlignAsString = "Default";
            appearanceField6.TextVAlignAsString = "Default";
            this.lblField6.Appearance = appearanceField6;
            this.lblField6.AutoSize = true;
            this.lblField6.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField6.Location = new System.Drawing.Point(628, 11);
            this.lblField6.Name = "lblField6";
            this.lblField6.Size = new System.Drawing.Size(46, 18);
            this.lblField6.TabIndex = 93;
            this.lblField6.Text = "";
            // 
            // txtMoTai
            // 
            this.txtMoTai.Location = new System.Drawing.Point(680, 10);
            this.txtMoTai.Name = "MoTai";
            this.txtMoTai.ReadOnly = true;
            this.txtMoTai.Size = new System.Drawing.Size(159, 21);
            this.txtMoTai.TabIndex = 92;
            // 
            // lblField2
            // 
            appearanceField2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField2.TextHAlignAsString = "Default";
            appearanceField2.TextVAlignAsString = "Default";
            this.lblField2.Appearance = appearanceField2;
            this.lblField2.AutoSize = true;
            this.lblField2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField2.Location = new System.Drawing.Point(18, 39);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new System.Drawing.Size(85, 18);
            this.lblField2.TabIndex = 89;
            this.lblField2.Text = "";
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoScroll = true;
            this.pnlFooter.AutoSize = true;
            // 
            // pnlFooter.ClientArea
            // 
            this.pnlFooter.ClientArea.Controls.Add(this.lblCanhBao);
            this.pnlFooter.ClientArea.Controls.Add(this.lblThongBao);
            this.pnlFooter.ClientArea.Controls.Add(this.lblGhiChu);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 438);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(986, 74);
            this.pnlFooter.TabIndex = 77;
            // 
            // lblCanhBao
            // 
            appearanceCanhBao.ForeColor = System.Drawing.Color.Red;
            this.lblCanhBao.Appearance = appearanceCanhBao;
            this.lblCanhBao.AutoSize = true;
            this.lblCanhBao.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCanhBao.Font = new System.Drawing.Font("", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCanhBao.Location = new System.Drawing.Point(0, 19);
            this.lblCanhBao.Name = "lblCanhBao";
            this.lblCanhBao.Size = new System.Drawing.Size(986, 19);
            this.lblCanhBao.TabIndex = 89;
            this.lblCanhBao.Text = "";
            // 
            // lblThongBao
            // 
            appearanceThongBao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThongBao.Appearance = appearanceThongBao;
            this.lblThongBao.AutoSize = true;
            this.lblThongBao.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblThongBao.Font = new System.Drawing.Font("", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongBao.Location = new System.Drawing.Point(0, 0);
            this.lblThongBao.Name = "lblThongBao";
            this.lblThongBao.Size = new System.Drawing.Size(986, 19);
            this.lblThongBao.TabIndex = 88;
            this.lblThongBao.Text = "";
            // 
            // lblGhiChu
            // 
            appearanceGhiChu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblGhiChu.Appearance = appearanceGhiChu;
            this.lblGhiChu.AutoSize = true;
            this.lblGhiChu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblGhiChu.Font = new System.Drawing.Font("", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGhiChu.Location = new System.Drawing.Point(0, 38);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(986, 36);
            this.lblGhiChu.TabIndex = 87;
            this.lblGhiChu.Text = resources.GetString("lblGhiChu.Text");
            // 
            // pnlMain
            // 
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.ugDanhSach);
            this.pnlMain.ClientArea.Controls.Add(this.pnlThongTin);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(986, 438);
            this.pnlMain.TabIndex = 78;
            // 
            // ugDanhSach
            // 
            appearanceLayout.BackColor = System.Drawing.SystemColors.Window;
            this.ugDanhSach.DisplayLayout.Appearance = appearanceLayout;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearanceCaption;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.Window;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearanceHeader.BackColor = System.Drawing.SystemColors.Highlight;
            appearanceHeader.BorderColor = System.Drawing.SystemColors.Highlight;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 162);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(986, 276);
            this.ugDanhSach.TabIndex = 79;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ugDanhSach.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.UgDanhSach_Validating);
            this.ugDanhSach.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.UgDanhSach_MouseEnterElement);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.AfterExitEditMode);
            this.ugDanhSach.AfterEnterEditMode += new System.EventHandler(this.UgDanhSach_MouseDown);
            // 
            // pnlThongTin
            // 
            // 
            // pnlThongTin.ClientArea
            // 
            this.pnlThongTin.ClientArea.Controls.Add(this.txtChiNhanh);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField5);
            this.pnlThongTin.ClientArea.Controls.Add(this.chkKemHoSoGiay);
            this.pnlThongTin.ClientArea.Controls.Add(this.chkOption2);
            this.pnlThongTin.ClientArea.Controls.Add(this.lnkHuongDan);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField3);
            this.pnlThongTin.ClientArea.Controls.Add(this.txtSoTaiKhoan);
            this.pnlThongTin.ClientArea.Controls.Add(this.txtThuTruongDonVi);
            this.pnlThongTin.ClientArea.Controls.Add(this.txtSoDienThoai);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField4);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField1);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField2);
            this.pnlThongTin.ClientArea.Controls.Add(this.txtMaDonVi);
            this.pnlThongTin.ClientArea.Controls.Add(this.txtMoTai);
            this.pnlThongTin.ClientArea.Controls.Add(this.lblField6);
            this.pnlThongTin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlThongTin.Location = new System.Drawing.Point(0, 0);
            this.pnlThongTin.Name = "pnlThongTin";
            this.pnlThongTin.Size = new System.Drawing.Size(986, 162);
            this.pnlThongTin.TabIndex = 80;
            // 
            // txtChiNhanh
            // 
            this.txtChiNhanh.Location = new System.Drawing.Point(397, 66);
            this.txtChiNhanh.Name = "ChiNhanh";
            this.txtChiNhanh.ReadOnly = true;
            this.txtChiNhanh.Size = new System.Drawing.Size(442, 21);
            this.txtChiNhanh.TabIndex = 100;
            // 
            // lblField5
            // 
            appearanceField5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField5.TextHAlignAsString = "Default";
            appearanceField5.TextVAlignAsString = "Default";
            this.lblField5.Appearance = appearanceField5;
            this.lblField5.AutoSize = true;
            this.lblField5.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField5.Location = new System.Drawing.Point(271, 67);
            this.lblField5.Name = "lblField5";
            this.lblField5.Size = new System.Drawing.Size(123, 18);
            this.lblField5.TabIndex = 99;
            this.lblField5.Text = "";
            // 
            // chkKemHoSoGiay
            // 
            this.chkKemHoSoGiay.AutoSize = true;
            this.chkKemHoSoGiay.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.chkKemHoSoGiay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkKemHoSoGiay.Location = new System.Drawing.Point(106, 67);
            this.chkKemHoSoGiay.Name = "chkOption1";
            this.chkKemHoSoGiay.Size = new System.Drawing.Size(147, 19);
            this.chkKemHoSoGiay.TabIndex = 98;
            this.chkKemHoSoGiay.Text = "";
            this.chkKemHoSoGiay.UseVisualStyleBackColor = true;
            // 
            // chkOption2
            // 
            this.chkOption2.AutoSize = true;
            this.chkOption2.Font = new System.Drawing.Font("", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOption2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.chkOption2.Location = new System.Drawing.Point(18, 104);
            this.chkOption2.Name = "chkOption2";
            this.chkOption2.Size = new System.Drawing.Size(581, 19);
            this.chkOption2.TabIndex = 97;
            this.chkOption2.Tag = "";
            this.chkOption2.Text = "";
            this.chkOption2.UseVisualStyleBackColor = true;
            this.chkOption2.CheckedChanged += new System.EventHandler(this.NumberOfDaysAbsent_ValueChanged);
            // 
            // lnkHuongDan
            // 
            this.lnkHuongDan.AutoSize = true;
            this.lnkHuongDan.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lnkHuongDan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lnkHuongDan.Location = new System.Drawing.Point(15, 131);
            this.lnkHuongDan.Name = "lnkHuongDan";
            this.lnkHuongDan.Size = new System.Drawing.Size(763, 15);
            this.lnkHuongDan.TabIndex = 96;
            this.lnkHuongDan.TabStop = true;
            this.lnkHuongDan.Text = "";
            this.lnkHuongDan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHuongDan_LinkClicked);
            // 
            // txtThuTruongDonVi
            // 
            this.txtThuTruongDonVi.Location = new System.Drawing.Point(397, 38);
            this.txtThuTruongDonVi.Name = "ThuTruongDonVi";
            this.txtThuTruongDonVi.ReadOnly = true;
            this.txtThuTruongDonVi.Size = new System.Drawing.Size(159, 21);
            this.txtThuTruongDonVi.TabIndex = 90;
            // 
            // txtSoDienThoai
            // 
            this.txtSoDienThoai.Location = new System.Drawing.Point(106, 38);
            this.txtSoDienThoai.Name = "SoDienThoai";
            this.txtSoDienThoai.Size = new System.Drawing.Size(159, 21);
            this.txtSoDienThoai.TabIndex = 90;
            // 
            // lblField4
            // 
            appearanceField4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearanceField4.TextHAlignAsString = "Default";
            appearanceField4.TextVAlignAsString = "Default";
            this.lblField4.Appearance = appearanceField4;
            this.lblField4.AutoSize = true;
            this.lblField4.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.lblField4.Location = new System.Drawing.Point(280, 39);
            this.lblField4.Name = "lblField4";
            this.lblField4.Size = new System.Drawing.Size(114, 18);
            this.lblField4.TabIndex = 89;
            this.lblField4.Text = "";
            // 
            // tkM01BHSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTop);
            this.Name = "tkM01BHSB";
            this.ClientSize = new System.Drawing.Size(986, 512);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager2)).EndInit();
            this.pnlFooter.ClientArea.ResumeLayout(false);
            this.pnlFooter.ClientArea.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.pnlThongTin.ClientArea.ResumeLayout(false);
            this.pnlThongTin.ClientArea.PerformLayout();
            this.pnlThongTin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThuTruongDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoDienThoai)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Owns the two flow layout managers, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel pnlMain;
        /// <summary>
        /// Public, unlike the other controls here, so code outside the class can reach the grid.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lblCanhBao;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lblField1;
        private System.Windows.Forms.LinkLabel lnkHuongDan;
        private Infragistics.Win.Misc.UltraLabel lblField4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoTai;
        private Infragistics.Win.Misc.UltraLabel lblField2;
        private Infragistics.Win.Misc.UltraLabel lblField5;
        private System.Windows.Forms.CheckBox chkOption2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTaiKhoan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThuTruongDonVi;
        private System.Windows.Forms.CheckBox chkKemHoSoGiay;
        private Infragistics.Win.Misc.UltraPanel pnlThongTin;
        private Infragistics.Win.Misc.UltraPanel pnlFooter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
        private Infragistics.Win.Misc.UltraLabel lblField6;
        private Infragistics.Win.Misc.UltraLabel lblGhiChu;
        private Infragistics.Win.Misc.UltraLabel lblThongBao;
        private System.Windows.Forms.Panel pnlTop;
        private Infragistics.Win.Misc.UltraLabel lblField3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChiNhanh;
        private Infragistics.Win.Misc.UltraFlowLayoutManager flowLayoutManager1;
        private Infragistics.Win.Misc.UltraFlowLayoutManager flowLayoutManager2;
    }
}
