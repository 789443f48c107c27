/*
 * A dialog edits the GDYK_NoiDung_595 object that hangs off a C70aHD_595_Model row. The
 * model-taking constructor stores the row and then loads the form. LoadData pushes any existing
 * content into the controls. ValidateData requires four editors to be non-empty. Save pulls
 * control values back into the row's content object, creating it if needed. Delete removes stored
 * content by the row's ID and then clears the controls and the row's reference. The row object is
 * shared with the caller, so Save changes it in place and calls no service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using JALRERO.Core595;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT04_GDYK : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT04_GDYK(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model) : this()
        {
            // Resolved from the IoC container; Delete is the only member here that uses it.
            _gDYK_NoiDung_595Service = FX.Core.IoC.Resolve<ItkGDYK_NoiDung_595Service>();
            // LoadData dereferences C70aHd595Model, so the row is assigned before LoadForm runs.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter1);
            LoadForm();
        }

        private ItkGDYK_NoiDung_595Service _gDYK_NoiDung_595Service;
        public frmDT04_GDYK()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so every designer control already exists when the
            // font helper walks the form.
            ControlExtensions.SetAutoFont(this);
        }

        #region LOAD NOI DUNG BAN DẦU
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            // A row without content leaves the controls at their designer defaults.
            if (this.C70aHd595Model.GDYK_NoiDung_595 != null)
            {
                ControlUtils.DayDuLieuLenControl<GDYK_NoiDung_595>(
                    this, this.C70aHd595Model.GDYK_NoiDung_595, null);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // Any exception is shown in a message box and reported as invalid (false), so a
            // failing check never lets the dialog proceed.
            try
            {
                bool pass = false;
                // These four editors are the required fields; dtmNgay2 is a date editor but is
                // checked the same way.
                IDictionary<Control, InputType> lstvalid = new Dictionary<Control, InputType>{
                    {txtJALRERO_SO,InputType.NotEmpty},
                    {dtmNgay2,InputType.NotEmpty },
                    {txtSo_CMND,InputType.NotEmpty },
                    {txtHU_DEN_THANG,InputType.NotEmpty }
                };
                // On failure pass is still false, so the method returns false without setting it.
                if (!ValidateHighlight.TextBox(lstvalid, true))
                {
                    return pass;
                }
                else
                {
                    pass = true;
                }
                return pass;
            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex, false, ""); return false; }
        }
        #endregion
        #region Data - Method
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Save()
        {
            // A row with no content gets a fresh object on its first save, so the copy below
            // always has a target.
            if (this.C70aHd595Model.GDYK_NoiDung_595 == null)
            {
                this.C70aHd595Model.GDYK_NoiDung_595 = new GDYK_NoiDung_595();
            }
            ControlUtils.LayDuLieuTuControl<GDYK_NoiDung_595>(this, this.C70aHd595Model.GDYK_NoiDung_595);
            // Always true; the values now live only on the shared row until the caller persists
            // it.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            // When there is no content, nothing is deleted and the method still returns true.
            if (this.C70aHd595Model.GDYK_NoiDung_595 != null)
            {
                // Stored content is removed first. The reset still needs the object, so the
                // reference is nulled last.
                _gDYK_NoiDung_595Service.DeleteByIDC70a(this.C70aHd595Model.ID);
                ControlUtils.ResetAllControls<GDYK_NoiDung_595>(this, this.C70aHd595Model.GDYK_NoiDung_595);
                this.C70aHd595Model.GDYK_NoiDung_595 = null;
            }
            return true;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer
        /// <summary>
        /// Disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;
        private UltraLabel lblVoBHY;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ulbNSSTomĐựythN;
        private UltraLabel ulbTIQ4;
        private UltraLabel ulbTheoL2;
        private UltraLabel lblSBHksdng32012X12014;
        private UltraLabel ulbSTTLSt;
        private UltraLabel uLabel2;
        private UltraTextEditor uTextEditor2;
        private UltraTextEditor uTextEditor1;
        private UltraLabel ulbGhiHTQB;
        private UltraLabel lblTL;
        private UltraLabel lbl12Pastore;
        private UltraLabel ulbLc;
        private UltraTextEditor txtSchTrongNc;
        private UltraLabel ulbhampagne;
        private UltraTextEditor txtHU_TU_THANG2;
        private UltraTextEditor txtHU_DEN_THANG;
        /// <summary>
        /// A nullable numeric editor with a minimum of 0 and mask nn,nnn; it shows "0" while its
        /// value is null.
        /// </summary>
        private UltraNumericEditor ntbTL_GHI_THEM;
        private UltraLabel lbl;
        private UltraTextEditor txtHU_TU_THANG1;
        private UltraTextEditor txtSo_CMND;
        private UltraTextEditor txtHU_TU_NAM;
        private UltraTextEditor txtJALRERO_SO;
        private UltraTextEditor txtHU_DEN_NAM;
        private UltraDateTimeEditor dtmNGAY_K;
        private UcFooter ucFooter1;
        private UltraTextEditor txtMa_ddhk;
        private UltraLabel uLabel1;
        private UltraLabel ulbMuc4;
        private UltraLabel ulbMuc5;
        private UltraLabel ulbMuc6;
        private UltraLabel ulbBatBuoc1;
        private UltraLabel ulbBatBuoc2;
        private UltraLabel ulbBatBuoc3;
        private UltraDateTimeEditor dtmNgay2;
        private UltraTextEditor txtNoiDung1;
        private UltraTextEditor txtNoiDung2;
        /// <summary>
        /// The footer is 63 px tall and docks at the bottom at y 331. The group box fills the rest:
        /// 394 − 63 = 331 px high by 751 px wide.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDT04_GDYK));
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
            this.lblVoBHY = new UltraLabel();
            this.ulbLc = new UltraLabel();
            this.lblSBHksdng32012X12014 = new UltraLabel();
            this.lblTL = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.lbl = new UltraLabel();
            this.ulbGhiHTQB = new UltraLabel();
            this.ulbTIQ4 = new UltraLabel();
            this.ulbTheoL2 = new UltraLabel();
            this.ulbSTTLSt = new UltraLabel();
            this.lbl12Pastore = new UltraLabel();
            this.uTextEditor2 = new UltraTextEditor();
            this.uTextEditor1 = new UltraTextEditor();
            this.txtSchTrongNc = new UltraTextEditor();
            this.txtHU_TU_THANG2 = new UltraTextEditor();
            this.txtHU_DEN_THANG = new UltraTextEditor();
            this.ntbTL_GHI_THEM = new UltraNumericEditor();
            this.txtHU_TU_THANG1 = new UltraTextEditor();
            this.txtSo_CMND = new UltraTextEditor();
            this.txtHU_TU_NAM = new UltraTextEditor();
            this.txtJALRERO_SO = new UltraTextEditor();
            this.txtHU_DEN_NAM = new UltraTextEditor();
            this.dtmNGAY_K = new UltraDateTimeEditor();
            this.txtMa_ddhk = new UltraTextEditor();
            this.uLabel1 = new UltraLabel();
            this.uLabel2 = new UltraLabel();
            this.ucFooter1 = new UcFooter();
            this.ulbhampagne = new UltraLabel();
            this.ulbNSSTomĐựythN = new UltraLabel();
            this.ulbMuc4 = new UltraLabel();
            this.ulbMuc5 = new UltraLabel();
            this.ulbMuc6 = new UltraLabel();
            this.ulbBatBuoc1 = new UltraLabel();
            this.ulbBatBuoc2 = new UltraLabel();
            this.ulbBatBuoc3 = new UltraLabel();
            this.dtmNgay2 = new UltraDateTimeEditor();
            this.txtNoiDung1 = new UltraTextEditor();
            this.txtNoiDung2 = new UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_THANG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_DEN_THANG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSchTrongNc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_DEN_NAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_NAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJALRERO_SO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmNGAY_K)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbTL_GHI_THEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_CMND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmNgay2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_ddhk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_THANG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditor2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVoBHY
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.lblVoBHY.Appearance = appearance1;
            this.lblVoBHY.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblVoBHY.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblVoBHY.Location = new System.Drawing.Point(45, 58);
            this.lblVoBHY.Name = "lblVoBHY";
            this.lblVoBHY.Size = new System.Drawing.Size(124, 23);
            this.lblVoBHY.TabIndex = 24;
            this.lblVoBHY.Text = "-Vào JALRERO Việt Nam";
            // 
            // ulbLc
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.TextVAlignAsString = "Middle";
            this.ulbLc.Appearance = appearance2;
            this.ulbLc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbLc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbLc.Location = new System.Drawing.Point(400, 213);
            this.ulbLc.Name = "ulbLc";
            this.ulbLc.Size = new System.Drawing.Size(148, 23);
            this.ulbLc.TabIndex = 245;
            this.ulbLc.Text = "Lừa Đảo";
            // 
            // lblSBHksdng32012X12014
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.lblSBHksdng32012X12014.Appearance = appearance3;
            this.lblSBHksdng32012X12014.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSBHksdng32012X12014.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSBHksdng32012X12014.Location = new System.Drawing.Point(45, 244);
            this.lblSBHksdng32012X12014.Name = "lblSBHksdng32012X12014";
            this.lblSBHksdng32012X12014.Size = new System.Drawing.Size(124, 23);
            this.lblSBHksdng32012X12014.TabIndex = 35;
            this.lblSBHksdng32012X12014.Text = "3. ngay 20/04/2012X04/2014";
            // 
            // lblTL
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.TextVAlignAsString = "Middle";
            this.lblTL.Appearance = appearance4;
            this.lblTL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTL.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTL.Location = new System.Drawing.Point(400, 244);
            this.lblTL.Name = "lblTL";
            this.lblTL.Size = new System.Drawing.Size(148, 23);
            this.lblTL.TabIndex = 247;
            this.lblTL.Text = "Thẻ bị lấy mất";
            // 
            // ultraGroupBox1
            // 
            appearance5.FontData.SizeInPoints = 15F;
            appearance5.ForeColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.ContentAreaAppearance = appearance5;
            this.ultraGroupBox1.Controls.Add(this.ulbBatBuoc3);
            this.ultraGroupBox1.Controls.Add(this.txtNoiDung2);
            this.ultraGroupBox1.Controls.Add(this.uLabel1);
            this.ultraGroupBox1.Controls.Add(this.txtHU_TU_THANG1);
            this.ultraGroupBox1.Controls.Add(this.txtHU_DEN_THANG);
            this.ultraGroupBox1.Controls.Add(this.txtSchTrongNc);
            this.ultraGroupBox1.Controls.Add(this.txtHU_DEN_NAM);
            this.ultraGroupBox1.Controls.Add(this.ulbNSSTomĐựythN);
            this.ultraGroupBox1.Controls.Add(this.lbl);
            this.ultraGroupBox1.Controls.Add(this.txtHU_TU_NAM);
            this.ultraGroupBox1.Controls.Add(this.ulbSTTLSt);
            this.ultraGroupBox1.Controls.Add(this.txtJALRERO_SO);
            this.ultraGroupBox1.Controls.Add(this.ulbMuc4);
            this.ultraGroupBox1.Controls.Add(this.dtmNGAY_K);
            this.ultraGroupBox1.Controls.Add(this.lblVoBHY);
            this.ultraGroupBox1.Controls.Add(this.ulbBatBuoc2);
            this.ultraGroupBox1.Controls.Add(this.ulbMuc6);
            this.ultraGroupBox1.Controls.Add(this.ulbBatBuoc1);
            this.ultraGroupBox1.Controls.Add(this.ntbTL_GHI_THEM);
            this.ultraGroupBox1.Controls.Add(this.ulbhampagne);
            this.ultraGroupBox1.Controls.Add(this.lblTL);
            this.ultraGroupBox1.Controls.Add(this.txtSo_CMND);
            this.ultraGroupBox1.Controls.Add(this.ulbLc);
            this.ultraGroupBox1.Controls.Add(this.txtNoiDung1);
            this.ultraGroupBox1.Controls.Add(this.ulbGhiHTQB);
            this.ultraGroupBox1.Controls.Add(this.ulbMuc5);
            this.ultraGroupBox1.Controls.Add(this.ulbTIQ4);
            this.ultraGroupBox1.Controls.Add(this.lblSBHksdng32012X12014);
            this.ultraGroupBox1.Controls.Add(this.uTextEditor1);
            this.ultraGroupBox1.Controls.Add(this.ulbTheoL2);
            this.ultraGroupBox1.Controls.Add(this.uLabel2);
            this.ultraGroupBox1.Controls.Add(this.dtmNgay2);
            this.ultraGroupBox1.Controls.Add(this.txtMa_ddhk);
            this.ultraGroupBox1.Controls.Add(this.txtHU_TU_THANG2);
            this.ultraGroupBox1.Controls.Add(this.lbl12Pastore);
            this.ultraGroupBox1.Controls.Add(this.uTextEditor2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.ForeColor = System.Drawing.Color.Black;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance12.FontData.SizeInPoints = 14F;
            appearance12.ForeColor = System.Drawing.Color.White;
            appearance12.TextHAlignAsString = "Center";
            this.ultraGroupBox1.HeaderAppearance = appearance12;
            this.ultraGroupBox1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(751, 331);
            this.ultraGroupBox1.TabIndex = 9;
            this.ultraGroupBox1.Text = "Giấy đề nghị thanh toán";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lbl
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.TextVAlignAsString = "Middle";
            this.lbl.Appearance = appearance6;
            this.lbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl.Location = new System.Drawing.Point(400, 58);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(148, 23);
            this.lbl.TabIndex = 24;
            this.lbl.Text = "11.";
            // 
            // ulbGhiHTQB
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.TextVAlignAsString = "Middle";
            this.ulbGhiHTQB.Appearance = appearance7;
            this.ulbGhiHTQB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbGhiHTQB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbGhiHTQB.Location = new System.Drawing.Point(400, 182);
            this.ulbGhiHTQB.Name = "ulbGhiHTQB";
            this.ulbGhiHTQB.Size = new System.Drawing.Size(148, 23);
            this.ulbGhiHTQB.TabIndex = 243;
            this.ulbGhiHTQB.Text = "10.Tỉ lệ ghi thêm";
            // 
            // ulbTIQ4
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.TextVAlignAsString = "Middle";
            this.ulbTIQ4.Appearance = appearance8;
            this.ulbTIQ4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbTIQ4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbTIQ4.Location = new System.Drawing.Point(400, 151);
            this.ulbTIQ4.Name = "ulbTIQ4";
            this.ulbTIQ4.Size = new System.Drawing.Size(148, 23);
            this.ulbTIQ4.TabIndex = 241;
            this.ulbTIQ4.Text = "9.Hư từ tháng";
            // 
            // ulbTheoL2
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.ulbTheoL2.Appearance = appearance9;
            this.ulbTheoL2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbTheoL2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbTheoL2.Location = new System.Drawing.Point(45, 120);
            this.ulbTheoL2.Name = "ulbTheoL2";
            this.ulbTheoL2.Size = new System.Drawing.Size(124, 23);
            this.ulbTheoL2.TabIndex = 33;
            this.ulbTheoL2.Text = "8.Hư từ tháng";
            // 
            // ulbSTTLSt
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextVAlignAsString = "Middle";
            this.ulbSTTLSt.Appearance = appearance10;
            this.ulbSTTLSt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbSTTLSt.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbSTTLSt.Location = new System.Drawing.Point(45, 151);
            this.ulbSTTLSt.Name = "ulbSTTLSt";
            this.ulbSTTLSt.Size = new System.Drawing.Size(124, 23);
            this.ulbSTTLSt.TabIndex = 24;
            this.ulbSTTLSt.Text = "1.JALRERO số";
            // 
            // lbl12Pastore
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.TextVAlignAsString = "Middle";
            this.lbl12Pastore.Appearance = appearance11;
            this.lbl12Pastore.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl12Pastore.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl12Pastore.Location = new System.Drawing.Point(400, 89);
            this.lbl12Pastore.Name = "lbl12Pastore";
            this.lbl12Pastore.Size = new System.Drawing.Size(148, 23);
            this.lbl12Pastore.TabIndex = 237;
            this.lbl12Pastore.Text = "7.Hư từ tháng";
            // 
            // uTextEditor2
            // 
            this.uTextEditor2.AutoSize = false;
            this.uTextEditor2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uTextEditor2.Location = new System.Drawing.Point(554, 89);
            this.uTextEditor2.Name = "uTextEditor2";
            this.uTextEditor2.Size = new System.Drawing.Size(167, 23);
            this.uTextEditor2.TabIndex = 236;
            // 
            // uTextEditor1
            // 
            this.uTextEditor1.AutoSize = false;
            this.uTextEditor1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uTextEditor1.Location = new System.Drawing.Point(554, 151);
            this.uTextEditor1.Name = "uTextEditor1";
            this.uTextEditor1.Size = new System.Drawing.Size(167, 23);
            this.uTextEditor1.TabIndex = 240;
            // 
            // txtSchTrongNc
            // 
            this.txtSchTrongNc.AutoSize = false;
            this.txtSchTrongNc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSchTrongNc.Location = new System.Drawing.Point(175, 273);
            this.txtSchTrongNc.Name = "txtSchTrongNc";
            this.txtSchTrongNc.Size = new System.Drawing.Size(188, 23);
            this.txtSchTrongNc.TabIndex = 7;
            // 
            // txtHU_TU_THANG2
            // 
            this.txtHU_TU_THANG2.AutoSize = false;
            this.txtHU_TU_THANG2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHU_TU_THANG2.Location = new System.Drawing.Point(554, 58);
            this.txtHU_TU_THANG2.Name = "txtHU_TU_THANG2";
            this.txtHU_TU_THANG2.Size = new System.Drawing.Size(167, 23);
            this.txtHU_TU_THANG2.TabIndex = 235;
            // 
            // txtHU_DEN_THANG
            // 
            this.txtHU_DEN_THANG.AutoSize = false;
            this.txtHU_DEN_THANG.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHU_DEN_THANG.Location = new System.Drawing.Point(554, 215);
            this.txtHU_DEN_THANG.Name = "txtHU_DEN_THANG";
            this.txtHU_DEN_THANG.Size = new System.Drawing.Size(167, 23);
            this.txtHU_DEN_THANG.TabIndex = 274;
            // 
            // ntbTL_GHI_THEM
            // 
            this.ntbTL_GHI_THEM.AutoSize = false;
            this.ntbTL_GHI_THEM.Location = new System.Drawing.Point(554, 244);
            this.ntbTL_GHI_THEM.MaskInput = "nn,nnn";
            this.ntbTL_GHI_THEM.MinValue = 0;
            this.ntbTL_GHI_THEM.Name = "ntbTL_GHI_THEM";
            this.ntbTL_GHI_THEM.Nullable = true;
            this.ntbTL_GHI_THEM.NullText = "0";
            this.ntbTL_GHI_THEM.Size = new System.Drawing.Size(167, 23);
            this.ntbTL_GHI_THEM.TabIndex = 261;
            this.ntbTL_GHI_THEM.Value = null;
            // 
            // txtHU_TU_THANG1
            // 
            this.txtHU_TU_THANG1.AutoSize = false;
            this.txtHU_TU_THANG1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHU_TU_THANG1.Location = new System.Drawing.Point(175, 58);
            this.txtHU_TU_THANG1.Name = "txtHU_TU_THANG1";
            this.txtHU_TU_THANG1.Size = new System.Drawing.Size(188, 23);
            this.txtHU_TU_THANG1.TabIndex = 272;
            // 
            // txtSo_CMND
            // 
            this.txtSo_CMND.AutoSize = false;
            this.txtSo_CMND.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSo_CMND.Location = new System.Drawing.Point(175, 213);
            this.txtSo_CMND.Name = "txtSo_CMND";
            this.txtSo_CMND.Size = new System.Drawing.Size(188, 23);
            this.txtSo_CMND.TabIndex = 5;
            // 
            // txtHU_TU_NAM
            // 
            this.txtHU_TU_NAM.AutoSize = false;
            this.txtHU_TU_NAM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHU_TU_NAM.Location = new System.Drawing.Point(175, 88);
            this.txtHU_TU_NAM.Name = "txtHU_TU_NAM";
            this.txtHU_TU_NAM.Size = new System.Drawing.Size(188, 23);
            this.txtHU_TU_NAM.TabIndex = 271;
            // 
            // txtJALRERO_SO
            // 
            this.txtJALRERO_SO.AutoSize = false;
            this.txtJALRERO_SO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtJALRERO_SO.Location = new System.Drawing.Point(175, 150);
            this.txtJALRERO_SO.Name = "txtJALRERO_SO";
            this.txtJALRERO_SO.Size = new System.Drawing.Size(188, 23);
            this.txtJALRERO_SO.TabIndex = 270;
            // 
            // txtHU_DEN_NAM
            // 
            this.txtHU_DEN_NAM.AutoSize = false;
            this.txtHU_DEN_NAM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHU_DEN_NAM.Location = new System.Drawing.Point(554, 182);
            this.txtHU_DEN_NAM.Name = "txtHU_DEN_NAM";
            this.txtHU_DEN_NAM.Size = new System.Drawing.Size(167, 23);
            this.txtHU_DEN_NAM.TabIndex = 273;
            // 
            // dtmNGAY_K
            // 
            this.dtmNGAY_K.AutoSize = false;
            this.dtmNGAY_K.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtmNGAY_K.Location = new System.Drawing.Point(175, 119);
            this.dtmNGAY_K.Name = "dtmNGAY_K";
            this.dtmNGAY_K.Size = new System.Drawing.Size(188, 23);
            this.dtmNGAY_K.TabIndex = 269;
            // 
            // txtMa_ddhk
            // 
            this.txtMa_ddhk.AutoSize = false;
            this.txtMa_ddhk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMa_ddhk.Location = new System.Drawing.Point(554, 120);
            this.txtMa_ddhk.Name = "txtMa_ddhk";
            this.txtMa_ddhk.Size = new System.Drawing.Size(167, 23);
            this.txtMa_ddhk.TabIndex = 238;
            // 
            // uLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.TextVAlignAsString = "Middle";
            this.uLabel1.Appearance = appearance19;
            this.uLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uLabel1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.uLabel1.Location = new System.Drawing.Point(400, 274);
            this.uLabel1.Name = "uLabel1";
            this.uLabel1.Size = new System.Drawing.Size(148, 23);
            this.uLabel1.TabIndex = 275;
            this.uLabel1.Text = "12.Họ tên Người thừa kế";
            // 
            // uLabel2
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.TextVAlignAsString = "Middle";
            this.uLabel2.Appearance = appearance20;
            this.uLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uLabel2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.uLabel2.Location = new System.Drawing.Point(400, 120);
            this.uLabel2.Name = "uLabel2";
            this.uLabel2.Size = new System.Drawing.Size(148, 23);
            this.uLabel2.TabIndex = 239;
            this.uLabel2.Text = "11.Thời điểm ghi nhận";
            // 
            // ucFooter1
            // 
            this.ucFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter1.Location = new System.Drawing.Point(0, 331);
            this.ucFooter1.Margin = new System.Windows.Forms.Padding(4);
            this.ucFooter1.MinimumSize = new System.Drawing.Size(671, 63);
            this.ucFooter1.Name = "ucFooter1";
            this.ucFooter1.Size = new System.Drawing.Size(751, 63);
            this.ucFooter1.TabIndex = 10;
            // 
            // ulbhampagne
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Red;
            appearance21.TextVAlignAsString = "Middle";
            this.ulbhampagne.Appearance = appearance21;
            this.ulbhampagne.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbhampagne.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbhampagne.Location = new System.Drawing.Point(18, 181);
            this.ulbhampagne.Name = "ulbhampagne";
            this.ulbhampagne.Size = new System.Drawing.Size(21, 23);
            this.ulbhampagne.TabIndex = 28;
            this.ulbhampagne.Text = "3.";
            // 
            // ulbNSSTomĐựythN
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Left";
            appearance22.TextVAlignAsString = "Middle";
            this.ulbNSSTomĐựythN.Appearance = appearance22;
            this.ulbNSSTomĐựythN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbNSSTomĐựythN.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbNSSTomĐựythN.Location = new System.Drawing.Point(45, 89);
            this.ulbNSSTomĐựythN.Name = "ulbNSSTomĐựythN";
            this.ulbNSSTomĐựythN.Size = new System.Drawing.Size(124, 23);
            this.ulbNSSTomĐựythN.TabIndex = 24;
            this.ulbNSSTomĐựythN.Text = "2.Ngày sửa tờ đơn";
            // 
            // ulbMuc4
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.ulbMuc4.Appearance = appearance13;
            this.ulbMuc4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbMuc4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbMuc4.Location = new System.Drawing.Point(45, 182);
            this.ulbMuc4.Name = "ulbMuc4";
            this.ulbMuc4.Size = new System.Drawing.Size(124, 23);
            this.ulbMuc4.TabIndex = 24;
            this.ulbMuc4.Text = "4.";
            // 
            // ulbMuc5
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.ulbMuc5.Appearance = appearance14;
            this.ulbMuc5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbMuc5.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbMuc5.Location = new System.Drawing.Point(45, 213);
            this.ulbMuc5.Name = "ulbMuc5";
            this.ulbMuc5.Size = new System.Drawing.Size(124, 23);
            this.ulbMuc5.TabIndex = 36;
            this.ulbMuc5.Text = "5.";
            // 
            // ulbMuc6
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.TextVAlignAsString = "Middle";
            this.ulbMuc6.Appearance = appearance15;
            this.ulbMuc6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbMuc6.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbMuc6.Location = new System.Drawing.Point(45, 276);
            this.ulbMuc6.Name = "ulbMuc6";
            this.ulbMuc6.Size = new System.Drawing.Size(124, 23);
            this.ulbMuc6.TabIndex = 24;
            this.ulbMuc6.Text = "6.";
            // 
            // ulbBatBuoc1
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Red;
            appearance16.TextVAlignAsString = "Middle";
            this.ulbBatBuoc1.Appearance = appearance16;
            this.ulbBatBuoc1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbBatBuoc1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbBatBuoc1.Location = new System.Drawing.Point(18, 150);
            this.ulbBatBuoc1.Name = "ulbBatBuoc1";
            this.ulbBatBuoc1.Size = new System.Drawing.Size(21, 23);
            this.ulbBatBuoc1.TabIndex = 27;
            this.ulbBatBuoc1.Text = "3.";
            // 
            // ulbBatBuoc2
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Red;
            appearance17.TextVAlignAsString = "Middle";
            this.ulbBatBuoc2.Appearance = appearance17;
            this.ulbBatBuoc2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbBatBuoc2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbBatBuoc2.Location = new System.Drawing.Point(18, 210);
            this.ulbBatBuoc2.Name = "ulbBatBuoc2";
            this.ulbBatBuoc2.Size = new System.Drawing.Size(21, 23);
            this.ulbBatBuoc2.TabIndex = 267;
            this.ulbBatBuoc2.Text = "3.";
            // 
            // ulbBatBuoc3
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Red;
            appearance18.TextVAlignAsString = "Middle";
            this.ulbBatBuoc3.Appearance = appearance18;
            this.ulbBatBuoc3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ulbBatBuoc3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ulbBatBuoc3.Location = new System.Drawing.Point(373, 213);
            this.ulbBatBuoc3.Name = "ulbBatBuoc3";
            this.ulbBatBuoc3.Size = new System.Drawing.Size(21, 23);
            this.ulbBatBuoc3.TabIndex = 277;
            this.ulbBatBuoc3.Text = "3.";
            // 
            // dtmNgay2
            // 
            this.dtmNgay2.AutoSize = false;
            this.dtmNgay2.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtmNgay2.Location = new System.Drawing.Point(175, 181);
            this.dtmNgay2.Name = "dtmNgay2";
            this.dtmNgay2.Size = new System.Drawing.Size(188, 23);
            this.dtmNgay2.TabIndex = 2;
            // 
            // txtNoiDung1
            // 
            this.txtNoiDung1.AutoSize = false;
            this.txtNoiDung1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNoiDung1.Location = new System.Drawing.Point(175, 244);
            this.txtNoiDung1.Name = "txtNoiDung1";
            this.txtNoiDung1.Size = new System.Drawing.Size(188, 23);
            this.txtNoiDung1.TabIndex = 6;
            // 
            // txtNoiDung2
            // 
            this.txtNoiDung2.AutoSize = false;
            this.txtNoiDung2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNoiDung2.Location = new System.Drawing.Point(554, 276);
            this.txtNoiDung2.Name = "txtNoiDung2";
            this.txtNoiDung2.Size = new System.Drawing.Size(167, 23);
            this.txtNoiDung2.TabIndex = 276;
            // 
            // frmDT04_GDYK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 394);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ucFooter1);
            this.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "D01_TS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Giấy đề nghị thanh toán";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_THANG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_DEN_THANG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSchTrongNc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_DEN_NAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_NAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJALRERO_SO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmNGAY_K)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbTL_GHI_THEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_CMND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmNgay2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_ddhk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHU_TU_THANG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditor2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
