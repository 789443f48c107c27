/*
 * Dialog for editing one TTMTH_NoiDung_595 record attached to the C70aHD_595_Model held in
 * C70aHd595Model. LoadData fills the controls from that record through ControlUtils. If the model
 * has no record yet, it only pre-fills dtpNgay with today's date. Save creates the record when it
 * is missing and copies the control values into it, without calling any service. Delete removes
 * the stored record through ItkTTMTH_NoiDung_595Service by the model's ID, then detaches it from
 * the model and resets the controls.
 */
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using Castle.Windsor;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT10_TTMTH : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT10_TTMTH(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            InitializeComponent();
            // Resolved from the IoC container once per dialog; only Delete uses it.
            _tkService = FX.Core.IoC.Resolve<ItkTTMTH_NoiDung_595Service>();
            // Set before LoadForm runs. LoadData, Save and Delete all dereference C70aHd595Model
            // without a null check, so a null model fails on first use.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter);
            LoadForm();
        }

        ItkTTMTH_NoiDung_595Service _tkService;
        private System.ComponentModel.IContainer components = null;

        protected override void LoadData()
        {
            // When a record exists, the controls are filled from it and the date default below is
            // skipped.
            if (C70aHd595Model.TTMTH_NoiDung_595 != null)
            {
                ControlUtils.DayDuLieuLenControl<TTMTH_NoiDung_595>(this, C70aHd595Model.TTMTH_NoiDung_595, null);
            }
            else
            {
                // For a new record only the date is pre-filled, as today's date in
                // day/month/four-digit-year form; the text boxes keep their empty designer state.
                dtpNgay.Value = DateTime.Now.ToString("dd/MM/yyyy");
            }
        }

        protected override bool Save()
        {
            // The record is created on the first Save of a new row; later Saves overwrite this
            // same instance.
            if (C70aHd595Model.TTMTH_NoiDung_595 == null)
            {
                C70aHd595Model.TTMTH_NoiDung_595 = new TTMTH_NoiDung_595();
            }
            ControlUtils.LayDuLieuTuControl<TTMTH_NoiDung_595>(this, C70aHd595Model.TTMTH_NoiDung_595);
            return true;
        }

        protected override bool Delete()
        {
            // Removes the persisted record keyed by the parent model's ID first. The in-memory
            // record is then detached, so a later Save starts from a fresh instance.
            _tkService.DeleteByIDC70a(C70aHd595Model.ID);
            C70aHd595Model.TTMTH_NoiDung_595 = null;
            // The record argument is null here because it was cleared on the previous line.
            ControlUtils.ResetAllControls<TTMTH_NoiDung_595>(this, C70aHd595Model.TTMTH_NoiDung_595);
            return true;
        }

        public override bool ValidateData()
        {
            bool result = false;
            // Nine controls, all marked InputType.ALL: dtpNgay plus the four boxes of each group.
            // Each has a red marker label beside it in the layout; txtNoiDung has neither the
            // label nor a check.
            Dictionary<Control, InputType> inputStructs = new Dictionary<Control, InputType>()
            {
                {dtpNgay,InputType.ALL },
                {txtTrai1,InputType.ALL },
                {txtTrai2,InputType.ALL },
                {txtTrai3,InputType.ALL },
                {txtTrai4,InputType.ALL },
                {txtPhai1,InputType.ALL },
                {txtPhai2,InputType.ALL },
                {txtPhai3,InputType.ALL },
                {txtPhai4,InputType.ALL },
            };
            // The helper's result is returned unchanged; the initial false is always overwritten.
            result = ValidateHighlight.TextBox(inputStructs, true);
            return result;
        }


        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal proceed when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDT10_TTMTH));
            this.lblTrai2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTrai3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTraiBatBuoc1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTrai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTrai1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTrai4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgay = new Infragistics.Win.Misc.UltraLabel();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucFooter = new UcFooter();
            this.grpChung = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblNgayBatBuoc = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNoiDung = new Infragistics.Win.Misc.UltraLabel();
            this.txtNoiDung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpPhai = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblPhaiBatBuoc4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPhaiBatBuoc3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPhaiBatBuoc2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhaiBatBuoc1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhai1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPhai4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPhai3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhai2 = new Infragistics.Win.Misc.UltraLabel();
            this.grpTrai = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblTraiBatBuoc4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTraiBatBuoc3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTraiBatBuoc2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTrai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTrai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTrai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpChung)).BeginInit();
            this.grpChung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPhai)).BeginInit();
            this.grpPhai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTrai)).BeginInit();
            this.grpTrai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTrai2
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.lblTrai2.Appearance = appearance1;
            this.lblTrai2.AutoSize = true;
            this.lblTrai2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTrai2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTrai2.Location = new System.Drawing.Point(40, 75);
            this.lblTrai2.Name = "NdOF8yP6QE";
            this.lblTrai2.Size = new System.Drawing.Size(68, 19);
            this.lblTrai2.TabIndex = 24;
            this.lblTrai2.Text = "Chứng từ 2";
            // 
            // lblTrai3
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.lblTrai3.Appearance = appearance2;
            this.lblTrai3.AutoSize = true;
            this.lblTrai3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTrai3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTrai3.Location = new System.Drawing.Point(40, 110);
            this.lblTrai3.Name = "N7EFNvdPoV";
            this.lblTrai3.Size = new System.Drawing.Size(92, 19);
            this.lblTrai3.TabIndex = 24;
            this.lblTrai3.Text = "Chứng từ 3";
            // 
            // lblTraiBatBuoc1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Red;
            this.lblTraiBatBuoc1.Appearance = appearance3;
            this.lblTraiBatBuoc1.AutoSize = true;
            this.lblTraiBatBuoc1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTraiBatBuoc1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTraiBatBuoc1.Location = new System.Drawing.Point(8, 42);
            this.lblTraiBatBuoc1.Name = "nOdFPOkHcn";
            this.lblTraiBatBuoc1.Size = new System.Drawing.Size(21, 19);
            this.lblTraiBatBuoc1.TabIndex = 24;
            this.lblTraiBatBuoc1.Text = "STT";
            // 
            // txtTrai1
            // 
            this.txtTrai1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai1.Location = new System.Drawing.Point(139, 39);
            this.txtTrai1.MaxLength = 100;
            this.txtTrai1.Name = "L3IFJnsTeJ";
            this.txtTrai1.Size = new System.Drawing.Size(232, 26);
            this.txtTrai1.TabIndex = 0;
            // 
            // lblTrai1
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.lblTrai1.Appearance = appearance4;
            this.lblTrai1.AutoSize = true;
            this.lblTrai1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTrai1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTrai1.Location = new System.Drawing.Point(40, 42);
            this.lblTrai1.Name = "DfSFyoQTIt";
            this.lblTrai1.Size = new System.Drawing.Size(69, 19);
            this.lblTrai1.TabIndex = 24;
            this.lblTrai1.Text = "Chứng từ 1";
            // 
            // lblTrai4
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.lblTrai4.Appearance = appearance5;
            this.lblTrai4.AutoSize = true;
            this.lblTrai4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTrai4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTrai4.Location = new System.Drawing.Point(40, 144);
            this.lblTrai4.Name = "EoDFv61v51";
            this.lblTrai4.Size = new System.Drawing.Size(91, 19);
            this.lblTrai4.TabIndex = 24;
            this.lblTrai4.Text = "Chứng từ cao 3";
            // 
            // lblNgay
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.lblNgay.Appearance = appearance6;
            this.lblNgay.AutoSize = true;
            this.lblNgay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgay.Location = new System.Drawing.Point(68, 41);
            this.lblNgay.Name = "GFCF4POWMB";
            this.lblNgay.Size = new System.Drawing.Size(61, 19);
            this.lblNgay.TabIndex = 24;
            this.lblNgay.Text = "Mô tả giải quyết";
            // 
            // grpMain
            // 
            appearance7.FontData.SizeInPoints = 15F;
            appearance7.ForeColor = System.Drawing.Color.Transparent;
            this.grpMain.ContentAreaAppearance = appearance7;
            this.grpMain.Controls.Add(this.ucFooter);
            this.grpMain.Controls.Add(this.grpChung);
            this.grpMain.Controls.Add(this.grpPhai);
            this.grpMain.Controls.Add(this.grpTrai);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance8.FontData.SizeInPoints = 14F;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Center";
            this.grpMain.HeaderAppearance = appearance8;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Margin = new System.Windows.Forms.Padding(4);
            this.grpMain.Name = "ptnFo3cjFe";
            this.grpMain.Size = new System.Drawing.Size(813, 372);
            this.grpMain.TabIndex = 8;
            this.grpMain.Text = "THÔNG TIN MẪU THƯ HƯỞNG";
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ucFooter
            // 
            this.ucFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter.Location = new System.Drawing.Point(2, 307);
            this.ucFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFooter.MinimumSize = new System.Drawing.Size(587, 63);
            this.ucFooter.Name = "fbGFhxA14b";
            this.ucFooter.Size = new System.Drawing.Size(809, 63);
            this.ucFooter.TabIndex = 30;
            // 
            // grpChung
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.grpChung.Appearance = appearance9;
            this.grpChung.Controls.Add(this.lblNgayBatBuoc);
            this.grpChung.Controls.Add(this.dtpNgay);
            this.grpChung.Controls.Add(this.lblNgay);
            this.grpChung.Controls.Add(this.lblNoiDung);
            this.grpChung.Controls.Add(this.txtNoiDung);
            this.grpChung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpChung.Location = new System.Drawing.Point(12, 39);
            this.grpChung.Name = "zyrFQiyehk";
            this.grpChung.Size = new System.Drawing.Size(795, 73);
            this.grpChung.TabIndex = 29;
            this.grpChung.Text = "Thông tin chung";
            // 
            // lblNgayBatBuoc
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Red;
            this.lblNgayBatBuoc.Appearance = appearance10;
            this.lblNgayBatBuoc.AutoSize = true;
            this.lblNgayBatBuoc.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayBatBuoc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgayBatBuoc.Location = new System.Drawing.Point(45, 40);
            this.lblNgayBatBuoc.Name = "SnNFE0Keii";
            this.lblNgayBatBuoc.Size = new System.Drawing.Size(21, 19);
            this.lblNgayBatBuoc.TabIndex = 29;
            this.lblNgayBatBuoc.Text = "STT";
            // 
            // dtpNgay
            // 
            this.dtpNgay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpNgay.Location = new System.Drawing.Point(135, 34);
            this.dtpNgay.Name = "LxnFftN96e";
            this.dtpNgay.Size = new System.Drawing.Size(141, 26);
            this.dtpNgay.TabIndex = 0;
            // 
            // lblNoiDung
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Left";
            this.lblNoiDung.Appearance = appearance11;
            this.lblNoiDung.AutoSize = true;
            this.lblNoiDung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiDung.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNoiDung.Location = new System.Drawing.Point(334, 26);
            this.lblNoiDung.Name = "XSaFeH6W51";
            this.lblNoiDung.Size = new System.Drawing.Size(207, 37);
            this.lblNoiDung.TabIndex = 24;
            this.lblNoiDung.Text = "Nội dung";
            // 
            // txtNoiDung
            // 
            this.txtNoiDung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNoiDung.Location = new System.Drawing.Point(548, 34);
            this.txtNoiDung.MaxLength = 100;
            this.txtNoiDung.Name = "T6pFUbPJ0q";
            this.txtNoiDung.Size = new System.Drawing.Size(228, 26);
            this.txtNoiDung.TabIndex = 1;
            // 
            // grpPhai
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.grpPhai.Appearance = appearance12;
            this.grpPhai.Controls.Add(this.lblPhaiBatBuoc4);
            this.grpPhai.Controls.Add(this.txtPhai2);
            this.grpPhai.Controls.Add(this.lblPhaiBatBuoc3);
            this.grpPhai.Controls.Add(this.txtPhai1);
            this.grpPhai.Controls.Add(this.lblPhaiBatBuoc2);
            this.grpPhai.Controls.Add(this.lblPhaiBatBuoc1);
            this.grpPhai.Controls.Add(this.lblPhai1);
            this.grpPhai.Controls.Add(this.txtPhai3);
            this.grpPhai.Controls.Add(this.lblPhai4);
            this.grpPhai.Controls.Add(this.txtPhai4);
            this.grpPhai.Controls.Add(this.lblPhai3);
            this.grpPhai.Controls.Add(this.lblPhai2);
            this.grpPhai.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpPhai.Location = new System.Drawing.Point(415, 123);
            this.grpPhai.Name = "oHKFGN7hC6";
            this.grpPhai.Size = new System.Drawing.Size(392, 180);
            this.grpPhai.TabIndex = 29;
            this.grpPhai.Text = "Nhóm chứng từ 2";
            // 
            // lblPhaiBatBuoc4
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.Red;
            this.lblPhaiBatBuoc4.Appearance = appearance13;
            this.lblPhaiBatBuoc4.AutoSize = true;
            this.lblPhaiBatBuoc4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhaiBatBuoc4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhaiBatBuoc4.Location = new System.Drawing.Point(7, 142);
            this.lblPhaiBatBuoc4.Name = "LduFX5yOm6";
            this.lblPhaiBatBuoc4.Size = new System.Drawing.Size(21, 19);
            this.lblPhaiBatBuoc4.TabIndex = 28;
            this.lblPhaiBatBuoc4.Text = "STT";
            // 
            // txtPhai2
            // 
            this.txtPhai2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai2.Location = new System.Drawing.Point(130, 71);
            this.txtPhai2.MaxLength = 50;
            this.txtPhai2.Name = "B5qFBANsPb";
            this.txtPhai2.Size = new System.Drawing.Size(243, 26);
            this.txtPhai2.TabIndex = 1;
            // 
            // lblPhaiBatBuoc3
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Red;
            this.lblPhaiBatBuoc3.Appearance = appearance14;
            this.lblPhaiBatBuoc3.AutoSize = true;
            this.lblPhaiBatBuoc3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhaiBatBuoc3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhaiBatBuoc3.Location = new System.Drawing.Point(7, 109);
            this.lblPhaiBatBuoc3.Name = "DFIFpOiaHB";
            this.lblPhaiBatBuoc3.Size = new System.Drawing.Size(21, 19);
            this.lblPhaiBatBuoc3.TabIndex = 27;
            this.lblPhaiBatBuoc3.Text = "STT";
            // 
            // txtPhai1
            // 
            this.txtPhai1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai1.Location = new System.Drawing.Point(130, 37);
            this.txtPhai1.MaxLength = 100;
            this.txtPhai1.Name = "xgeF1t2pqJ";
            this.txtPhai1.Size = new System.Drawing.Size(243, 26);
            this.txtPhai1.TabIndex = 0;
            // 
            // lblPhaiBatBuoc2
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Red;
            this.lblPhaiBatBuoc2.Appearance = appearance15;
            this.lblPhaiBatBuoc2.AutoSize = true;
            this.lblPhaiBatBuoc2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhaiBatBuoc2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhaiBatBuoc2.Location = new System.Drawing.Point(7, 73);
            this.lblPhaiBatBuoc2.Name = "LjWFYaVKJq";
            this.lblPhaiBatBuoc2.Size = new System.Drawing.Size(21, 19);
            this.lblPhaiBatBuoc2.TabIndex = 26;
            this.lblPhaiBatBuoc2.Text = "STT";
            // 
            // lblPhaiBatBuoc1
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Red;
            this.lblPhaiBatBuoc1.Appearance = appearance16;
            this.lblPhaiBatBuoc1.AutoSize = true;
            this.lblPhaiBatBuoc1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhaiBatBuoc1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhaiBatBuoc1.Location = new System.Drawing.Point(7, 40);
            this.lblPhaiBatBuoc1.Name = "DCDFjjl5XJ";
            this.lblPhaiBatBuoc1.Size = new System.Drawing.Size(21, 19);
            this.lblPhaiBatBuoc1.TabIndex = 24;
            this.lblPhaiBatBuoc1.Text = "STT";
            // 
            // lblPhai1
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lblPhai1.Appearance = appearance17;
            this.lblPhai1.AutoSize = true;
            this.lblPhai1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhai1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhai1.Location = new System.Drawing.Point(35, 40);
            this.lblPhai1.Name = "grOFnHZ8Ad";
            this.lblPhai1.Size = new System.Drawing.Size(69, 19);
            this.lblPhai1.TabIndex = 24;
            this.lblPhai1.Text = "Chứng từ 1";
            // 
            // txtPhai3
            // 
            this.txtPhai3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai3.Location = new System.Drawing.Point(130, 105);
            this.txtPhai3.MaxLength = 100;
            this.txtPhai3.Name = "zD8FL5okvF";
            this.txtPhai3.Size = new System.Drawing.Size(243, 26);
            this.txtPhai3.TabIndex = 2;
            // 
            // lblPhai4
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lblPhai4.Appearance = appearance18;
            this.lblPhai4.AutoSize = true;
            this.lblPhai4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhai4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhai4.Location = new System.Drawing.Point(35, 142);
            this.lblPhai4.Name = "cgXF9twSRb";
            this.lblPhai4.Size = new System.Drawing.Size(91, 19);
            this.lblPhai4.TabIndex = 24;
            this.lblPhai4.Text = "Chứng từ cao 3";
            // 
            // txtPhai4
            // 
            this.txtPhai4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai4.Location = new System.Drawing.Point(130, 139);
            this.txtPhai4.MaxLength = 50;
            this.txtPhai4.Name = "owMFlKSeAG";
            this.txtPhai4.Size = new System.Drawing.Size(243, 26);
            this.txtPhai4.TabIndex = 3;
            // 
            // lblPhai3
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.lblPhai3.Appearance = appearance19;
            this.lblPhai3.AutoSize = true;
            this.lblPhai3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhai3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhai3.Location = new System.Drawing.Point(35, 108);
            this.lblPhai3.Name = "z5cFSmKIjH";
            this.lblPhai3.Size = new System.Drawing.Size(92, 19);
            this.lblPhai3.TabIndex = 24;
            this.lblPhai3.Text = "Chứng từ 3";
            // 
            // lblPhai2
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.lblPhai2.Appearance = appearance20;
            this.lblPhai2.AutoSize = true;
            this.lblPhai2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhai2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhai2.Location = new System.Drawing.Point(35, 73);
            this.lblPhai2.Name = "cojFdmLrn8";
            this.lblPhai2.Size = new System.Drawing.Size(68, 19);
            this.lblPhai2.TabIndex = 24;
            this.lblPhai2.Text = "Chứng từ 2";
            // 
            // grpTrai
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.grpTrai.Appearance = appearance21;
            this.grpTrai.Controls.Add(this.lblTraiBatBuoc4);
            this.grpTrai.Controls.Add(this.lblTraiBatBuoc3);
            this.grpTrai.Controls.Add(this.lblTraiBatBuoc2);
            this.grpTrai.Controls.Add(this.lblTrai1);
            this.grpTrai.Controls.Add(this.lblTrai4);
            this.grpTrai.Controls.Add(this.lblTrai3);
            this.grpTrai.Controls.Add(this.lblTrai2);
            this.grpTrai.Controls.Add(this.txtTrai4);
            this.grpTrai.Controls.Add(this.txtTrai3);
            this.grpTrai.Controls.Add(this.lblTraiBatBuoc1);
            this.grpTrai.Controls.Add(this.txtTrai2);
            this.grpTrai.Controls.Add(this.txtTrai1);
            this.grpTrai.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpTrai.Location = new System.Drawing.Point(12, 123);
            this.grpTrai.Name = "R7KFHH0nLr";
            this.grpTrai.Size = new System.Drawing.Size(392, 180);
            this.grpTrai.TabIndex = 29;
            this.grpTrai.Text = "Nhóm chứng từ 1";
            // 
            // lblTraiBatBuoc4
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Red;
            this.lblTraiBatBuoc4.Appearance = appearance22;
            this.lblTraiBatBuoc4.AutoSize = true;
            this.lblTraiBatBuoc4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTraiBatBuoc4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTraiBatBuoc4.Location = new System.Drawing.Point(8, 144);
            this.lblTraiBatBuoc4.Name = "CP6FqFDs3n";
            this.lblTraiBatBuoc4.Size = new System.Drawing.Size(21, 19);
            this.lblTraiBatBuoc4.TabIndex = 28;
            this.lblTraiBatBuoc4.Text = "STT";
            // 
            // lblTraiBatBuoc3
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Red;
            this.lblTraiBatBuoc3.Appearance = appearance23;
            this.lblTraiBatBuoc3.AutoSize = true;
            this.lblTraiBatBuoc3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTraiBatBuoc3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTraiBatBuoc3.Location = new System.Drawing.Point(8, 111);
            this.lblTraiBatBuoc3.Name = "RnKFZMHgp0";
            this.lblTraiBatBuoc3.Size = new System.Drawing.Size(21, 19);
            this.lblTraiBatBuoc3.TabIndex = 27;
            this.lblTraiBatBuoc3.Text = "STT";
            // 
            // lblTraiBatBuoc2
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.ForeColor = System.Drawing.Color.Red;
            this.lblTraiBatBuoc2.Appearance = appearance24;
            this.lblTraiBatBuoc2.AutoSize = true;
            this.lblTraiBatBuoc2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTraiBatBuoc2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTraiBatBuoc2.Location = new System.Drawing.Point(8, 75);
            this.lblTraiBatBuoc2.Name = "FL8F2nejY1";
            this.lblTraiBatBuoc2.Size = new System.Drawing.Size(21, 19);
            this.lblTraiBatBuoc2.TabIndex = 26;
            this.lblTraiBatBuoc2.Text = "STT";
            // 
            // txtTrai4
            // 
            this.txtTrai4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai4.Location = new System.Drawing.Point(139, 141);
            this.txtTrai4.MaxLength = 50;
            this.txtTrai4.Name = "JOmFmMUuy4";
            this.txtTrai4.Size = new System.Drawing.Size(232, 26);
            this.txtTrai4.TabIndex = 3;
            // 
            // txtTrai3
            // 
            this.txtTrai3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai3.Location = new System.Drawing.Point(139, 107);
            this.txtTrai3.MaxLength = 100;
            this.txtTrai3.Name = "AnYFCDuJ9n";
            this.txtTrai3.Size = new System.Drawing.Size(232, 26);
            this.txtTrai3.TabIndex = 2;
            // 
            // txtTrai2
            // 
            this.txtTrai2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai2.Location = new System.Drawing.Point(139, 73);
            this.txtTrai2.MaxLength = 50;
            this.txtTrai2.Name = "KjkFWMSXid";
            this.txtTrai2.Size = new System.Drawing.Size(232, 26);
            this.txtTrai2.TabIndex = 1;
            // 
            // frmDT10_TTMTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 372);
            this.Controls.Add(this.grpMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDT10_TTMTH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin về mẫu thư hưởng";
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpChung)).EndInit();
            this.grpChung.ResumeLayout(false);
            this.grpChung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPhai)).EndInit();
            this.grpPhai.ResumeLayout(false);
            this.grpPhai.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTrai)).EndInit();
            this.grpTrai.ResumeLayout(false);
            this.grpTrai.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblTrai2;
        private Infragistics.Win.Misc.UltraLabel lblTrai3;
        private Infragistics.Win.Misc.UltraLabel lblTraiBatBuoc1;
        /// <summary>
        /// In each group, boxes 1 and 3 accept up to 100 characters and boxes 2 and 4 up to 50;
        /// txtNoiDung also allows 100.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai1;
        private Infragistics.Win.Misc.UltraLabel lblTrai1;
        private Infragistics.Win.Misc.UltraLabel lblTrai4;
        private Infragistics.Win.Misc.UltraLabel lblNgay;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox grpTrai;
        private Infragistics.Win.Misc.UltraGroupBox grpChung;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgay;
        private Infragistics.Win.Misc.UltraLabel lblNoiDung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDung;
        private Infragistics.Win.Misc.UltraGroupBox grpPhai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai2;
        private Infragistics.Win.Misc.UltraLabel lblTraiBatBuoc4;
        private Infragistics.Win.Misc.UltraLabel lblTraiBatBuoc3;
        private Infragistics.Win.Misc.UltraLabel lblTraiBatBuoc2;
        private Infragistics.Win.Misc.UltraLabel lblPhaiBatBuoc4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai2;
        private Infragistics.Win.Misc.UltraLabel lblPhaiBatBuoc3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai1;
        private Infragistics.Win.Misc.UltraLabel lblPhaiBatBuoc2;
        private Infragistics.Win.Misc.UltraLabel lblPhaiBatBuoc1;
        private Infragistics.Win.Misc.UltraLabel lblPhai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai3;
        private Infragistics.Win.Misc.UltraLabel lblPhai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai4;
        private Infragistics.Win.Misc.UltraLabel lblPhai3;
        private Infragistics.Win.Misc.UltraLabel lblPhai2;
        private Infragistics.Win.Misc.UltraLabel lblNgayBatBuoc;
        private UcFooter ucFooter;
    }
}
