/*
 * Edits the XNDT_NoiDung_595 record attached to a C70aHD_595_Model in a borderless dialog.
 * LoadData copies the record into the controls, and Save copies the controls back, creating the
 * record first if the model has none. Delete removes the stored row by the model's ID and clears
 * both the model and the controls. ValidateData requires five fields and checks that the two dates
 * are in order. Two ValueChanged handlers fill the end date from the start date and the day count.
 */
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT05_XNDT : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT05_XNDT(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            InitializeComponent();
            // The resolved service is used only by Delete.
            xndtNoiDungService = FX.Core.IoC.Resolve<ItkXNDT_NoiDung_595Service>();
            // The model is stored on the base class because LoadData, Save and Delete all read it
            // from there.
            C70aHd595Model = c70aHD_595_Model;
            // The footer panel only exists after InitializeComponent has run, so this call has to
            // come after it.
            AddButton(ultraPanel1);
            LoadForm();
        }

        private ItkXNDT_NoiDung_595Service xndtNoiDungService;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel label_10;
        private Infragistics.Win.Misc.UltraGroupBox grbMauSo;
        private Infragistics.Win.Misc.UltraLabel ltbMaNoiDungKCB;
        private Infragistics.Win.Misc.UltraLabel ltbNgayHopDongKham;
        private Infragistics.Win.Misc.UltraLabel uboNgayVeKCB;
        private Infragistics.Win.Misc.UltraLabel uboNgayDiKCB;
        private Infragistics.Win.Misc.UltraLabel ltbTenNoiDungKCB;
        private Infragistics.Win.Misc.UltraLabel ltbSoHopDongKham;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ytbTenNoiDungKCB;
        private Infragistics.Win.Misc.UltraLabel ltbThuTienKhamBenh;
        private Infragistics.Win.Misc.UltraLabel ltbThuTienHuyetHoc;
        private Infragistics.Win.Misc.UltraLabel ltbThuTienClinvitro;
        private Infragistics.Win.Misc.UltraLabel ltbThuTienToanBoKhamBenh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ytbThuTienToanBoKhamBenh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ytbThuTienClinvitro;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ytbThuTienHuyetHoc;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dytNgayDiKCB;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dytNgayVeKCB;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ytpNgayHopDongKham;
        private Infragistics.Win.Misc.UltraLabel ltbSoNgayDieuTriNgoaiTru;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nmeSoNgayDuocHuongDRAROLOR;
        private UcFooter ultraPanel1;

        protected override void LoadData()
        {
            // A model with no record yet leaves the controls at their empty designer state.
            if (base.C70aHd595Model.XNDT_NoiDung_595 != null)
            {
                ControlUtils.DayDuLieuLenControl<XNDT_NoiDung_595>(this, base.C70aHd595Model.XNDT_NoiDung_595, null);
            }
        }

        public override bool ValidateData()
        {
            try
            {
                // The result only becomes true when all five NotNull checks pass, and the
                // date-order check below can only set it back to false.
                bool result = false;
                IDictionary<Control, InputType> dictionary = new Dictionary<Control, InputType>
                {
                    {
                        this.ytbThuTienToanBoKhamBenh,
                        InputType.NotNull
                    },
                    {
                        this.ytpNgayHopDongKham,
                        InputType.NotNull
                    },
                    {
                        this.ytbTenNoiDungKCB,
                        InputType.NotNull
                    },
                    {
                        this.dytNgayVeKCB,
                        InputType.NotNull
                    },
                    {
                        this.dytNgayDiKCB,
                        InputType.NotNull
                    }
                };
                if (this.ValidateHighlight.TextBox(dictionary, true))
                {
                    result = true;
                }
                // If either date is empty, the order check is skipped, because the NotNull check
                // has already failed.
                if (this.dytNgayVeKCB.Value != null && this.dytNgayDiKCB.Value != null)
                {
                    DateTime dt = Convert.ToDateTime(this.dytNgayVeKCB.Value);
                    DateTime dt2 = Convert.ToDateTime(this.dytNgayDiKCB.Value);
                    // The check compares dytNgayVeKCB to dytNgayDiKCB. For example, 10 Mar against
                    // 5 Mar fails and highlights dytNgayDiKCB, while equal dates pass.
                    if (dt > dt2)
                    {
                        result = false;
                        this.ValidateHighlight.HighlightSet(this.dytNgayDiKCB, string.Empty);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception during validation is shown to the user and treated as invalid
                // input.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        protected override bool Save()
        {
            if (base.C70aHd595Model.XNDT_NoiDung_595 == null)
            {
                // On first save the record is created so LayDuLieuTuControl has an object to fill.
                base.C70aHd595Model.XNDT_NoiDung_595 = new XNDT_NoiDung_595();
            }
            ControlUtils.LayDuLieuTuControl<XNDT_NoiDung_595>(this, base.C70aHd595Model.XNDT_NoiDung_595);
            return true;
        }

        protected override bool Delete()
        {
            // The stored row is deleted by the parent ID. The in-memory record is then dropped, so
            // a later Save starts from a new object.
            this.xndtNoiDungService.DeleteByIDC70a(base.C70aHd595Model.ID);
            base.C70aHd595Model.XNDT_NoiDung_595 = null;
            ControlUtils.ResetAllControls<XNDT_NoiDung_595>(this, base.C70aHd595Model.XNDT_NoiDung_595);
            return true;
        }

        private void nmeSoNgayDuocHuongDRAROLOR_ValueChanged(object sender, EventArgs e)
        {
            if (this.nmeSoNgayDuocHuongDRAROLOR.Value != null && this.dytNgayVeKCB.Value != null)
            {
                DateTime oldDate = Convert.ToDateTime(this.dytNgayVeKCB.Value);
                // The end date is the start date plus the count minus one, so both ends are
                // counted. A start of 1 Mar with a count of 3 gives 3 Mar. A count of 0 gives the
                // day before the start, which ValidateData then rejects.
                oldDate = oldDate.AddDays(Convert.ToDouble(this.nmeSoNgayDuocHuongDRAROLOR.Value) - 1.0);
                this.dytNgayDiKCB.Value = oldDate.ToString();
            }
        }

        /// <summary>
        /// This repeats the computation in the count handler, so the end date follows whichever of
        /// the two inputs changes. Writing dytNgayDiKCB does not fire either handler, since only
        /// the start date and the count subscribe.
        /// </summary>
        private void dytNgayVeKCB_ValueChanged(object sender, EventArgs e)
        {
            if (this.nmeSoNgayDuocHuongDRAROLOR.Value != null && this.dytNgayVeKCB.Value != null)
            {
                DateTime oldDate = Convert.ToDateTime(this.dytNgayVeKCB.Value);
                oldDate = oldDate.AddDays(Convert.ToDouble(this.nmeSoNgayDuocHuongDRAROLOR.Value) - 1.0);
                this.dytNgayDiKCB.Value = oldDate.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Only dytNgayVeKCB and nmeSoNgayDuocHuongDRAROLOR get ValueChanged
        /// handlers here, which is what drives the end-date computation.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.FontFamily fontFamily = System.Drawing.SystemFonts.DefaultFont.FontFamily;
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
            this.label_10 = new Infragistics.Win.Misc.UltraLabel();
            this.grbMauSo = new Infragistics.Win.Misc.UltraGroupBox();
            this.dytNgayDiKCB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dytNgayVeKCB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ltbMaNoiDungKCB = new Infragistics.Win.Misc.UltraLabel();
            this.ytpNgayHopDongKham = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ytbTenNoiDungKCB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ltbSoNgayDieuTriNgoaiTru = new Infragistics.Win.Misc.UltraLabel();
            this.uboNgayDiKCB = new Infragistics.Win.Misc.UltraLabel();
            this.nmeSoNgayDuocHuongDRAROLOR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uboNgayVeKCB = new Infragistics.Win.Misc.UltraLabel();
            this.ytbThuTienToanBoKhamBenh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ytbThuTienClinvitro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ltbNgayHopDongKham = new Infragistics.Win.Misc.UltraLabel();
            this.ytbThuTienHuyetHoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ltbSoHopDongKham = new Infragistics.Win.Misc.UltraLabel();
            this.ltbThuTienToanBoKhamBenh = new Infragistics.Win.Misc.UltraLabel();
            this.ltbThuTienKhamBenh = new Infragistics.Win.Misc.UltraLabel();
            this.ltbTenNoiDungKCB = new Infragistics.Win.Misc.UltraLabel();
            this.ltbThuTienHuyetHoc = new Infragistics.Win.Misc.UltraLabel();
            this.ltbThuTienClinvitro = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new UcFooter();
            ((System.ComponentModel.ISupportInitialize)(this.grbMauSo)).BeginInit();
            this.grbMauSo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dytNgayDiKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dytNgayVeKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytpNgayHopDongKham)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbTenNoiDungKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmeSoNgayDuocHuongDRAROLOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienToanBoKhamBenh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienClinvitro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienHuyetHoc)).BeginInit();
            this.SuspendLayout();
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.label_10.Appearance = appearance1;
            this.label_10.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label_10.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.label_10.Location = new System.Drawing.Point(30, 94);
            this.label_10.Name = "label_10";
            this.label_10.Size = new System.Drawing.Size(21, 23);
            this.label_10.TabIndex = 26;
            appearance2.FontData.SizeInPoints = 15f;
            appearance2.ForeColor = System.Drawing.Color.Transparent;
            this.grbMauSo.ContentAreaAppearance = appearance2;
            this.grbMauSo.Controls.Add(this.dytNgayDiKCB);
            this.grbMauSo.Controls.Add(this.dytNgayVeKCB);
            this.grbMauSo.Controls.Add(this.ltbMaNoiDungKCB);
            this.grbMauSo.Controls.Add(this.ytpNgayHopDongKham);
            this.grbMauSo.Controls.Add(this.ytbTenNoiDungKCB);
            this.grbMauSo.Controls.Add(this.ltbSoNgayDieuTriNgoaiTru);
            this.grbMauSo.Controls.Add(this.uboNgayDiKCB);
            this.grbMauSo.Controls.Add(this.nmeSoNgayDuocHuongDRAROLOR);
            this.grbMauSo.Controls.Add(this.uboNgayVeKCB);
            this.grbMauSo.Controls.Add(this.ytbThuTienToanBoKhamBenh);
            this.grbMauSo.Controls.Add(this.ultraLabel1);
            this.grbMauSo.Controls.Add(this.ytbThuTienClinvitro);
            this.grbMauSo.Controls.Add(this.ltbNgayHopDongKham);
            this.grbMauSo.Controls.Add(this.ytbThuTienHuyetHoc);
            this.grbMauSo.Controls.Add(this.ltbSoHopDongKham);
            this.grbMauSo.Controls.Add(this.ltbThuTienToanBoKhamBenh);
            this.grbMauSo.Controls.Add(this.label_10);
            this.grbMauSo.Controls.Add(this.ltbThuTienKhamBenh);
            this.grbMauSo.Controls.Add(this.ltbTenNoiDungKCB);
            this.grbMauSo.Controls.Add(this.ltbThuTienHuyetHoc);
            this.grbMauSo.Controls.Add(this.ltbThuTienClinvitro);
            this.grbMauSo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMauSo.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbMauSo.ForeColor = System.Drawing.Color.Black;
            appearance3.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance3.FontData.SizeInPoints = 14f;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.grbMauSo.HeaderAppearance = appearance3;
            this.grbMauSo.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grbMauSo.Location = new System.Drawing.Point(0, 0);
            this.grbMauSo.Margin = new System.Windows.Forms.Padding(4);
            this.grbMauSo.Name = "grbMauSo";
            this.grbMauSo.Size = new System.Drawing.Size(751, 331);
            this.grbMauSo.TabIndex = 9;
            this.grbMauSo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XP;
            this.dytNgayDiKCB.AutoSize = false;
            this.dytNgayDiKCB.Location = new System.Drawing.Point(562, 161);
            this.dytNgayDiKCB.Name = "dytNgayDiKCB";
            this.dytNgayDiKCB.Size = new System.Drawing.Size(167, 23);
            this.dytNgayDiKCB.TabIndex = 279;
            this.dytNgayVeKCB.AutoSize = false;
            this.dytNgayVeKCB.Location = new System.Drawing.Point(562, 130);
            this.dytNgayVeKCB.Name = "dytNgayVeKCB";
            this.dytNgayVeKCB.Size = new System.Drawing.Size(167, 23);
            this.dytNgayVeKCB.TabIndex = 278;
            this.dytNgayVeKCB.ValueChanged += new System.EventHandler(this.dytNgayVeKCB_ValueChanged);
            appearance4.BackColor = System.Drawing.Color.White;
            this.ltbMaNoiDungKCB.Appearance = appearance4;
            this.ltbMaNoiDungKCB.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbMaNoiDungKCB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbMaNoiDungKCB.Location = new System.Drawing.Point(57, 64);
            this.ltbMaNoiDungKCB.Name = "ltbMaNoiDungKCB";
            this.ltbMaNoiDungKCB.Size = new System.Drawing.Size(124, 23);
            this.ltbMaNoiDungKCB.TabIndex = 24;
            this.ytpNgayHopDongKham.AutoSize = false;
            this.ytpNgayHopDongKham.Location = new System.Drawing.Point(187, 94);
            this.ytpNgayHopDongKham.Name = "ytpNgayHopDongKham";
            this.ytpNgayHopDongKham.Size = new System.Drawing.Size(188, 23);
            this.ytpNgayHopDongKham.TabIndex = 277;
            this.ytbTenNoiDungKCB.AutoSize = false;
            this.ytbTenNoiDungKCB.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ytbTenNoiDungKCB.Location = new System.Drawing.Point(562, 68);
            this.ytbTenNoiDungKCB.Name = "ytbTenNoiDungKCB";
            this.ytbTenNoiDungKCB.Size = new System.Drawing.Size(167, 23);
            this.ytbTenNoiDungKCB.TabIndex = 7;
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Red;
            this.ltbSoNgayDieuTriNgoaiTru.Appearance = appearance5;
            this.ltbSoNgayDieuTriNgoaiTru.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbSoNgayDieuTriNgoaiTru.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbSoNgayDieuTriNgoaiTru.Location = new System.Drawing.Point(381, 129);
            this.ltbSoNgayDieuTriNgoaiTru.Name = "ltbSoNgayDieuTriNgoaiTru";
            this.ltbSoNgayDieuTriNgoaiTru.Size = new System.Drawing.Size(21, 23);
            this.ltbSoNgayDieuTriNgoaiTru.TabIndex = 276;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Red;
            this.uboNgayDiKCB.Appearance = appearance6;
            this.uboNgayDiKCB.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uboNgayDiKCB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.uboNgayDiKCB.Location = new System.Drawing.Point(30, 63);
            this.uboNgayDiKCB.Name = "uboNgayDiKCB";
            this.uboNgayDiKCB.Size = new System.Drawing.Size(21, 23);
            this.uboNgayDiKCB.TabIndex = 24;
            this.nmeSoNgayDuocHuongDRAROLOR.AutoSize = false;
            this.nmeSoNgayDuocHuongDRAROLOR.Location = new System.Drawing.Point(562, 99);
            this.nmeSoNgayDuocHuongDRAROLOR.Name = "nmeSoNgayDuocHuongDRAROLOR";
            this.nmeSoNgayDuocHuongDRAROLOR.Size = new System.Drawing.Size(167, 23);
            this.nmeSoNgayDuocHuongDRAROLOR.TabIndex = 275;
            this.nmeSoNgayDuocHuongDRAROLOR.ValueChanged += new System.EventHandler(this.nmeSoNgayDuocHuongDRAROLOR_ValueChanged);
            appearance7.BackColor = System.Drawing.Color.White;
            this.uboNgayVeKCB.Appearance = appearance7;
            this.uboNgayVeKCB.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.uboNgayVeKCB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.uboNgayVeKCB.Location = new System.Drawing.Point(57, 95);
            this.uboNgayVeKCB.Name = "uboNgayVeKCB";
            this.uboNgayVeKCB.Size = new System.Drawing.Size(124, 23);
            this.uboNgayVeKCB.TabIndex = 24;
            this.ytbThuTienToanBoKhamBenh.AutoSize = false;
            this.ytbThuTienToanBoKhamBenh.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ytbThuTienToanBoKhamBenh.Location = new System.Drawing.Point(187, 64);
            this.ytbThuTienToanBoKhamBenh.Name = "ytbThuTienToanBoKhamBenh";
            this.ytbThuTienToanBoKhamBenh.Size = new System.Drawing.Size(188, 23);
            this.ytbThuTienToanBoKhamBenh.TabIndex = 272;
            appearance8.BackColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Location = new System.Drawing.Point(408, 99);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(148, 23);
            this.ultraLabel1.TabIndex = 24;
            this.ytbThuTienClinvitro.AutoSize = false;
            this.ytbThuTienClinvitro.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ytbThuTienClinvitro.Location = new System.Drawing.Point(187, 125);
            this.ytbThuTienClinvitro.Name = "ytbThuTienClinvitro";
            this.ytbThuTienClinvitro.Size = new System.Drawing.Size(188, 23);
            this.ytbThuTienClinvitro.TabIndex = 271;
            appearance9.BackColor = System.Drawing.Color.White;
            this.ltbNgayHopDongKham.Appearance = appearance9;
            this.ltbNgayHopDongKham.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbNgayHopDongKham.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbNgayHopDongKham.Location = new System.Drawing.Point(30, 157);
            this.ltbNgayHopDongKham.Name = "ltbNgayHopDongKham";
            this.ltbNgayHopDongKham.Size = new System.Drawing.Size(151, 43);
            this.ltbNgayHopDongKham.TabIndex = 24;
            this.ytbThuTienHuyetHoc.AutoSize = false;
            this.ytbThuTienHuyetHoc.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ytbThuTienHuyetHoc.Location = new System.Drawing.Point(187, 156);
            this.ytbThuTienHuyetHoc.Name = "ytbThuTienHuyetHoc";
            this.ytbThuTienHuyetHoc.Size = new System.Drawing.Size(188, 23);
            this.ytbThuTienHuyetHoc.TabIndex = 270;
            appearance10.BackColor = System.Drawing.Color.White;
            this.ltbSoHopDongKham.Appearance = appearance10;
            this.ltbSoHopDongKham.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbSoHopDongKham.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbSoHopDongKham.Location = new System.Drawing.Point(408, 68);
            this.ltbSoHopDongKham.Name = "ltbSoHopDongKham";
            this.ltbSoHopDongKham.Size = new System.Drawing.Size(148, 23);
            this.ltbSoHopDongKham.TabIndex = 24;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Red;
            this.ltbThuTienToanBoKhamBenh.Appearance = appearance11;
            this.ltbThuTienToanBoKhamBenh.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbThuTienToanBoKhamBenh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbThuTienToanBoKhamBenh.Location = new System.Drawing.Point(381, 161);
            this.ltbThuTienToanBoKhamBenh.Name = "ltbThuTienToanBoKhamBenh";
            this.ltbThuTienToanBoKhamBenh.Size = new System.Drawing.Size(21, 23);
            this.ltbThuTienToanBoKhamBenh.TabIndex = 262;
            appearance12.BackColor = System.Drawing.Color.White;
            this.ltbThuTienKhamBenh.Appearance = appearance12;
            this.ltbThuTienKhamBenh.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbThuTienKhamBenh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbThuTienKhamBenh.Location = new System.Drawing.Point(408, 161);
            this.ltbThuTienKhamBenh.Name = "ltbThuTienKhamBenh";
            this.ltbThuTienKhamBenh.Size = new System.Drawing.Size(148, 23);
            this.ltbThuTienKhamBenh.TabIndex = 239;
            appearance13.BackColor = System.Drawing.Color.White;
            this.ltbTenNoiDungKCB.Appearance = appearance13;
            this.ltbTenNoiDungKCB.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbTenNoiDungKCB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbTenNoiDungKCB.Location = new System.Drawing.Point(57, 126);
            this.ltbTenNoiDungKCB.Name = "ltbTenNoiDungKCB";
            this.ltbTenNoiDungKCB.Size = new System.Drawing.Size(124, 23);
            this.ltbTenNoiDungKCB.TabIndex = 33;
            appearance14.BackColor = System.Drawing.Color.White;
            this.ltbThuTienHuyetHoc.Appearance = appearance14;
            this.ltbThuTienHuyetHoc.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbThuTienHuyetHoc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbThuTienHuyetHoc.Location = new System.Drawing.Point(408, 130);
            this.ltbThuTienHuyetHoc.Name = "ltbThuTienHuyetHoc";
            this.ltbThuTienHuyetHoc.Size = new System.Drawing.Size(148, 23);
            this.ltbThuTienHuyetHoc.TabIndex = 237;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Red;
            this.ltbThuTienClinvitro.Appearance = appearance15;
            this.ltbThuTienClinvitro.Font = new System.Drawing.Font(fontFamily, 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ltbThuTienClinvitro.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ltbThuTienClinvitro.Location = new System.Drawing.Point(381, 68);
            this.ltbThuTienClinvitro.Name = "ltbThuTienClinvitro";
            this.ltbThuTienClinvitro.Size = new System.Drawing.Size(21, 23);
            this.ltbThuTienClinvitro.TabIndex = 234;
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 331);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.MinimumSize = new System.Drawing.Size(671, 63);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(751, 63);
            this.ultraPanel1.TabIndex = 10;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 394);
            this.Controls.Add(this.grbMauSo);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font(fontFamily, 10.25f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDT05_XNDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grbMauSo)).EndInit();
            this.grbMauSo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dytNgayDiKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dytNgayVeKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytpNgayHopDongKham)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbTenNoiDungKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmeSoNgayDuocHuongDRAROLOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienToanBoKhamBenh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienClinvitro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ytbThuTienHuyetHoc)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
