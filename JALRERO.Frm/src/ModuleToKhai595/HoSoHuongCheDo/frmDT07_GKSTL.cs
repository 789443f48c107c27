/*
 * A borderless dialog for the GKSTL content of one C70a-HD row, which hands saving, validation and
 * grid handling to an embedded ucGKSTL control. The constructor builds the designer controls,
 * keeps the row model, hooks up the footer's buttons, then runs LoadForm. Save, Delete and
 * ValidateData override FormDialogBase, and each of them goes through _ucGKSTL. Delete also
 * removes the stored content through the service, keyed by the row's ID, and resets the row's
 * in-memory list so the model matches the emptied grid. Save logs its exceptions and returns false
 * instead of throwing.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GKSTL;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT07_GKSTL : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT07_GKSTL(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            // This must run first, because ucFooter, which is passed to AddButton, is only created
            // inside InitializeComponent and is null before it.
            InitializeComponent();
            // The model is stored before LoadForm runs. Delete later reads its ID and replaces its
            // GKSTL_NoiDung_595 list.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter);
            LoadForm();
        }

        /// <summary>
        /// Resolved from the IoC container when the form is constructed, before the constructor
        /// body runs. In this class only Delete uses it.
        /// </summary>
        ItkGKSTL_NoiDung_595Service itkGKSTL_NoiDung_595Service = IoC.Resolve<ItkGKSTL_NoiDung_595Service>();

        public enum HinhThucSinhEnum
        {
            [Description("Đẻ thường")] De_Thuong = 0,
            [Description("Đẻ mổ")] De_Mo = 1,
        }

        /// <summary>
        /// The embedded GKSTL editor that holds the entered rows. Save, Delete and ValidateData
        /// call it directly, so it must be set before any of them runs.
        /// </summary>
        ucGKSTL _ucGKSTL;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblRequired03;
        private Infragistics.Win.Misc.UltraLabel lblRequired02;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox grpContent;
        private Infragistics.Win.Misc.UltraLabel lblField01;
        private Infragistics.Win.Misc.UltraLabel lblField05;
        private Infragistics.Win.Misc.UltraLabel lblField04;
        private Infragistics.Win.Misc.UltraLabel lblField02;
        private Infragistics.Win.Misc.UltraLabel lblField03;
        private Infragistics.Win.Misc.UltraLabel lblField07;
        private Infragistics.Win.Misc.UltraLabel lblField06;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField07;
        private Infragistics.Win.Misc.UltraLabel lblRequired04;
        private Infragistics.Win.Misc.UltraLabel lblField08;
        private Infragistics.Win.Misc.UltraLabel lblField09;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField08;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteField03;
        private Infragistics.Win.Misc.UltraLabel lblField14;
        private Infragistics.Win.Misc.UltraLabel lblField13;
        private Infragistics.Win.Misc.UltraLabel lblField12;
        private Infragistics.Win.Misc.UltraLabel lblField11;
        private Infragistics.Win.Misc.UltraLabel lblField10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField09;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField05;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField12;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField06;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField19;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numField16;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField18;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField17;
        private Infragistics.Win.Misc.UltraLabel lblField19;
        private Infragistics.Win.Misc.UltraLabel lblField18;
        private Infragistics.Win.Misc.UltraLabel lblField17;
        private Infragistics.Win.Misc.UltraLabel lblField16;
        private Infragistics.Win.Misc.UltraLabel lblField15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numField11;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField04;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField01;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField02;
        private UcFooter ucFooter;
        private Infragistics.Win.Misc.UltraLabel lblRequired11;
        private Infragistics.Win.Misc.UltraLabel lblRequired10;
        private Infragistics.Win.Misc.UltraLabel lblRequired16;
        private Infragistics.Win.Misc.UltraLabel lblRequired15;

        protected override void LoadData()
        {
        }//end LoadData


        /// <summary>
        /// Returns true only when the control's Save(null) finishes without throwing. Any exception
        /// is written to the error log file and becomes false, so the caller sees a failed save
        /// rather than an unhandled error.
        /// </summary>
        protected override bool Save()
        {
            try
            {
                //Save uc
                _ucGKSTL.Save(null);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }//end Save

        protected override bool Delete()
        {
            // Any answer other than Yes cancels the delete, returns false and leaves the data as
            // it was.
            if (DialogResult.Yes != ZMessageNotify.YesNoQuestion("Bạn có chắc chắn muốn xóa ", "Thông báo"))
            {
                return false;
            }
            // The stored rows for this C70a ID are removed first, then the grid is cleared, then
            // the model gets a new empty list. If the service call throws, none of the later steps
            // run, and this method does not catch the exception.
            itkGKSTL_NoiDung_595Service.DeleteByIDC70a(C70aHd595Model.ID);
            _ucGKSTL.DeleteAllRowGrid();
            C70aHd595Model.GKSTL_NoiDung_595 = new List<GKSTL_NoiDung_595_View>();
            return true;
        }//end Delete


        /// <summary>
        /// The control's result is passed through unchanged, so the form's validation rules are
        /// exactly those of ucGKSTL.
        /// </summary>
        public override bool ValidateData()
        {
            return _ucGKSTL.ValidateData();
        }

        private void frmDT03_GKV_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container is disposed only on explicit disposal, and the base form always
        /// gets its own Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out a fill-docked group box holding paired labels and editors in two columns, with
        /// red required-marker labels beside some fields and ucFooter docked at the bottom of the
        /// 783x440 client area.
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
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDT07_GKSTL));
            this.lblRequired03 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequired02 = new Infragistics.Win.Misc.UltraLabel();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpContent = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblRequired11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequired10 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequired16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboField04 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtField19 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numField16 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cboField18 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboField17 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblField19 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField18 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField17 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField16 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField14 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numField11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cboField13 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboField12 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboField06 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboField05 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblField14 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField13 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField12 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField09 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteField03 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblField03 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField07 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField06 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField07 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRequired04 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField08 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField01 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField05 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField04 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField09 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField02 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequired15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField08 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucFooter = new UcFooter();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtField01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numField16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numField11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteField03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField08)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRequired03
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblRequired03.Appearance = appearance1;
            this.lblRequired03.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired03.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired03.Location = new System.Drawing.Point(10, 96);
            this.lblRequired03.Name = "lblRequired03";
            this.lblRequired03.Size = new System.Drawing.Size(21, 23);
            this.lblRequired03.TabIndex = 27;
            this.lblRequired03.Text = "";
            // 
            // lblRequired02
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.lblRequired02.Appearance = appearance2;
            this.lblRequired02.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired02.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired02.Location = new System.Drawing.Point(10, 65);
            this.lblRequired02.Name = "lblRequired02";
            this.lblRequired02.Size = new System.Drawing.Size(21, 23);
            this.lblRequired02.TabIndex = 26;
            this.lblRequired02.Text = "";
            // 
            // grpMain
            // 
            appearance3.FontData.SizeInPoints = 15F;
            appearance3.ForeColor = System.Drawing.Color.Transparent;
            this.grpMain.ContentAreaAppearance = appearance3;
            this.grpMain.Controls.Add(this.grpContent);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            appearance4.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance4.FontData.SizeInPoints = 14F;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.TextHAlignAsString = "";
            this.grpMain.HeaderAppearance = appearance4;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Margin = new System.Windows.Forms.Padding(4);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(783, 377);
            this.grpMain.TabIndex = 9;
            this.grpMain.Text = "";
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // grpContent
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.grpContent.Appearance = appearance5;
            this.grpContent.Controls.Add(this.lblRequired11);
            this.grpContent.Controls.Add(this.lblRequired10);
            this.grpContent.Controls.Add(this.lblRequired16);
            this.grpContent.Controls.Add(this.txtField01);
            this.grpContent.Controls.Add(this.txtField02);
            this.grpContent.Controls.Add(this.cboField04);
            this.grpContent.Controls.Add(this.txtField19);
            this.grpContent.Controls.Add(this.numField16);
            this.grpContent.Controls.Add(this.cboField18);
            this.grpContent.Controls.Add(this.cboField17);
            this.grpContent.Controls.Add(this.lblField19);
            this.grpContent.Controls.Add(this.lblField18);
            this.grpContent.Controls.Add(this.lblField17);
            this.grpContent.Controls.Add(this.lblField16);
            this.grpContent.Controls.Add(this.lblField15);
            this.grpContent.Controls.Add(this.txtField15);
            this.grpContent.Controls.Add(this.txtField14);
            this.grpContent.Controls.Add(this.numField11);
            this.grpContent.Controls.Add(this.cboField13);
            this.grpContent.Controls.Add(this.cboField12);
            this.grpContent.Controls.Add(this.cboField06);
            this.grpContent.Controls.Add(this.cboField05);
            this.grpContent.Controls.Add(this.lblField14);
            this.grpContent.Controls.Add(this.lblField13);
            this.grpContent.Controls.Add(this.lblField12);
            this.grpContent.Controls.Add(this.lblField11);
            this.grpContent.Controls.Add(this.lblField10);
            this.grpContent.Controls.Add(this.txtField10);
            this.grpContent.Controls.Add(this.txtField09);
            this.grpContent.Controls.Add(this.dteField03);
            this.grpContent.Controls.Add(this.lblField03);
            this.grpContent.Controls.Add(this.lblField07);
            this.grpContent.Controls.Add(this.lblField06);
            this.grpContent.Controls.Add(this.txtField07);
            this.grpContent.Controls.Add(this.lblRequired04);
            this.grpContent.Controls.Add(this.lblRequired03);
            this.grpContent.Controls.Add(this.lblRequired02);
            this.grpContent.Controls.Add(this.lblField08);
            this.grpContent.Controls.Add(this.lblField01);
            this.grpContent.Controls.Add(this.lblField05);
            this.grpContent.Controls.Add(this.lblField04);
            this.grpContent.Controls.Add(this.lblField09);
            this.grpContent.Controls.Add(this.lblField02);
            this.grpContent.Controls.Add(this.lblRequired15);
            this.grpContent.Controls.Add(this.txtField08);
            this.grpContent.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.grpContent.Location = new System.Drawing.Point(8, 39);
            this.grpContent.Name = "grpContent";
            this.grpContent.Size = new System.Drawing.Size(763, 329);
            this.grpContent.TabIndex = 29;
            this.grpContent.Text = "";
            // 
            // lblRequired11
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Red;
            this.lblRequired11.Appearance = appearance6;
            this.lblRequired11.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired11.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired11.Location = new System.Drawing.Point(383, 60);
            this.lblRequired11.Name = "lblRequired11";
            this.lblRequired11.Size = new System.Drawing.Size(21, 23);
            this.lblRequired11.TabIndex = 282;
            this.lblRequired11.Text = "";
            // 
            // lblRequired10
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Red;
            this.lblRequired10.Appearance = appearance7;
            this.lblRequired10.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired10.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired10.Location = new System.Drawing.Point(383, 31);
            this.lblRequired10.Name = "lblRequired10";
            this.lblRequired10.Size = new System.Drawing.Size(21, 23);
            this.lblRequired10.TabIndex = 281;
            this.lblRequired10.Text = "";
            // 
            // lblRequired16
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Red;
            this.lblRequired16.Appearance = appearance8;
            this.lblRequired16.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired16.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired16.Location = new System.Drawing.Point(383, 211);
            this.lblRequired16.Name = "lblRequired16";
            this.lblRequired16.Size = new System.Drawing.Size(21, 23);
            this.lblRequired16.TabIndex = 280;
            this.lblRequired16.Text = "";
            // 
            // txtField01
            // 
            this.txtField01.AutoSize = false;
            this.txtField01.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField01.Location = new System.Drawing.Point(167, 34);
            this.txtField01.Name = "txtField01";
            this.txtField01.Size = new System.Drawing.Size(188, 23);
            this.txtField01.TabIndex = 279;
            // 
            // txtField02
            // 
            this.txtField02.AutoSize = false;
            this.txtField02.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField02.Location = new System.Drawing.Point(167, 65);
            this.txtField02.Name = "txtField02";
            this.txtField02.Size = new System.Drawing.Size(188, 23);
            this.txtField02.TabIndex = 278;
            // 
            // cboField04
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.cboField04.Appearance = appearance9;
            this.cboField04.AutoSize = false;
            this.cboField04.BackColor = System.Drawing.Color.White;
            this.cboField04.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField04.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField04.Location = new System.Drawing.Point(167, 128);
            this.cboField04.Name = "cboField04";
            this.cboField04.Size = new System.Drawing.Size(188, 23);
            this.cboField04.TabIndex = 277;
            // 
            // txtField19
            // 
            this.txtField19.AutoSize = false;
            this.txtField19.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField19.Location = new System.Drawing.Point(564, 304);
            this.txtField19.Name = "txtField19";
            this.txtField19.Size = new System.Drawing.Size(167, 23);
            this.txtField19.TabIndex = 276;
            // 
            // numField16
            // 
            this.numField16.AutoSize = false;
            this.numField16.Location = new System.Drawing.Point(564, 213);
            this.numField16.MaskInput = "";
            this.numField16.Name = "numField16";
            this.numField16.Size = new System.Drawing.Size(167, 23);
            this.numField16.TabIndex = 275;
            // 
            // cboField18
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.cboField18.Appearance = appearance10;
            this.cboField18.AutoSize = false;
            this.cboField18.BackColor = System.Drawing.Color.White;
            this.cboField18.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField18.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField18.Location = new System.Drawing.Point(564, 275);
            this.cboField18.Name = "cboField18";
            this.cboField18.Size = new System.Drawing.Size(167, 23);
            this.cboField18.TabIndex = 274;
            // 
            // cboField17
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.cboField17.Appearance = appearance11;
            this.cboField17.AutoSize = false;
            this.cboField17.BackColor = System.Drawing.Color.White;
            this.cboField17.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField17.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField17.Location = new System.Drawing.Point(564, 244);
            this.cboField17.Name = "cboField17";
            this.cboField17.Size = new System.Drawing.Size(167, 23);
            this.cboField17.TabIndex = 273;
            // 
            // lblField19
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.lblField19.Appearance = appearance12;
            this.lblField19.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField19.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField19.Location = new System.Drawing.Point(410, 306);
            this.lblField19.Name = "lblField19";
            this.lblField19.Size = new System.Drawing.Size(148, 23);
            this.lblField19.TabIndex = 272;
            this.lblField19.Text = "";
            // 
            // lblField18
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.lblField18.Appearance = appearance13;
            this.lblField18.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField18.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField18.Location = new System.Drawing.Point(410, 275);
            this.lblField18.Name = "lblField18";
            this.lblField18.Size = new System.Drawing.Size(148, 23);
            this.lblField18.TabIndex = 271;
            this.lblField18.Text = "";
            // 
            // lblField17
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.lblField17.Appearance = appearance14;
            this.lblField17.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField17.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField17.Location = new System.Drawing.Point(410, 244);
            this.lblField17.Name = "lblField17";
            this.lblField17.Size = new System.Drawing.Size(148, 23);
            this.lblField17.TabIndex = 270;
            this.lblField17.Text = "";
            // 
            // lblField16
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.lblField16.Appearance = appearance15;
            this.lblField16.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField16.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField16.Location = new System.Drawing.Point(410, 213);
            this.lblField16.Name = "lblField16";
            this.lblField16.Size = new System.Drawing.Size(148, 23);
            this.lblField16.TabIndex = 269;
            this.lblField16.Text = "";
            // 
            // lblField15
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.lblField15.Appearance = appearance16;
            this.lblField15.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField15.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField15.Location = new System.Drawing.Point(410, 182);
            this.lblField15.Name = "lblField15";
            this.lblField15.Size = new System.Drawing.Size(148, 23);
            this.lblField15.TabIndex = 268;
            this.lblField15.Text = "";
            // 
            // txtField15
            // 
            this.txtField15.AutoSize = false;
            this.txtField15.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField15.Location = new System.Drawing.Point(564, 182);
            this.txtField15.Name = "txtField15";
            this.txtField15.Size = new System.Drawing.Size(167, 23);
            this.txtField15.TabIndex = 267;
            // 
            // txtField14
            // 
            this.txtField14.AutoSize = false;
            this.txtField14.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField14.Location = new System.Drawing.Point(564, 153);
            this.txtField14.Name = "txtField14";
            this.txtField14.Size = new System.Drawing.Size(167, 23);
            this.txtField14.TabIndex = 266;
            // 
            // numField11
            // 
            this.numField11.AutoSize = false;
            this.numField11.Location = new System.Drawing.Point(564, 62);
            this.numField11.MaskInput = "";
            this.numField11.Name = "numField11";
            this.numField11.Size = new System.Drawing.Size(167, 23);
            this.numField11.TabIndex = 265;
            // 
            // cboField13
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.cboField13.Appearance = appearance17;
            this.cboField13.AutoSize = false;
            this.cboField13.BackColor = System.Drawing.Color.White;
            this.cboField13.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField13.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField13.Location = new System.Drawing.Point(564, 124);
            this.cboField13.Name = "cboField13";
            this.cboField13.Size = new System.Drawing.Size(167, 23);
            this.cboField13.TabIndex = 264;
            // 
            // cboField12
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.cboField12.Appearance = appearance18;
            this.cboField12.AutoSize = false;
            this.cboField12.BackColor = System.Drawing.Color.White;
            this.cboField12.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField12.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField12.Location = new System.Drawing.Point(564, 93);
            this.cboField12.Name = "cboField12";
            this.cboField12.Size = new System.Drawing.Size(167, 23);
            this.cboField12.TabIndex = 263;
            // 
            // cboField06
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.cboField06.Appearance = appearance19;
            this.cboField06.AutoSize = false;
            this.cboField06.BackColor = System.Drawing.Color.White;
            this.cboField06.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField06.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField06.Location = new System.Drawing.Point(167, 192);
            this.cboField06.Name = "cboField06";
            this.cboField06.Size = new System.Drawing.Size(188, 23);
            this.cboField06.TabIndex = 262;
            // 
            // cboField05
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.cboField05.Appearance = appearance20;
            this.cboField05.AutoSize = false;
            this.cboField05.BackColor = System.Drawing.Color.White;
            this.cboField05.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField05.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboField05.Location = new System.Drawing.Point(167, 159);
            this.cboField05.Name = "cboField05";
            this.cboField05.Size = new System.Drawing.Size(188, 23);
            this.cboField05.TabIndex = 248;
            // 
            // lblField14
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.lblField14.Appearance = appearance21;
            this.lblField14.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField14.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField14.Location = new System.Drawing.Point(410, 155);
            this.lblField14.Name = "lblField14";
            this.lblField14.Size = new System.Drawing.Size(148, 23);
            this.lblField14.TabIndex = 245;
            this.lblField14.Text = "";
            // 
            // lblField13
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.lblField13.Appearance = appearance22;
            this.lblField13.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField13.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField13.Location = new System.Drawing.Point(410, 124);
            this.lblField13.Name = "lblField13";
            this.lblField13.Size = new System.Drawing.Size(148, 23);
            this.lblField13.TabIndex = 243;
            this.lblField13.Text = "";
            // 
            // lblField12
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.lblField12.Appearance = appearance23;
            this.lblField12.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField12.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField12.Location = new System.Drawing.Point(410, 93);
            this.lblField12.Name = "lblField12";
            this.lblField12.Size = new System.Drawing.Size(148, 23);
            this.lblField12.TabIndex = 241;
            this.lblField12.Text = "";
            // 
            // lblField11
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.lblField11.Appearance = appearance24;
            this.lblField11.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField11.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField11.Location = new System.Drawing.Point(410, 62);
            this.lblField11.Name = "lblField11";
            this.lblField11.Size = new System.Drawing.Size(148, 23);
            this.lblField11.TabIndex = 239;
            this.lblField11.Text = "";
            // 
            // lblField10
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.lblField10.Appearance = appearance25;
            this.lblField10.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField10.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField10.Location = new System.Drawing.Point(410, 31);
            this.lblField10.Name = "lblField10";
            this.lblField10.Size = new System.Drawing.Size(148, 23);
            this.lblField10.TabIndex = 237;
            this.lblField10.Text = "";
            // 
            // txtField10
            // 
            this.txtField10.AutoSize = false;
            this.txtField10.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField10.Location = new System.Drawing.Point(564, 31);
            this.txtField10.Name = "txtField10";
            this.txtField10.Size = new System.Drawing.Size(167, 23);
            this.txtField10.TabIndex = 236;
            // 
            // txtField09
            // 
            this.txtField09.AutoSize = false;
            this.txtField09.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField09.Location = new System.Drawing.Point(167, 281);
            this.txtField09.Name = "txtField09";
            this.txtField09.Size = new System.Drawing.Size(188, 23);
            this.txtField09.TabIndex = 235;
            // 
            // dteField03
            // 
            this.dteField03.AutoSize = false;
            this.dteField03.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteField03.Location = new System.Drawing.Point(167, 96);
            this.dteField03.Name = "dteField03";
            this.dteField03.Size = new System.Drawing.Size(188, 23);
            this.dteField03.TabIndex = 2;
            // 
            // lblField03
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.TextHAlignAsString = "";
            this.lblField03.Appearance = appearance26;
            this.lblField03.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField03.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField03.Location = new System.Drawing.Point(37, 97);
            this.lblField03.Name = "lblField03";
            this.lblField03.Size = new System.Drawing.Size(124, 23);
            this.lblField03.TabIndex = 33;
            this.lblField03.Text = "";
            // 
            // lblField07
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.TextHAlignAsString = "";
            this.lblField07.Appearance = appearance27;
            this.lblField07.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField07.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField07.Location = new System.Drawing.Point(37, 221);
            this.lblField07.Name = "lblField07";
            this.lblField07.Size = new System.Drawing.Size(124, 23);
            this.lblField07.TabIndex = 35;
            this.lblField07.Text = "";
            // 
            // lblField06
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.TextHAlignAsString = "";
            this.lblField06.Appearance = appearance28;
            this.lblField06.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField06.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField06.Location = new System.Drawing.Point(37, 190);
            this.lblField06.Name = "lblField06";
            this.lblField06.Size = new System.Drawing.Size(124, 23);
            this.lblField06.TabIndex = 36;
            this.lblField06.Text = "";
            // 
            // txtField07
            // 
            this.txtField07.AutoSize = false;
            this.txtField07.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField07.Location = new System.Drawing.Point(167, 221);
            this.txtField07.Name = "txtField07";
            this.txtField07.Size = new System.Drawing.Size(188, 23);
            this.txtField07.TabIndex = 6;
            // 
            // lblRequired04
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            appearance29.ForeColor = System.Drawing.Color.Red;
            this.lblRequired04.Appearance = appearance29;
            this.lblRequired04.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired04.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired04.Location = new System.Drawing.Point(10, 127);
            this.lblRequired04.Name = "lblRequired04";
            this.lblRequired04.Size = new System.Drawing.Size(21, 23);
            this.lblRequired04.TabIndex = 27;
            this.lblRequired04.Text = "";
            // 
            // lblField08
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.lblField08.Appearance = appearance30;
            this.lblField08.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField08.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField08.Location = new System.Drawing.Point(37, 250);
            this.lblField08.Name = "lblField08";
            this.lblField08.Size = new System.Drawing.Size(124, 23);
            this.lblField08.TabIndex = 24;
            this.lblField08.Text = "";
            // 
            // lblField01
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.TextHAlignAsString = "";
            this.lblField01.Appearance = appearance31;
            this.lblField01.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField01.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField01.Location = new System.Drawing.Point(37, 35);
            this.lblField01.Name = "lblField01";
            this.lblField01.Size = new System.Drawing.Size(124, 23);
            this.lblField01.TabIndex = 24;
            this.lblField01.Text = "";
            // 
            // lblField05
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.TextHAlignAsString = "";
            this.lblField05.Appearance = appearance32;
            this.lblField05.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField05.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField05.Location = new System.Drawing.Point(37, 159);
            this.lblField05.Name = "lblField05";
            this.lblField05.Size = new System.Drawing.Size(124, 23);
            this.lblField05.TabIndex = 24;
            this.lblField05.Text = "";
            // 
            // lblField04
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.TextHAlignAsString = "";
            this.lblField04.Appearance = appearance33;
            this.lblField04.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField04.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField04.Location = new System.Drawing.Point(37, 128);
            this.lblField04.Name = "lblField04";
            this.lblField04.Size = new System.Drawing.Size(124, 23);
            this.lblField04.TabIndex = 24;
            this.lblField04.Text = "";
            // 
            // lblField09
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.lblField09.Appearance = appearance34;
            this.lblField09.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField09.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField09.Location = new System.Drawing.Point(37, 281);
            this.lblField09.Name = "lblField09";
            this.lblField09.Size = new System.Drawing.Size(124, 23);
            this.lblField09.TabIndex = 24;
            this.lblField09.Text = "";
            // 
            // lblField02
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.TextHAlignAsString = "";
            this.lblField02.Appearance = appearance35;
            this.lblField02.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblField02.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblField02.Location = new System.Drawing.Point(37, 66);
            this.lblField02.Name = "lblField02";
            this.lblField02.Size = new System.Drawing.Size(124, 23);
            this.lblField02.TabIndex = 24;
            this.lblField02.Text = "";
            // 
            // lblRequired15
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.Red;
            this.lblRequired15.Appearance = appearance36;
            this.lblRequired15.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.lblRequired15.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequired15.Location = new System.Drawing.Point(383, 182);
            this.lblRequired15.Name = "lblRequired15";
            this.lblRequired15.Size = new System.Drawing.Size(21, 23);
            this.lblRequired15.TabIndex = 24;
            this.lblRequired15.Text = "";
            // 
            // txtField08
            // 
            this.txtField08.AutoSize = false;
            this.txtField08.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
            this.txtField08.Location = new System.Drawing.Point(167, 250);
            this.txtField08.Name = "txtField08";
            this.txtField08.Size = new System.Drawing.Size(188, 23);
            this.txtField08.TabIndex = 7;
            // 
            // ucFooter
            // 
            this.ucFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter.Location = new System.Drawing.Point(0, 377);
            this.ucFooter.Margin = new System.Windows.Forms.Padding(4);
            this.ucFooter.MinimumSize = new System.Drawing.Size(671, 63);
            this.ucFooter.Name = "ucFooter";
            this.ucFooter.Size = new System.Drawing.Size(783, 63);
            this.ucFooter.TabIndex = 10;
            // 
            // frmDT07_GKSTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 440);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.ucFooter);
            this.Font = new System.Drawing.Font("", 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("");
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDT07_GKSTL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtField01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numField16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numField11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteField03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField08)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
