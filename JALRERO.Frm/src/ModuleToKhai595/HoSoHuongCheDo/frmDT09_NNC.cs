/*
 * Edits the NNC_NoiDung_595 object attached to the C70aHD_595_Model passed to the constructor,
 * moving values between that object and the form's editors through ControlUtils. LoadData fills
 * the editors from the object, or puts today's date in both date editors when there is no object.
 * Save creates the object if needed and copies the editors into it; it does not call the service
 * and always returns true. Delete is the only caller of the service. It removes stored content by
 * the model's ID and then detaches the object, so the next Save starts from a new instance.
 */
using JALRERO.Core595.Domain.NNC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using System.Drawing;
using JALRERO.Interfaces595;
using JALRERO.Data.Validate;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT09_NNC : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT09_NNC(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            InitializeComponent();
            // Resolved from the IoC container when the form is built; only Delete uses it.
            nncNoiDungService = FX.Core.IoC.Resolve<ItkNNC_NoiDung_595Service>();
            // The model is assigned before LoadForm runs. LoadData and Save read it through
            // C70aHd595Model.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter);
            LoadForm();
        }

        private ItkNNC_NoiDung_595Service nncNoiDungService;

        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLeft2;
        private Infragistics.Win.Misc.UltraLabel lblRightMark3;
        private Infragistics.Win.Misc.UltraLabel lblRightMark2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLeft4;
        private Infragistics.Win.Misc.UltraGroupBox grpTop;
        private Infragistics.Win.Misc.UltraLabel lblTopMark1;
        private Infragistics.Win.Misc.UltraLabel lblTopCaption1;
        private Infragistics.Win.Misc.UltraLabel lblTopCaption2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTop2;
        private Infragistics.Win.Misc.UltraLabel lblLeftMark4;
        private Infragistics.Win.Misc.UltraLabel lblLeftMark3;
        private Infragistics.Win.Misc.UltraLabel lblLeftMark2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRight1;
        private Infragistics.Win.Misc.UltraLabel lblRightMark1;
        private Infragistics.Win.Misc.UltraLabel lblRightCaption1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTop1;
        private Infragistics.Win.Misc.UltraLabel lblRightCaption4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRight4;
        private Infragistics.Win.Misc.UltraLabel lblRightCaption3;
        private Infragistics.Win.Misc.UltraLabel lblRightCaption2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLeft3;
        private Infragistics.Win.Misc.UltraGroupBox grpRight;
        private Infragistics.Win.Misc.UltraLabel lblRightMark4;
        private Infragistics.Win.Misc.UltraLabel lblLeftCaption1;
        private Infragistics.Win.Misc.UltraLabel lblLeftCaption4;
        private Infragistics.Win.Misc.UltraLabel lblLeftCaption3;
        private Infragistics.Win.Misc.UltraLabel lblLeftCaption2;
        private Infragistics.Win.Misc.UltraLabel lblLeftMark1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLeft1;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox grpLeft;
        private Infragistics.Win.Misc.UltraLabel lblTopMark2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRight3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteFromDate;
        private UcFooter ucFooter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteToDate;
        private Infragistics.Win.Misc.UltraLabel lblRightMark5;
        private Infragistics.Win.Misc.UltraLabel lblRightCaption5;

        /// <summary>
        /// Every caption, control name, font name and format string in this form is looked up by
        /// numeric id here rather than written inline.
        /// </summary>
        private static string GetString(int id)
        {
            return (string)RuntimeSupport.HiddenStrings.Get(id);
        }

        protected override void LoadData()
        {
            if (((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595 != null)
            {
                ControlUtils.DayDuLieuLenControl<NNC_NoiDung_595>(this, (NNC_NoiDung_595)((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595, null);
            }
            else
            {
                // Both editors get the current date as a string formatted with the looked-up
                // pattern, not as a DateTime value.
                this.dteFromDate.Value = DateTime.Now.ToString(GetString(257530));
                this.dteToDate.Value = DateTime.Now.ToString(GetString(257530));
            }
        }

        protected override bool Save()
        {
            // Creates the object on first save so LayDuLieuTuControl always has a target to write
            // into.
            if (((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595 == null)
                ((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595 = new NNC_NoiDung_595();
            ControlUtils.LayDuLieuTuControl<NNC_NoiDung_595>(this, (NNC_NoiDung_595)((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595);
            return true;
        }

        protected override bool Delete()
        {
            // The model is cast to domain to reach its ID, which selects the stored content to
            // delete.
            this.nncNoiDungService.DeleteByIDC70a(((JALRERO.Core595.Domain.domain)this.C70aHd595Model).ID);
            ((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595 = null;
            ControlUtils.ResetAllControls<NNC_NoiDung_595>(this, (NNC_NoiDung_595)((JALRERO.Core595.Model.C70aHD_595_Model)this.C70aHd595Model).NNC_NoiDung_595);

            return true;
        }

        /// <summary>
        /// Returns true when something is invalid, so a true result means the data must not be
        /// accepted.
        /// </summary>
        public override bool ValidateData()
        {
            bool hasError = false;
            // txtTop2 is left out of this list, so it may stay empty; its red mark, lblTopMark2,
            // is hidden in the layout.
            IDictionary<Control, InputType> controls = new Dictionary<Control, InputType>
                {
                    {this.txtTop1, InputType.Empty},
                    {this.txtLeft1, InputType.Empty},
                    {this.txtLeft2, InputType.Empty},
                    {this.txtLeft3, InputType.Empty},
                    {this.txtLeft4, InputType.Empty},
                    {this.txtRight1, InputType.Empty},
                    {this.dteFromDate,InputType.Empty},
                    {this.txtRight3, InputType.Empty},
                    {this.txtRight4, InputType.Empty},
                    {this.dteToDate, InputType.Empty}
                };
            if (ValidateHighlight.TextBox(controls, true)) hasError = true;
            // The order check runs only when both dates are set. For example, from the 10th to the
            // 5th flags dteToDate, while equal dates pass.
            if (this.dteFromDate.Value != null && this.dteToDate.Value != null)
            {
                DateTime fromDate = Convert.ToDateTime(this.dteFromDate.Value);
                DateTime toDate = Convert.ToDateTime(this.dteToDate.Value);
                if (fromDate > toDate)
                {
                    hasError = true;
                    ValidateHighlight.HighlightSet(dteToDate, GetString(257562));
                }
            }
            return (hasError);
        }

        private void CloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// grpMain fills the form and holds the footer, which is docked at the bottom, plus the
        /// top, left and right group boxes. Each required editor has a red mark label beside it.
        /// Controls are put in BeginInit and SuspendLayout before their properties are set and
        /// released with EndInit and ResumeLayout afterwards, so layout runs once at the end.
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
            this.txtLeft2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRightMark3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightMark2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLeft4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblTopMark2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTopMark1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTopCaption1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTopCaption2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTop2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTop1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLeftMark4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftMark3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftMark2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRight1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRightMark1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightCaption1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightCaption4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRight4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRightCaption3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightCaption2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLeft3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpRight = new Infragistics.Win.Misc.UltraGroupBox();
            this.dteToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblRightMark5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRightCaption5 = new Infragistics.Win.Misc.UltraLabel();
            this.dteFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblRightMark4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRight3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLeftCaption1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftCaption4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftCaption3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftCaption2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLeftMark1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLeft1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucFooter = new UcFooter();
            this.grpLeft = new Infragistics.Win.Misc.UltraGroupBox();
            #region BeginInit
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).BeginInit();
            this.grpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRight)).BeginInit();
            this.grpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLeft)).BeginInit();
            this.grpLeft.SuspendLayout();
            #endregion
            this.SuspendLayout();
            //
            // txtLeft2
            //
            #region txtLeft2
            this.txtLeft2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLeft2.Location = new System.Drawing.Point(142, 60);
            this.txtLeft2.MaxLength = 100;
            this.txtLeft2.Name = GetString(257666);
            this.txtLeft2.Size = new System.Drawing.Size(195, 26);
            this.txtLeft2.TabIndex = 1;
            #endregion
            //
            // lblRightMark3
            //
            #region lblRightMark3
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblRightMark3.Appearance = appearance1;
            this.lblRightMark3.AutoSize = true;
            this.lblRightMark3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightMark3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightMark3.Location = new System.Drawing.Point(6, 96);
            this.lblRightMark3.Name = GetString(169774);
            this.lblRightMark3.Size = new System.Drawing.Size(21, 19);
            this.lblRightMark3.TabIndex = 27;
            this.lblRightMark3.Text = GetString(252156);
            #endregion
            //
            // lblRightMark2
            //
            #region lblRightMark2
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.lblRightMark2.Appearance = appearance2;
            this.lblRightMark2.AutoSize = true;
            this.lblRightMark2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightMark2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightMark2.Location = new System.Drawing.Point(6, 60);
            this.lblRightMark2.Name = GetString(184038);
            this.lblRightMark2.Size = new System.Drawing.Size(21, 19);
            this.lblRightMark2.TabIndex = 26;
            this.lblRightMark2.Text = GetString(252156);
            #endregion
            //
            // txtLeft4
            //
            #region txtLeft4
            this.txtLeft4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLeft4.Location = new System.Drawing.Point(142, 128);
            this.txtLeft4.MaxLength = 100;
            this.txtLeft4.Name = GetString(257704);
            this.txtLeft4.Size = new System.Drawing.Size(195, 26);
            this.txtLeft4.TabIndex = 3;
            #endregion
            //
            // grpTop
            //
            #region grpTop
            appearance3.BackColor = System.Drawing.Color.White;
            this.grpTop.Appearance = appearance3;
            this.grpTop.Controls.Add(this.lblTopMark2);
            this.grpTop.Controls.Add(this.lblTopMark1);
            this.grpTop.Controls.Add(this.lblTopCaption1);
            this.grpTop.Controls.Add(this.lblTopCaption2);
            this.grpTop.Controls.Add(this.txtTop2);
            this.grpTop.Controls.Add(this.txtTop1);
            this.grpTop.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpTop.Location = new System.Drawing.Point(12, 43);
            this.grpTop.Name = GetString(222614);
            this.grpTop.Size = new System.Drawing.Size(763, 77);
            this.grpTop.TabIndex = 29;
            this.grpTop.Text = GetString(200066);
            #endregion
            //
            // lblTopMark2
            //
            #region lblTopMark2
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Red;
            this.lblTopMark2.Appearance = appearance4;
            this.lblTopMark2.AutoSize = true;
            this.lblTopMark2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTopMark2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTopMark2.Location = new System.Drawing.Point(484, 41);
            this.lblTopMark2.Name = GetString(184434);
            this.lblTopMark2.Size = new System.Drawing.Size(21, 19);
            this.lblTopMark2.TabIndex = 29;
            this.lblTopMark2.Text = GetString(252156);
            this.lblTopMark2.Visible = false;
            #endregion
            //
            // lblTopMark1
            //
            #region lblTopMark1
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Red;
            this.lblTopMark1.Appearance = appearance5;
            this.lblTopMark1.AutoSize = true;
            this.lblTopMark1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTopMark1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTopMark1.Location = new System.Drawing.Point(7, 42);
            this.lblTopMark1.Name = GetString(185316);
            this.lblTopMark1.Size = new System.Drawing.Size(21, 19);
            this.lblTopMark1.TabIndex = 29;
            this.lblTopMark1.Text = GetString(252156);
            #endregion
            //
            // lblTopCaption1
            //
            #region lblTopCaption1
            appearance6.BackColor = System.Drawing.Color.White;
            this.lblTopCaption1.Appearance = appearance6;
            this.lblTopCaption1.AutoSize = true;
            this.lblTopCaption1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTopCaption1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTopCaption1.Location = new System.Drawing.Point(34, 42);
            this.lblTopCaption1.Name = GetString(169104);
            this.lblTopCaption1.Size = new System.Drawing.Size(108, 19);
            this.lblTopCaption1.TabIndex = 24;
            this.lblTopCaption1.Text = GetString(257740);
            #endregion
            //
            // lblTopCaption2
            //
            #region lblTopCaption2
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = GetString(108538);
            this.lblTopCaption2.Appearance = appearance7;
            this.lblTopCaption2.AutoSize = true;
            this.lblTopCaption2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTopCaption2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTopCaption2.Location = new System.Drawing.Point(506, 41);
            this.lblTopCaption2.Name = GetString(184066);
            this.lblTopCaption2.Size = new System.Drawing.Size(75, 19);
            this.lblTopCaption2.TabIndex = 24;
            this.lblTopCaption2.Text = GetString(257778);
            #endregion
            //
            // txtTop2
            //
            #region txtTop2
            this.txtTop2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTop2.Location = new System.Drawing.Point(589, 38);
            this.txtTop2.Name = GetString(257806);
            this.txtTop2.Size = new System.Drawing.Size(155, 26);
            this.txtTop2.TabIndex = 1;
            #endregion
            //
            // txtTop1
            //
            #region txtTop1
            this.txtTop1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTop1.Location = new System.Drawing.Point(142, 39);
            this.txtTop1.Name = GetString(257830);
            this.txtTop1.Size = new System.Drawing.Size(195, 26);
            this.txtTop1.TabIndex = 0;
            #endregion
            //
            // lblLeftMark4
            //
            #region lblLeftMark4
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Red;
            this.lblLeftMark4.Appearance = appearance8;
            this.lblLeftMark4.AutoSize = true;
            this.lblLeftMark4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftMark4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftMark4.Location = new System.Drawing.Point(5, 131);
            this.lblLeftMark4.Name = GetString(184202);
            this.lblLeftMark4.Size = new System.Drawing.Size(21, 19);
            this.lblLeftMark4.TabIndex = 28;
            this.lblLeftMark4.Text = GetString(252156);
            #endregion
            //
            // lblLeftMark3
            //
            #region lblLeftMark3
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.Red;
            this.lblLeftMark3.Appearance = appearance9;
            this.lblLeftMark3.AutoSize = true;
            this.lblLeftMark3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftMark3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftMark3.Location = new System.Drawing.Point(5, 98);
            this.lblLeftMark3.Name = GetString(169354);
            this.lblLeftMark3.Size = new System.Drawing.Size(21, 19);
            this.lblLeftMark3.TabIndex = 27;
            this.lblLeftMark3.Text = GetString(252156);
            #endregion
            //
            // lblLeftMark2
            //
            #region lblLeftMark2
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Red;
            this.lblLeftMark2.Appearance = appearance10;
            this.lblLeftMark2.AutoSize = true;
            this.lblLeftMark2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftMark2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftMark2.Location = new System.Drawing.Point(5, 62);
            this.lblLeftMark2.Name = GetString(169678);
            this.lblLeftMark2.Size = new System.Drawing.Size(21, 19);
            this.lblLeftMark2.TabIndex = 26;
            this.lblLeftMark2.Text = GetString(252156);
            #endregion
            //
            // txtRight1
            //
            #region txtRight1
            this.txtRight1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtRight1.Location = new System.Drawing.Point(227, 24);
            this.txtRight1.MaxLength = 100;
            this.txtRight1.Name = GetString(257862);
            this.txtRight1.Size = new System.Drawing.Size(159, 26);
            this.txtRight1.TabIndex = 0;
            #endregion
            //
            // lblRightMark1
            //
            #region lblRightMark1
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Red;
            this.lblRightMark1.Appearance = appearance11;
            this.lblRightMark1.AutoSize = true;
            this.lblRightMark1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightMark1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightMark1.Location = new System.Drawing.Point(6, 27);
            this.lblRightMark1.Name = GetString(184360);
            this.lblRightMark1.Size = new System.Drawing.Size(21, 19);
            this.lblRightMark1.TabIndex = 24;
            this.lblRightMark1.Text = GetString(252156);
            #endregion
            //
            // lblRightCaption1
            //
            #region lblRightCaption1
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.lblRightCaption1.Appearance = appearance12;
            this.lblRightCaption1.AutoSize = true;
            this.lblRightCaption1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightCaption1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightCaption1.Location = new System.Drawing.Point(28, 27);
            this.lblRightCaption1.Name = GetString(184146);
            this.lblRightCaption1.Size = new System.Drawing.Size(106, 19);
            this.lblRightCaption1.TabIndex = 24;
            this.lblRightCaption1.Text = GetString(257886);
            #endregion
            //
            // lblRightCaption4
            //
            #region lblRightCaption4
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.Black;
            appearance13.TextHAlignAsString = GetString(104472);
            this.lblRightCaption4.Appearance = appearance13;
            this.lblRightCaption4.AutoSize = true;
            this.lblRightCaption4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightCaption4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightCaption4.Location = new System.Drawing.Point(28, 129);
            this.lblRightCaption4.Name = GetString(184174);
            this.lblRightCaption4.Size = new System.Drawing.Size(191, 37);
            this.lblRightCaption4.TabIndex = 24;
            this.lblRightCaption4.Text = GetString(257920);
            #endregion
            //
            // txtRight4
            //
            #region txtRight4
            this.txtRight4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtRight4.Location = new System.Drawing.Point(227, 131);
            this.txtRight4.MaxLength = 100;
            this.txtRight4.Name = GetString(258026);
            this.txtRight4.Size = new System.Drawing.Size(159, 26);
            this.txtRight4.TabIndex = 3;
            #endregion
            //
            // lblRightCaption3
            //
            #region lblRightCaption3
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.lblRightCaption3.Appearance = appearance14;
            this.lblRightCaption3.AutoSize = true;
            this.lblRightCaption3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightCaption3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightCaption3.Location = new System.Drawing.Point(28, 97);
            this.lblRightCaption3.Name = GetString(183944);
            this.lblRightCaption3.Size = new System.Drawing.Size(149, 19);
            this.lblRightCaption3.TabIndex = 24;
            this.lblRightCaption3.Text = GetString(258058);
            #endregion
            //
            // lblRightCaption2
            //
            #region lblRightCaption2
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.lblRightCaption2.Appearance = appearance15;
            this.lblRightCaption2.AutoSize = true;
            this.lblRightCaption2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightCaption2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightCaption2.Location = new System.Drawing.Point(28, 61);
            this.lblRightCaption2.Name = GetString(183818);
            this.lblRightCaption2.Size = new System.Drawing.Size(126, 19);
            this.lblRightCaption2.TabIndex = 24;
            this.lblRightCaption2.Text = GetString(258104);
            #endregion
            //
            // txtLeft3
            //
            #region txtLeft3
            this.txtLeft3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLeft3.Location = new System.Drawing.Point(142, 94);
            this.txtLeft3.MaxLength = 100;
            this.txtLeft3.Name = GetString(258144);
            this.txtLeft3.Size = new System.Drawing.Size(195, 26);
            this.txtLeft3.TabIndex = 2;
            #endregion
            //
            // grpRight
            //
            #region grpRight
            appearance16.BackColor = System.Drawing.Color.White;
            this.grpRight.Appearance = appearance16;
            this.grpRight.Controls.Add(this.dteToDate);
            this.grpRight.Controls.Add(this.lblRightMark5);
            this.grpRight.Controls.Add(this.lblRightCaption5);
            this.grpRight.Controls.Add(this.dteFromDate);
            this.grpRight.Controls.Add(this.lblRightMark4);
            this.grpRight.Controls.Add(this.txtRight3);
            this.grpRight.Controls.Add(this.lblRightMark3);
            this.grpRight.Controls.Add(this.txtRight1);
            this.grpRight.Controls.Add(this.lblRightMark2);
            this.grpRight.Controls.Add(this.lblRightMark1);
            this.grpRight.Controls.Add(this.lblRightCaption1);
            this.grpRight.Controls.Add(this.lblRightCaption4);
            this.grpRight.Controls.Add(this.txtRight4);
            this.grpRight.Controls.Add(this.lblRightCaption3);
            this.grpRight.Controls.Add(this.lblRightCaption2);
            this.grpRight.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpRight.Location = new System.Drawing.Point(374, 127);
            this.grpRight.Name = GetString(258166);
            this.grpRight.Size = new System.Drawing.Size(401, 213);
            this.grpRight.TabIndex = 29;
            this.grpRight.Text = GetString(258198);
            #endregion
            //
            // dteToDate
            //
            #region dteToDate
            this.dteToDate.Location = new System.Drawing.Point(227, 179);
            this.dteToDate.Name = GetString(131004);
            this.dteToDate.Size = new System.Drawing.Size(158, 26);
            this.dteToDate.TabIndex = 29;
            #endregion
            //
            // lblRightMark5
            //
            #region lblRightMark5
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Red;
            this.lblRightMark5.Appearance = appearance17;
            this.lblRightMark5.AutoSize = true;
            this.lblRightMark5.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightMark5.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightMark5.Location = new System.Drawing.Point(6, 180);
            this.lblRightMark5.Name = GetString(186134);
            this.lblRightMark5.Size = new System.Drawing.Size(21, 19);
            this.lblRightMark5.TabIndex = 31;
            this.lblRightMark5.Text = GetString(252156);
            #endregion
            //
            // lblRightCaption5
            //
            #region lblRightCaption5
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lblRightCaption5.Appearance = appearance18;
            this.lblRightCaption5.AutoSize = true;
            this.lblRightCaption5.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightCaption5.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightCaption5.Location = new System.Drawing.Point(28, 181);
            this.lblRightCaption5.Name = GetString(186076);
            this.lblRightCaption5.Size = new System.Drawing.Size(100, 19);
            this.lblRightCaption5.TabIndex = 30;
            this.lblRightCaption5.Text = GetString(258238);
            #endregion
            //
            // dteFromDate
            //
            #region dteFromDate
            this.dteFromDate.Location = new System.Drawing.Point(227, 59);
            this.dteFromDate.Name = GetString(258268);
            this.dteFromDate.Size = new System.Drawing.Size(158, 26);
            this.dteFromDate.TabIndex = 1;
            #endregion
            //
            // lblRightMark4
            //
            #region lblRightMark4
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.Red;
            this.lblRightMark4.Appearance = appearance19;
            this.lblRightMark4.AutoSize = true;
            this.lblRightMark4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRightMark4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRightMark4.Location = new System.Drawing.Point(6, 127);
            this.lblRightMark4.Name = GetString(186190);
            this.lblRightMark4.Size = new System.Drawing.Size(21, 19);
            this.lblRightMark4.TabIndex = 28;
            this.lblRightMark4.Text = GetString(252156);
            #endregion
            //
            // txtRight3
            //
            #region txtRight3
            this.txtRight3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtRight3.Location = new System.Drawing.Point(227, 94);
            this.txtRight3.MaxLength = 100;
            this.txtRight3.Name = GetString(258302);
            this.txtRight3.Size = new System.Drawing.Size(159, 26);
            this.txtRight3.TabIndex = 2;
            #endregion
            //
            // lblLeftCaption1
            //
            #region lblLeftCaption1
            appearance20.BackColor = System.Drawing.Color.White;
            this.lblLeftCaption1.Appearance = appearance20;
            this.lblLeftCaption1.AutoSize = true;
            this.lblLeftCaption1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftCaption1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftCaption1.Location = new System.Drawing.Point(34, 29);
            this.lblLeftCaption1.Name = GetString(170032);
            this.lblLeftCaption1.Size = new System.Drawing.Size(85, 19);
            this.lblLeftCaption1.TabIndex = 24;
            this.lblLeftCaption1.Text = GetString(258332);
            #endregion
            //
            // lblLeftCaption4
            //
            #region lblLeftCaption4
            appearance21.BackColor = System.Drawing.Color.White;
            this.lblLeftCaption4.Appearance = appearance21;
            this.lblLeftCaption4.AutoSize = true;
            this.lblLeftCaption4.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftCaption4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftCaption4.Location = new System.Drawing.Point(34, 131);
            this.lblLeftCaption4.Name = GetString(169530);
            this.lblLeftCaption4.Size = new System.Drawing.Size(102, 19);
            this.lblLeftCaption4.TabIndex = 24;
            this.lblLeftCaption4.Text = GetString(258360);
            #endregion
            //
            // lblLeftCaption3
            //
            #region lblLeftCaption3
            appearance22.BackColor = System.Drawing.Color.White;
            this.lblLeftCaption3.Appearance = appearance22;
            this.lblLeftCaption3.AutoSize = true;
            this.lblLeftCaption3.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftCaption3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftCaption3.Location = new System.Drawing.Point(34, 97);
            this.lblLeftCaption3.Name = GetString(169962);
            this.lblLeftCaption3.Size = new System.Drawing.Size(83, 19);
            this.lblLeftCaption3.TabIndex = 24;
            this.lblLeftCaption3.Text = GetString(258388);
            #endregion
            //
            // lblLeftCaption2
            //
            #region lblLeftCaption2
            appearance23.BackColor = System.Drawing.Color.White;
            this.lblLeftCaption2.Appearance = appearance23;
            this.lblLeftCaption2.AutoSize = true;
            this.lblLeftCaption2.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftCaption2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftCaption2.Location = new System.Drawing.Point(34, 63);
            this.lblLeftCaption2.Name = GetString(169588);
            this.lblLeftCaption2.Size = new System.Drawing.Size(104, 19);
            this.lblLeftCaption2.TabIndex = 24;
            this.lblLeftCaption2.Text = GetString(258414);
            #endregion
            //
            // lblLeftMark1
            //
            #region lblLeftMark1
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.ForeColor = System.Drawing.Color.Red;
            this.lblLeftMark1.Appearance = appearance24;
            this.lblLeftMark1.AutoSize = true;
            this.lblLeftMark1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLeftMark1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLeftMark1.Location = new System.Drawing.Point(5, 29);
            this.lblLeftMark1.Name = GetString(184276);
            this.lblLeftMark1.Size = new System.Drawing.Size(21, 19);
            this.lblLeftMark1.TabIndex = 24;
            this.lblLeftMark1.Text = GetString(252156);
            #endregion
            //
            // txtLeft1
            //
            #region txtLeft1
            this.txtLeft1.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtLeft1.Location = new System.Drawing.Point(142, 26);
            this.txtLeft1.MaxLength = 100;
            this.txtLeft1.Name = GetString(258444);
            this.txtLeft1.Size = new System.Drawing.Size(195, 26);
            this.txtLeft1.TabIndex = 0;
            #endregion
            //
            // grpMain
            //
            #region grpMain
            appearance25.FontData.SizeInPoints = 15F;
            appearance25.ForeColor = System.Drawing.Color.Transparent;
            this.grpMain.ContentAreaAppearance = appearance25;
            this.grpMain.Controls.Add(this.ucFooter);
            this.grpMain.Controls.Add(this.grpTop);
            this.grpMain.Controls.Add(this.grpRight);
            this.grpMain.Controls.Add(this.grpLeft);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            appearance26.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance26.FontData.SizeInPoints = 14F;
            appearance26.ForeColor = System.Drawing.Color.White;
            appearance26.TextHAlignAsString = GetString(108854);
            this.grpMain.HeaderAppearance = appearance26;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Margin = new System.Windows.Forms.Padding(4);
            this.grpMain.Name = GetString(93680);
            this.grpMain.Size = new System.Drawing.Size(783, 412);
            this.grpMain.TabIndex = 9;
            this.grpMain.Text = GetString(258468);
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            #endregion
            //
            // ucFooter
            //
            #region ucFooter
            this.ucFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter.Location = new System.Drawing.Point(2, 347);
            this.ucFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFooter.MinimumSize = new System.Drawing.Size(587, 63);
            this.ucFooter.Name = GetString(252860);
            this.ucFooter.Size = new System.Drawing.Size(779, 63);
            this.ucFooter.TabIndex = 30;
            #endregion
            //
            // grpLeft
            //
            #region grpLeft
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.grpLeft.Appearance = appearance27;
            this.grpLeft.Controls.Add(this.lblLeftMark4);
            this.grpLeft.Controls.Add(this.lblLeftMark3);
            this.grpLeft.Controls.Add(this.lblLeftMark2);
            this.grpLeft.Controls.Add(this.lblLeftCaption1);
            this.grpLeft.Controls.Add(this.lblLeftCaption4);
            this.grpLeft.Controls.Add(this.lblLeftCaption3);
            this.grpLeft.Controls.Add(this.lblLeftCaption2);
            this.grpLeft.Controls.Add(this.txtLeft4);
            this.grpLeft.Controls.Add(this.txtLeft3);
            this.grpLeft.Controls.Add(this.lblLeftMark1);
            this.grpLeft.Controls.Add(this.txtLeft2);
            this.grpLeft.Controls.Add(this.txtLeft1);
            this.grpLeft.Font = new System.Drawing.Font(GetString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpLeft.Location = new System.Drawing.Point(12, 127);
            this.grpLeft.Name = GetString(182572);
            this.grpLeft.Size = new System.Drawing.Size(354, 213);
            this.grpLeft.TabIndex = 29;
            this.grpLeft.Text = GetString(258530);
            #endregion
            //
            // frmDT09_NNC
            //
            #region this
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 412);
            this.Controls.Add(this.grpMain);
            this.Font = new System.Drawing.Font(GetString(8772), 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = GetString(258580);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GetString(258596);
            #endregion
            #region EndInit
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).EndInit();
            this.grpTop.ResumeLayout(false);
            this.grpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTop1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRight)).EndInit();
            this.grpRight.ResumeLayout(false);
            this.grpRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRight3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeft1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpLeft)).EndInit();
            this.grpLeft.ResumeLayout(false);
            this.grpLeft.PerformLayout();
            #endregion
            this.ResumeLayout(false);

        }

    }
}
