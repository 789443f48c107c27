/*
 * A dialog that edits the TTBA_NoiDung_595 record hanging off the C70aHD_595_Model given to its
 * constructor. LoadData pushes that record into the controls when it exists. Save creates the
 * record if it is missing, fills it from the controls and takes the hospital name from the combo
 * text. Delete removes it through the resolved service by the model's ID and clears the form.
 * ValidateData checks the text and date editors, the province, hospital and ethnicity combos
 * against their data sources, and the order of the two dates, while choosing a province reloads
 * the hospital combo.
 */
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Data.Validate;
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Services;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class frmDT06_TTBA : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT06_TTBA(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model) : this()
        {
            // The service is resolved only in this constructor. A form built with the
            // parameterless constructor leaves it null, so Delete needs this constructor.
            _NoiDungService = FX.Core.IoC.Resolve<ItkTTBA_NoiDung_595Service>();
            // LoadData, Save and Delete all read C70aHd595Model, so it is assigned before the
            // footer buttons are added and LoadForm is called.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter);
            LoadForm();
        }

        #region Khai báo
        /// <summary>
        /// Used only by Delete, to remove the stored record by the C70a row's ID.
        /// </summary>
        ItkTTBA_NoiDung_595Service _NoiDungService;
        #endregion
        #region Khởi tạo
        public frmDT06_TTBA()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Event
        protected override void LoadData()
        {
            // With no record yet, the controls keep their designer defaults.
            if (C70aHd595Model.TTBA_NoiDung_595 == null)
            {
                return;
            }
            ControlUtils.DayDuLieuLenControl(this, C70aHd595Model.TTBA_NoiDung_595);
        }

        public override bool ValidateData()
        {
            // The two date editors are checked as strings along with the two text editors.
            var validTextBox = new Dictionary<Control, InputType>{
                { txtBenhVien, InputType.String},
                { dteTuNgay, InputType.String},
                { dteDenNgay, InputType.String},
                { txtNoiDung, InputType.String}};
            try
            {
                var isValid = false;

                if (ValidateHighlight.TextBox(validTextBox))
                {
                    isValid = true;
                }
                if (cboTinh.Text != null)
                {
                    List<dmTinh> lstTinh = (List<dmTinh>)cboTinh.DataSource;
                    // All(...) is true when the combo has no value or no item's ma equals the
                    // selected value, and then the combo is highlighted. An empty list also makes
                    // All true.
                    if (lstTinh != null && lstTinh.All(_ => cboTinh.Value == null || _.ma != (string)cboTinh.Value))
                    {
                        isValid = true;
                        ValidateHighlight.HighlightSet(cboTinh, "");
                    }
                    // The hospital combo is checked only inside the province branch, because its
                    // list is filled per province by cboTinh_ValueChanged.
                    if (cboBenhVien.Text != null)
                    {
                        List<dmBenhVien> lstBenhVien = (List<dmBenhVien>)cboBenhVien.DataSource;
                        if (lstBenhVien != null && lstBenhVien.All(_ => cboBenhVien.Value == null || _.ma != (string)cboBenhVien.Value))
                        {
                            isValid = true;
                            ValidateHighlight.HighlightSet(cboBenhVien, "");
                        }
                    }
                }
                if (cboDanToc.Text != null)
                {
                    List<dmDanToc> lstDanToc = (List<dmDanToc>)cboDanToc.DataSource;
                    if (lstDanToc != null && lstDanToc.All(_ => cboDanToc.Value == null || _.ma != (string)cboDanToc.Value))
                    {
                        isValid = true;
                        ValidateHighlight.HighlightSet(cboDanToc, "");
                    }
                }

                #region validate ngày điều trị
                // Dates are compared only when both editors have a value. With TuNgay 10/05 and
                // DenNgay 01/05, the condition holds and DenNgay is highlighted.
                if (dteTuNgay.Value != null && dteDenNgay.Value != null &&
                    Convert.ToDateTime(dteTuNgay.Value) > Convert.ToDateTime(dteDenNgay.Value))
                {
                    isValid = true;
                    ValidateHighlight.HighlightSet(dteDenNgay, "");
                }
                #endregion
                return isValid;
            }
            catch (Exception e)
            {
                // Any exception raised during the checks is shown in a message box, and validation
                // then reports false.
                ShowLogWinForm.ShowException_MessageBox(e);
                return false;
            }
        }
        #endregion
        #region Các phương thức Mặc định

        protected override bool Save()
        {
            if (C70aHd595Model.TTBA_NoiDung_595 == null)
            {
                // A new record is created on first save, so LayDuLieuTuControl always gets a
                // target object.
                C70aHd595Model.TTBA_NoiDung_595 = new TTBA_NoiDung_595();
            }
            ControlUtils.LayDuLieuTuControl(this, C70aHd595Model.TTBA_NoiDung_595);
            // This runs after LayDuLieuTuControl, so the combo's display text is what ends up in
            // TenBenhVien.
            C70aHd595Model.TTBA_NoiDung_595.TenBenhVien = cboBenhVien.Text;
            return true;
        }

        protected override bool Delete()
        {
            // The service call uses the parent row's ID, which stays set, so clearing the record
            // afterwards is independent of it.
            _NoiDungService.DeleteByIDC70a(C70aHd595Model.ID);
            // Nulling the record makes the next LoadData return early and the next Save create a
            // fresh record.
            C70aHd595Model.TTBA_NoiDung_595 = null;
            ControlUtils.ResetAllControls(this, C70aHd595Model.TTBA_NoiDung_595);
            return true;
        }
        #endregion

        #region Inits
        /// <summary>
        /// Designer layout. The only event wired here is cboTinh.ValueChanged.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDT06_TTBA));
            this.lblBatBuoc1 = new Infragistics.Win.Misc.UltraLabel();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpNoiDung = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtGhiChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNoiDung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dteDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNgayVaoVien = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayVaoVien = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboDanToc = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBatBuoc4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblBatBuoc3 = new Infragistics.Win.Misc.UltraLabel();
            this.cboLyDoVaoVien = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblGhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoiDung = new Infragistics.Win.Misc.UltraLabel();
            this.lblMoTaPhuongPhap = new Infragistics.Win.Misc.UltraLabel();
            this.txtMoTaPhuongPhap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblChanDoanChinh = new Infragistics.Win.Misc.UltraLabel();
            this.cboBenhVien = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboTinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBenhVien = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhuongPhap = new Infragistics.Win.Misc.UltraLabel();
            this.lblCanThiep = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhuongPhap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCanThiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtBenhVien = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblBatBuoc2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblChanDoanRaVien = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoiDieuTri = new Infragistics.Win.Misc.UltraLabel();
            this.lblLyDoVaoVien = new Infragistics.Win.Misc.UltraLabel();
            this.lblNguyenNhan = new Infragistics.Win.Misc.UltraLabel();
            this.lblTuNgay = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoSoKham = new Infragistics.Win.Misc.UltraLabel();
            this.txtChanDoanRaVien = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucFooter = new UcFooter();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpNoiDung)).BeginInit();
            this.grpNoiDung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayVaoVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDanToc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLyDoVaoVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTaPhuongPhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBenhVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuongPhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanThiep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBenhVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChanDoanRaVien)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBatBuoc1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblBatBuoc1.Appearance = appearance1;
            this.lblBatBuoc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBatBuoc1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBatBuoc1.Location = new System.Drawing.Point(10, 96);
            this.lblBatBuoc1.Name = "JTyTpp0FVK";
            this.lblBatBuoc1.Size = new System.Drawing.Size(21, 23);
            this.lblBatBuoc1.TabIndex = 27;
            this.lblBatBuoc1.Text = "*";
            // 
            // grpMain
            // 
            appearance2.FontData.SizeInPoints = 15F;
            appearance2.ForeColor = System.Drawing.Color.Transparent;
            this.grpMain.ContentAreaAppearance = appearance2;
            this.grpMain.Controls.Add(this.grpNoiDung);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            appearance3.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance3.FontData.SizeInPoints = 14F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Center";
            this.grpMain.HeaderAppearance = appearance3;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Margin = new System.Windows.Forms.Padding(4);
            this.grpMain.Name = "fBbT1eMA7y";
            this.grpMain.Size = new System.Drawing.Size(751, 331);
            this.grpMain.TabIndex = 9;
            this.grpMain.Text = "Bệnh tật ";
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // grpNoiDung
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.grpNoiDung.Appearance = appearance4;
            this.grpNoiDung.Controls.Add(this.txtGhiChu);
            this.grpNoiDung.Controls.Add(this.txtNoiDung);
            this.grpNoiDung.Controls.Add(this.dteDenNgay);
            this.grpNoiDung.Controls.Add(this.dteTuNgay);
            this.grpNoiDung.Controls.Add(this.lblNgayVaoVien);
            this.grpNoiDung.Controls.Add(this.txtNgayVaoVien);
            this.grpNoiDung.Controls.Add(this.cboDanToc);
            this.grpNoiDung.Controls.Add(this.lblBatBuoc4);
            this.grpNoiDung.Controls.Add(this.lblBatBuoc3);
            this.grpNoiDung.Controls.Add(this.cboLyDoVaoVien);
            this.grpNoiDung.Controls.Add(this.lblGhiChu);
            this.grpNoiDung.Controls.Add(this.lblNoiDung);
            this.grpNoiDung.Controls.Add(this.lblMoTaPhuongPhap);
            this.grpNoiDung.Controls.Add(this.txtMoTaPhuongPhap);
            this.grpNoiDung.Controls.Add(this.lblThongTin);
            this.grpNoiDung.Controls.Add(this.txtThongTin);
            this.grpNoiDung.Controls.Add(this.lblChanDoanChinh);
            this.grpNoiDung.Controls.Add(this.cboBenhVien);
            this.grpNoiDung.Controls.Add(this.cboTinh);
            this.grpNoiDung.Controls.Add(this.lblBenhVien);
            this.grpNoiDung.Controls.Add(this.lblPhuongPhap);
            this.grpNoiDung.Controls.Add(this.lblCanThiep);
            this.grpNoiDung.Controls.Add(this.txtPhuongPhap);
            this.grpNoiDung.Controls.Add(this.txtCanThiep);
            this.grpNoiDung.Controls.Add(this.txtBenhVien);
            this.grpNoiDung.Controls.Add(this.lblBatBuoc1);
            this.grpNoiDung.Controls.Add(this.lblBatBuoc2);
            this.grpNoiDung.Controls.Add(this.lblChanDoanRaVien);
            this.grpNoiDung.Controls.Add(this.lblNoiDieuTri);
            this.grpNoiDung.Controls.Add(this.lblLyDoVaoVien);
            this.grpNoiDung.Controls.Add(this.lblNguyenNhan);
            this.grpNoiDung.Controls.Add(this.lblTuNgay);
            this.grpNoiDung.Controls.Add(this.lblCoSoKham);
            this.grpNoiDung.Controls.Add(this.txtChanDoanRaVien);
            this.grpNoiDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpNoiDung.Location = new System.Drawing.Point(8, 39);
            this.grpNoiDung.Name = "eiZTYU82BK";
            this.grpNoiDung.Size = new System.Drawing.Size(738, 285);
            this.grpNoiDung.TabIndex = 29;
            this.grpNoiDung.Text = "Tóm tắt quá trình điều trị";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.AutoSize = false;
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.Location = new System.Drawing.Point(542, 225);
            this.txtGhiChu.Name = "F6rFktrNvA";
            this.txtGhiChu.Size = new System.Drawing.Size(167, 23);
            this.txtGhiChu.TabIndex = 273;
            // 
            // txtNoiDung
            // 
            this.txtNoiDung.AutoSize = false;
            this.txtNoiDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNoiDung.Location = new System.Drawing.Point(542, 194);
            this.txtNoiDung.Name = "yjrF36oITf";
            this.txtNoiDung.Size = new System.Drawing.Size(167, 23);
            this.txtNoiDung.TabIndex = 272;
            // 
            // dteDenNgay
            // 
            this.dteDenNgay.AutoSize = false;
            this.dteDenNgay.Location = new System.Drawing.Point(542, 100);
            this.dteDenNgay.MaskInput = "{LOC}dd/mm/yyyy";
            this.dteDenNgay.Name = "iMMF5jmusu";
            this.dteDenNgay.Size = new System.Drawing.Size(167, 23);
            this.dteDenNgay.TabIndex = 271;
            // 
            // dteTuNgay
            // 
            this.dteTuNgay.AutoSize = false;
            this.dteTuNgay.Location = new System.Drawing.Point(542, 71);
            this.dteTuNgay.MaskInput = "{LOC}dd/mm/yyyy";
            this.dteTuNgay.Name = "r4cFV2h6Qi";
            this.dteTuNgay.Size = new System.Drawing.Size(167, 23);
            this.dteTuNgay.TabIndex = 270;
            // 
            // lblNgayVaoVien
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Center";
            this.lblNgayVaoVien.Appearance = appearance5;
            this.lblNgayVaoVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayVaoVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgayVaoVien.Location = new System.Drawing.Point(37, 250);
            this.lblNgayVaoVien.Name = "Dh7FDF1mWH";
            this.lblNgayVaoVien.Size = new System.Drawing.Size(124, 23);
            this.lblNgayVaoVien.TabIndex = 269;
            this.lblNgayVaoVien.Text = "Ngày vào viện";
            // 
            // txtNgayVaoVien
            // 
            this.txtNgayVaoVien.AutoSize = false;
            this.txtNgayVaoVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNgayVaoVien.Location = new System.Drawing.Point(167, 252);
            this.txtNgayVaoVien.Name = "YhoFtp74IB";
            this.txtNgayVaoVien.Size = new System.Drawing.Size(188, 23);
            this.txtNgayVaoVien.TabIndex = 268;
            // 
            // cboDanToc
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.cboDanToc.Appearance = appearance6;
            this.cboDanToc.AutoSize = false;
            this.cboDanToc.BackColor = System.Drawing.Color.White;
            this.cboDanToc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboDanToc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDanToc.Location = new System.Drawing.Point(167, 159);
            this.cboDanToc.Name = "RkuFaDmILC";
            this.cboDanToc.Size = new System.Drawing.Size(188, 23);
            this.cboDanToc.TabIndex = 267;
            // 
            // lblBatBuoc4
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Red;
            this.lblBatBuoc4.Appearance = appearance7;
            this.lblBatBuoc4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBatBuoc4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBatBuoc4.Location = new System.Drawing.Point(361, 193);
            this.lblBatBuoc4.Name = "f2JF017X6j";
            this.lblBatBuoc4.Size = new System.Drawing.Size(21, 23);
            this.lblBatBuoc4.TabIndex = 264;
            this.lblBatBuoc4.Text = "*";
            // 
            // lblBatBuoc3
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Red;
            this.lblBatBuoc3.Appearance = appearance8;
            this.lblBatBuoc3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBatBuoc3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBatBuoc3.Location = new System.Drawing.Point(361, 105);
            this.lblBatBuoc3.Name = "PpyFsau0lk";
            this.lblBatBuoc3.Size = new System.Drawing.Size(21, 23);
            this.lblBatBuoc3.TabIndex = 262;
            this.lblBatBuoc3.Text = "*";
            // 
            // cboLyDoVaoVien
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.cboLyDoVaoVien.Appearance = appearance9;
            this.cboLyDoVaoVien.AutoSize = false;
            this.cboLyDoVaoVien.BackColor = System.Drawing.Color.White;
            this.cboLyDoVaoVien.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboLyDoVaoVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLyDoVaoVien.Location = new System.Drawing.Point(167, 128);
            this.cboLyDoVaoVien.Name = "bnFFRdvBD5";
            this.cboLyDoVaoVien.Size = new System.Drawing.Size(188, 23);
            this.cboLyDoVaoVien.TabIndex = 248;
            // 
            // lblGhiChu
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.lblGhiChu.Appearance = appearance10;
            this.lblGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblGhiChu.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblGhiChu.Location = new System.Drawing.Point(388, 225);
            this.lblGhiChu.Name = "fYrT7HOI3m";
            this.lblGhiChu.Size = new System.Drawing.Size(148, 23);
            this.lblGhiChu.TabIndex = 245;
            this.lblGhiChu.Text = "*";
            // 
            // lblNoiDung
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.lblNoiDung.Appearance = appearance11;
            this.lblNoiDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiDung.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNoiDung.Location = new System.Drawing.Point(388, 194);
            this.lblNoiDung.Name = "zRlTz879B2";
            this.lblNoiDung.Size = new System.Drawing.Size(148, 23);
            this.lblNoiDung.TabIndex = 243;
            this.lblNoiDung.Text = "Bệnh tật ";
            // 
            // lblMoTaPhuongPhap
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.lblMoTaPhuongPhap.Appearance = appearance12;
            this.lblMoTaPhuongPhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMoTaPhuongPhap.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblMoTaPhuongPhap.Location = new System.Drawing.Point(378, 163);
            this.lblMoTaPhuongPhap.Name = "jJ4FuC62AL";
            this.lblMoTaPhuongPhap.Size = new System.Drawing.Size(158, 23);
            this.lblMoTaPhuongPhap.TabIndex = 241;
            this.lblMoTaPhuongPhap.Text = "Mô tả phương pháp";
            // 
            // txtMoTaPhuongPhap
            // 
            this.txtMoTaPhuongPhap.AutoSize = false;
            this.txtMoTaPhuongPhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMoTaPhuongPhap.Location = new System.Drawing.Point(542, 163);
            this.txtMoTaPhuongPhap.Name = "BZbFwk6yKU";
            this.txtMoTaPhuongPhap.Size = new System.Drawing.Size(167, 23);
            this.txtMoTaPhuongPhap.TabIndex = 240;
            // 
            // lblThongTin
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.lblThongTin.Appearance = appearance13;
            this.lblThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongTin.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblThongTin.Location = new System.Drawing.Point(378, 132);
            this.lblThongTin.Name = "SZ6FcVfQ16";
            this.lblThongTin.Size = new System.Drawing.Size(158, 23);
            this.lblThongTin.TabIndex = 239;
            this.lblThongTin.Text = "";
            // 
            // txtThongTin
            // 
            this.txtThongTin.AutoSize = false;
            this.txtThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThongTin.Location = new System.Drawing.Point(542, 132);
            this.txtThongTin.Name = "Yu1FKRgAVm";
            this.txtThongTin.Size = new System.Drawing.Size(167, 23);
            this.txtThongTin.TabIndex = 238;
            // 
            // lblChanDoanChinh
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.lblChanDoanChinh.Appearance = appearance14;
            this.lblChanDoanChinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblChanDoanChinh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblChanDoanChinh.Location = new System.Drawing.Point(388, 101);
            this.lblChanDoanChinh.Name = "STYFxTdodb";
            this.lblChanDoanChinh.Size = new System.Drawing.Size(148, 23);
            this.lblChanDoanChinh.TabIndex = 237;
            this.lblChanDoanChinh.Text = "Chân đoán chính";
            // 
            // cboBenhVien
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.cboBenhVien.Appearance = appearance15;
            this.cboBenhVien.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboBenhVien.AutoSize = false;
            this.cboBenhVien.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboBenhVien.BackColor = System.Drawing.Color.White;
            this.cboBenhVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBenhVien.Location = new System.Drawing.Point(167, 66);
            this.cboBenhVien.Name = "PmaTI4xoVX";
            this.cboBenhVien.NullText = "<chọn>";
            this.cboBenhVien.Size = new System.Drawing.Size(188, 23);
            this.cboBenhVien.TabIndex = 233;
            // 
            // cboTinh
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.cboTinh.Appearance = appearance16;
            this.cboTinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboTinh.AutoSize = false;
            this.cboTinh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboTinh.BackColor = System.Drawing.Color.White;
            this.cboTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTinh.Location = new System.Drawing.Point(167, 35);
            this.cboTinh.Name = "TIsTOmiWNG";
            this.cboTinh.NullText = "<chọn>";
            this.cboTinh.Size = new System.Drawing.Size(188, 23);
            this.cboTinh.TabIndex = 232;
            this.cboTinh.ValueChanged += new System.EventHandler(this.cboTinh_ValueChanged);
            // 
            // lblBenhVien
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.TextHAlignAsString = "Center";
            this.lblBenhVien.Appearance = appearance17;
            this.lblBenhVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBenhVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBenhVien.Location = new System.Drawing.Point(37, 97);
            this.lblBenhVien.Name = "MhHTlMIaTM";
            this.lblBenhVien.Size = new System.Drawing.Size(124, 23);
            this.lblBenhVien.TabIndex = 33;
            this.lblBenhVien.Text = "Bệnh viện";
            // 
            // lblPhuongPhap
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.TextHAlignAsString = "Center";
            this.lblPhuongPhap.Appearance = appearance18;
            this.lblPhuongPhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPhuongPhap.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblPhuongPhap.Location = new System.Drawing.Point(37, 221);
            this.lblPhuongPhap.Name = "A4aTSAsblk";
            this.lblPhuongPhap.Size = new System.Drawing.Size(124, 23);
            this.lblPhuongPhap.TabIndex = 35;
            this.lblPhuongPhap.Text = "Phương pháp điều trị";
            // 
            // lblCanThiep
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.TextHAlignAsString = "Center";
            this.lblCanThiep.Appearance = appearance19;
            this.lblCanThiep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCanThiep.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblCanThiep.Location = new System.Drawing.Point(37, 190);
            this.lblCanThiep.Name = "wqaTdR3D0d";
            this.lblCanThiep.Size = new System.Drawing.Size(124, 23);
            this.lblCanThiep.TabIndex = 36;
            this.lblCanThiep.Text = "Can thiệp kỹ thuật";
            // 
            // txtPhuongPhap
            // 
            this.txtPhuongPhap.AutoSize = false;
            this.txtPhuongPhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhuongPhap.Location = new System.Drawing.Point(167, 221);
            this.txtPhuongPhap.Name = "f2fTEWcisl";
            this.txtPhuongPhap.Size = new System.Drawing.Size(188, 23);
            this.txtPhuongPhap.TabIndex = 6;
            // 
            // txtCanThiep
            // 
            this.txtCanThiep.AutoSize = false;
            this.txtCanThiep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtCanThiep.Location = new System.Drawing.Point(167, 190);
            this.txtCanThiep.Name = "nSyTheHyh8";
            this.txtCanThiep.Size = new System.Drawing.Size(188, 23);
            this.txtCanThiep.TabIndex = 5;
            // 
            // txtBenhVien
            // 
            this.txtBenhVien.AutoSize = false;
            this.txtBenhVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtBenhVien.Location = new System.Drawing.Point(167, 97);
            this.txtBenhVien.Name = "qPuTAIwGVf";
            this.txtBenhVien.Size = new System.Drawing.Size(188, 23);
            this.txtBenhVien.TabIndex = 4;
            // 
            // lblBatBuoc2
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.Red;
            this.lblBatBuoc2.Appearance = appearance20;
            this.lblBatBuoc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBatBuoc2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBatBuoc2.Location = new System.Drawing.Point(361, 71);
            this.lblBatBuoc2.Name = "R3HTrS4WYl";
            this.lblBatBuoc2.Size = new System.Drawing.Size(21, 23);
            this.lblBatBuoc2.TabIndex = 26;
            this.lblBatBuoc2.Text = "*";
            // 
            // lblChanDoanRaVien
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.lblChanDoanRaVien.Appearance = appearance21;
            this.lblChanDoanRaVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblChanDoanRaVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblChanDoanRaVien.Location = new System.Drawing.Point(388, 39);
            this.lblChanDoanRaVien.Name = "c7ATT51cxC";
            this.lblChanDoanRaVien.Size = new System.Drawing.Size(148, 23);
            this.lblChanDoanRaVien.TabIndex = 24;
            this.lblChanDoanRaVien.Text = "Chẩn đoán ra viện";
            // 
            // lblNoiDieuTri
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Center";
            this.lblNoiDieuTri.Appearance = appearance22;
            this.lblNoiDieuTri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiDieuTri.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNoiDieuTri.Location = new System.Drawing.Point(37, 35);
            this.lblNoiDieuTri.Name = "GejTjUe8j2";
            this.lblNoiDieuTri.Size = new System.Drawing.Size(124, 23);
            this.lblNoiDieuTri.TabIndex = 24;
            this.lblNoiDieuTri.Text = "Nơi điều trị";
            // 
            // lblLyDoVaoVien
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.TextHAlignAsString = "Center";
            this.lblLyDoVaoVien.Appearance = appearance23;
            this.lblLyDoVaoVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLyDoVaoVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLyDoVaoVien.Location = new System.Drawing.Point(37, 126);
            this.lblLyDoVaoVien.Name = "eckTnIgxCF";
            this.lblLyDoVaoVien.Size = new System.Drawing.Size(124, 23);
            this.lblLyDoVaoVien.TabIndex = 24;
            this.lblLyDoVaoVien.Text = "Lý do vào viện";
            // 
            // lblNguyenNhan
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.TextHAlignAsString = "Center";
            this.lblNguyenNhan.Appearance = appearance24;
            this.lblNguyenNhan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNguyenNhan.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNguyenNhan.Location = new System.Drawing.Point(37, 156);
            this.lblNguyenNhan.Name = "IyATLCJ2HJ";
            this.lblNguyenNhan.Size = new System.Drawing.Size(124, 23);
            this.lblNguyenNhan.TabIndex = 24;
            this.lblNguyenNhan.Text = "Nguyên nhân";
            // 
            // lblTuNgay
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.lblTuNgay.Appearance = appearance25;
            this.lblTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTuNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTuNgay.Location = new System.Drawing.Point(388, 70);
            this.lblTuNgay.Name = "nfjTF50BRA";
            this.lblTuNgay.Size = new System.Drawing.Size(148, 23);
            this.lblTuNgay.TabIndex = 24;
            this.lblTuNgay.Text = "";
            // 
            // lblCoSoKham
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.TextHAlignAsString = "Center";
            this.lblCoSoKham.Appearance = appearance26;
            this.lblCoSoKham.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCoSoKham.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblCoSoKham.Location = new System.Drawing.Point(37, 66);
            this.lblCoSoKham.Name = "WEuT9r5ZNT";
            this.lblCoSoKham.Size = new System.Drawing.Size(124, 23);
            this.lblCoSoKham.TabIndex = 24;
            this.lblCoSoKham.Text = "Cơ sở khám";
            // 
            // txtChanDoanRaVien
            // 
            this.txtChanDoanRaVien.AutoSize = false;
            this.txtChanDoanRaVien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtChanDoanRaVien.Location = new System.Drawing.Point(542, 39);
            this.txtChanDoanRaVien.Name = "ngmTgIkFiU";
            this.txtChanDoanRaVien.Size = new System.Drawing.Size(167, 23);
            this.txtChanDoanRaVien.TabIndex = 7;
            // 
            // ucFooter
            // 
            this.ucFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter.Location = new System.Drawing.Point(0, 331);
            this.ucFooter.Margin = new System.Windows.Forms.Padding(4);
            this.ucFooter.MinimumSize = new System.Drawing.Size(671, 63);
            this.ucFooter.Name = "wDoFbcW218";
            this.ucFooter.Size = new System.Drawing.Size(751, 63);
            this.ucFooter.TabIndex = 10;
            // 
            // frmDT06_TTBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 394);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.ucFooter);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDT06_TTBA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bệnh tật ";
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpNoiDung)).EndInit();
            this.grpNoiDung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayVaoVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDanToc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLyDoVaoVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTaPhuongPhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBenhVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuongPhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanThiep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBenhVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChanDoanRaVien)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Disposes the designer component container if one was created, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Search form

        private void cboTinh_ValueChanged(object sender, EventArgs e)
        {
            if (cboTinh.Value != null)
            {
                // The hospital list is fetched by the selected province code and shown by "ten"
                // with "ma" as value. ValidateData casts this data source to List<dmBenhVien>.
                // When the province is cleared, the previous list stays.
                UICombo.SetDataSource(cboBenhVien, ServiceDanhMuc.IdmBenhVienService.GetListByMa(cboTinh.Value.ToString()), "ten", "ma");
            }
        }

        #endregion
        #region Fields

        /// ////////////////////////////////// Từ đây trở đi là khai báo control ////////////////////////////////// ///
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblBatBuoc1;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox grpNoiDung;
        private Infragistics.Win.Misc.UltraLabel lblNoiDieuTri;
        private Infragistics.Win.Misc.UltraLabel lblLyDoVaoVien;
        private Infragistics.Win.Misc.UltraLabel lblNguyenNhan;
        private Infragistics.Win.Misc.UltraLabel lblCoSoKham;
        private Infragistics.Win.Misc.UltraLabel lblBenhVien;
        private Infragistics.Win.Misc.UltraLabel lblPhuongPhap;
        private Infragistics.Win.Misc.UltraLabel lblCanThiep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhuongPhap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanThiep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBenhVien;
        private Infragistics.Win.Misc.UltraLabel lblBatBuoc2;
        private Infragistics.Win.Misc.UltraLabel lblChanDoanRaVien;
        private Infragistics.Win.Misc.UltraLabel lblTuNgay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChanDoanRaVien;
        /// <summary>
        /// Its ValueChanged handler refills cboBenhVien.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboTinh;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboBenhVien;
        private Infragistics.Win.Misc.UltraLabel lblGhiChu;
        private Infragistics.Win.Misc.UltraLabel lblNoiDung;
        private Infragistics.Win.Misc.UltraLabel lblMoTaPhuongPhap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoTaPhuongPhap;
        private Infragistics.Win.Misc.UltraLabel lblThongTin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongTin;
        private Infragistics.Win.Misc.UltraLabel lblChanDoanChinh;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboLyDoVaoVien;
        private Infragistics.Win.Misc.UltraLabel lblBatBuoc4;
        private Infragistics.Win.Misc.UltraLabel lblBatBuoc3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDung;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDenNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTuNgay;
        private Infragistics.Win.Misc.UltraLabel lblNgayVaoVien;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgayVaoVien;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDanToc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGhiChu;
        /// <summary>
        /// Handed to AddButton in the constructor.
        /// </summary>
        private UcFooter ucFooter;
        #endregion
    }
}
