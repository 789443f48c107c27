/*
 * A dialog edits the GKTTL_NoiDung_595 object held by the C70aHD_595_Model passed to its
 * constructor. LoadData copies that object into the controls, or puts default values in them when
 * the object is null. Save creates the object if needed and copies the control values back into
 * it. Delete removes the stored rows through the injected service and clears both the object and
 * the controls. ValidateData returns true when any check fails.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using Infragistics.Win;
using Infragistics.Win.DefaultEmbeddableEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public partial class frmDT08_GKTTL : FormDialogBase
    {
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT08_GKTTL(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            InitializeComponent();
            // The model is stored before AddButton and LoadForm run, so any override those calls
            // reach can read it.
            C70aHd595Model = c70aHD_595_Model;
            AddButton(uscControl);
            LoadForm();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the service is resolved from the
        /// container when the form is created. Only Delete uses it.
        /// </summary>
        ItkGKTTL_NoiDung_595Service _gktService = FX.Core.IoC.Resolve<ItkGKTTL_NoiDung_595Service>();

        #region base
        protected override void LoadData()
        {
            if (this.C70aHd595Model.GKTTL_NoiDung_595 != null)
            {
                // ControlUtils pairs the controls with the fields of the existing object.
                ControlUtils.DayDuLieuLenControl(this, this.C70aHd595Model.GKTTL_NoiDung_595, null);
            }
            else
            {
                txtBuoi.Value = 1;
                // These are literal codes. ValidateData flags the combo unless its bound list has
                // an item whose ma equals the literal.
                cboDanToc.Value = "MA_DAN_TOC";
                cboQuocGia.Value = "MA_QUOC_GIA";
                // Today's date is stored as a short date string in the current culture, not as a
                // DateTime.
                dteDenNgay.Value = DateTime.Now.ToShortDateString();
                txt_ngayct.Value = DateTime.Now.ToShortDateString();
            }
        }

        protected override bool Save()
        {
            if (this.C70aHd595Model.GKTTL_NoiDung_595 == null)
            {
                // The object is created only once and reused after that, so later saves overwrite
                // the same instance.
                this.C70aHd595Model.GKTTL_NoiDung_595 = new GKTTL_NoiDung_595();
            }
            ControlUtils.LayDuLieuTuControl(this, this.C70aHd595Model.GKTTL_NoiDung_595);
            // Save only fills the in-memory object and always reports success. Nothing is sent to
            // the service here.
            return true;
        }

        protected override bool Delete()
        {
            // Rows are deleted by the parent row's ID before the object is dropped, so the ID is
            // still readable here.
            _gktService.DeleteByIDC70a(this.C70aHd595Model.ID);
            this.C70aHd595Model.GKTTL_NoiDung_595 = null;
            // The controls are reset with a null object, which leaves blank fields.
            ControlUtils.ResetAllControls(this, this.C70aHd595Model.GKTTL_NoiDung_595);
            return true;
        }
        #endregion

        /// <summary>
        /// The result means "has errors": flag starts false and becomes true when any check below
        /// fails.
        /// </summary>
        public override bool ValidateData()
        {
            bool flag = default(bool);
            var controlsvalidateEmptyspace = new Dictionary<Control, InputType>
            {
                {this.txtSM, InputType.Empty},
                {this.dteTuNgay, InputType.Empty},
                {this.txtBuoi, InputType.Empty},
                {this.dteDenNgay, InputType.Empty},
                {this.txt_ghichu, InputType.Empty},
            };

                // The five controls listed above are required. The result is added into flag
                // further down.
                bool isEmptyControl = ValidateHighlight.TextBox(controlsvalidateEmptyspace, true);

                if (this.dteDenNgay.Value != null)
                {
                    // The value can be a DateTime or text. Text is parsed with
                    // ConvertStringToDateVN, and if parsing fails the result is null and the field
                    // is highlighted.
                    DateTime? toDateVN = this.dteDenNgay.Value as DateTime? ?? StringUtil.ConvertStringToDateVN(this.dteDenNgay.Value.ToString());
                    if (!toDateVN.HasValue)
                    {
                        flag = true;
                        ValidateHighlight.HighlightSet(dteDenNgay, null, "Đến ngày phải nhập dữ liệu");
                    }
                }

                if (isEmptyControl)
                {
                    flag = true;
                }

                // dan toc
                if (this.cboDanToc.Text != null)
                {
                    // DataSource must be a List<dmDanToc>. All is true when Value is null or when
                    // no item's ma matches, so either case flags an error. For example, Value "01"
                    // against ma {"01","02"} passes.
                    if (((List<dmDanToc>)this.cboDanToc.DataSource).All(a => this.cboDanToc.Value == null || a.ma != (string)this.cboDanToc.Value))
                    {
                        flag = true;
                        ValidateHighlight.HighlightSet(cboDanToc, "Giá trị không có trong danh mục");
                    }
                }

                // quoc gia
                if (this.cboQuocGia.Text != null)
                {
                    // This works the same way as the ethnicity check, but against a
                    // List<dmQuocGia> bound to cboQuocGia.
                    if (((List<dmQuocGia>)this.cboQuocGia.DataSource).All(a => this.cboQuocGia.Value == null || a.ma != (string)this.cboQuocGia.Value))
                    {
                        flag = true;
                        ValidateHighlight.HighlightSet(cboQuocGia, "Giá trị không có trong danh mục");
                    }
                }

                if (this.dteTuNgay.Value != null && this.dteDenNgay.Value != null)
                {
                    // Convert.ToDateTime parses string values using the current culture.
                    DateTime fromDate = Convert.ToDateTime(dteTuNgay.Value);
                    DateTime toDate = Convert.ToDateTime(dteDenNgay.Value);
                    // For example, a start date of 10/05 and an end date of 09/05 puts the error
                    // on the end-date editor.
                    if (fromDate > toDate)
                    {
                        flag = true;
                        ValidateHighlight.HighlightSet(dteDenNgay, "Đến ngày phải nhỏ hơn hoặc bằng Từ Ngày");
                    }
                }

                return flag;

        }

        /// <summary>
        /// Builds the layout. The red "..." labels sit beside the required fields. dteDenNgay uses
        /// the dd/mm/yyyy input mask.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDT08_GKTTL));
            this.lblSaoBuoi = new Infragistics.Win.Misc.UltraLabel();
            this.lblSaoTuNgay = new Infragistics.Win.Misc.UltraLabel();
            this.lblSaoSM = new Infragistics.Win.Misc.UltraLabel();
            this.txtSM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.uscControl = new UcFooter();
            this.grpNoiDung = new Infragistics.Win.Misc.UltraGroupBox();
            this.dteTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblLuuY = new Infragistics.Win.Misc.UltraLabel();
            this.dteDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtBuoi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboQuocGia = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboDanToc = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txt_ngayct = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_thongtindoituong = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_doituong = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ngayct = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoSoNhanH88 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtChucVu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSaoGhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.lblSaoDenNgay = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_noiguihs = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_noilapdon = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_GhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ngaylap = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_songaycamtu = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cungcap_cho = new Infragistics.Win.Misc.UltraLabel();
            this.txtCmnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_ghichu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_songay = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSoJalrero = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoJalrero = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.txtSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpNoiDung)).BeginInit();
            this.grpNoiDung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQuocGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDanToc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ngayct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoNhanH88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChucVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ghichu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoJalrero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoJalrero)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSaoBuoi
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblSaoBuoi.Appearance = appearance1;
            this.lblSaoBuoi.AutoSize = true;
            this.lblSaoBuoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSaoBuoi.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSaoBuoi.Location = new System.Drawing.Point(9, 132);
            this.lblSaoBuoi.Name = "lblSaoBuoi";
            this.lblSaoBuoi.Size = new System.Drawing.Size(21, 19);
            this.lblSaoBuoi.TabIndex = 28;
            this.lblSaoBuoi.Text = "...";
            // 
            // lblSaoTuNgay
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.lblSaoTuNgay.Appearance = appearance2;
            this.lblSaoTuNgay.AutoSize = true;
            this.lblSaoTuNgay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSaoTuNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSaoTuNgay.Location = new System.Drawing.Point(9, 99);
            this.lblSaoTuNgay.Name = "lblSaoTuNgay";
            this.lblSaoTuNgay.Size = new System.Drawing.Size(21, 19);
            this.lblSaoTuNgay.TabIndex = 27;
            this.lblSaoTuNgay.Text = "...";
            // 
            // lblSaoSM
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Red;
            this.lblSaoSM.Appearance = appearance3;
            this.lblSaoSM.AutoSize = true;
            this.lblSaoSM.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSaoSM.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSaoSM.Location = new System.Drawing.Point(9, 64);
            this.lblSaoSM.Name = "lblSaoSM";
            this.lblSaoSM.Size = new System.Drawing.Size(21, 19);
            this.lblSaoSM.TabIndex = 26;
            this.lblSaoSM.Text = "...";
            // 
            // txtSM
            // 
            this.txtSM.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSM.Location = new System.Drawing.Point(191, 62);
            this.txtSM.MaxLength = 100;
            this.txtSM.Name = "txtSM";
            this.txtSM.Size = new System.Drawing.Size(188, 26);
            this.txtSM.TabIndex = 1;
            // 
            // grpMain
            // 
            appearance4.FontData.SizeInPoints = 15F;
            appearance4.ForeColor = System.Drawing.Color.Transparent;
            this.grpMain.ContentAreaAppearance = appearance4;
            this.grpMain.Controls.Add(this.uscControl);
            this.grpMain.Controls.Add(this.grpNoiDung);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.ForeColor = System.Drawing.Color.Black;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(222)))));
            appearance5.FontData.SizeInPoints = 14F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Center";
            this.grpMain.HeaderAppearance = appearance5;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Margin = new System.Windows.Forms.Padding(4);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(810, 411);
            this.grpMain.TabIndex = 9;
            this.grpMain.Text = "Thông tin";
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // uscControl
            // 
            this.uscControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscControl.Location = new System.Drawing.Point(2, 346);
            this.uscControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uscControl.MinimumSize = new System.Drawing.Size(587, 63);
            this.uscControl.Name = "uscControl";
            this.uscControl.Size = new System.Drawing.Size(806, 63);
            this.uscControl.TabIndex = 30;
            // 
            // grpNoiDung
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.grpNoiDung.Appearance = appearance6;
            this.grpNoiDung.Controls.Add(this.dteTuNgay);
            this.grpNoiDung.Controls.Add(this.lblLuuY);
            this.grpNoiDung.Controls.Add(this.dteDenNgay);
            this.grpNoiDung.Controls.Add(this.txtBuoi);
            this.grpNoiDung.Controls.Add(this.cboQuocGia);
            this.grpNoiDung.Controls.Add(this.cboDanToc);
            this.grpNoiDung.Controls.Add(this.txt_ngayct);
            this.grpNoiDung.Controls.Add(this.lbl_thongtindoituong);
            this.grpNoiDung.Controls.Add(this.lbl_doituong);
            this.grpNoiDung.Controls.Add(this.lbl_ngayct);
            this.grpNoiDung.Controls.Add(this.ultraLabel5);
            this.grpNoiDung.Controls.Add(this.ultraLabel3);
            this.grpNoiDung.Controls.Add(this.ultraLabel4);
            this.grpNoiDung.Controls.Add(this.txtThu);
            this.grpNoiDung.Controls.Add(this.txtSoSoNhanH88);
            this.grpNoiDung.Controls.Add(this.txtChucVu);
            this.grpNoiDung.Controls.Add(this.lblSaoBuoi);
            this.grpNoiDung.Controls.Add(this.lblSaoGhiChu);
            this.grpNoiDung.Controls.Add(this.lblSaoTuNgay);
            this.grpNoiDung.Controls.Add(this.lblSaoDenNgay);
            this.grpNoiDung.Controls.Add(this.lblSaoSM);
            this.grpNoiDung.Controls.Add(this.ultraLabel1);
            this.grpNoiDung.Controls.Add(this.lbl_noiguihs);
            this.grpNoiDung.Controls.Add(this.ultraLabel2);
            this.grpNoiDung.Controls.Add(this.lbl_noilapdon);
            this.grpNoiDung.Controls.Add(this.lbl_GhiChu);
            this.grpNoiDung.Controls.Add(this.lbl_ngaylap);
            this.grpNoiDung.Controls.Add(this.lbl_songaycamtu);
            this.grpNoiDung.Controls.Add(this.lbl_cungcap_cho);
            this.grpNoiDung.Controls.Add(this.txtCmnd);
            this.grpNoiDung.Controls.Add(this.txt_ghichu);
            this.grpNoiDung.Controls.Add(this.lbl_songay);
            this.grpNoiDung.Controls.Add(this.txtSM);
            this.grpNoiDung.Controls.Add(this.txtSoSoJalrero);
            this.grpNoiDung.Controls.Add(this.txtSoJalrero);
            this.grpNoiDung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpNoiDung.Location = new System.Drawing.Point(8, 39);
            this.grpNoiDung.Name = "grpNoiDung";
            this.grpNoiDung.Size = new System.Drawing.Size(790, 303);
            this.grpNoiDung.TabIndex = 29;
            this.grpNoiDung.Text = "Nội dung";
            // 
            // dteTuNgay
            // 
            this.dteTuNgay.Location = new System.Drawing.Point(191, 96);
            this.dteTuNgay.Name = "dteTuNgay";
            this.dteTuNgay.Size = new System.Drawing.Size(188, 26);
            this.dteTuNgay.TabIndex = 241;
            // 
            // lblLuuY
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.lblLuuY.Appearance = appearance7;
            this.lblLuuY.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLuuY.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblLuuY.Location = new System.Drawing.Point(605, 93);
            this.lblLuuY.Name = "lblLuuY";
            this.lblLuuY.Size = new System.Drawing.Size(172, 35);
            this.lblLuuY.TabIndex = 240;
            this.lblLuuY.Text = "Lưu ý";
            // 
            // dteDenNgay
            // 
            this.dteDenNgay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dteDenNgay.Location = new System.Drawing.Point(601, 63);
            this.dteDenNgay.MaskInput = "dd/mm/yyyy";
            this.dteDenNgay.Name = "dteDenNgay";
            this.dteDenNgay.Size = new System.Drawing.Size(176, 26);
            this.dteDenNgay.TabIndex = 239;
            // 
            // txtBuoi
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.txtBuoi.Appearance = appearance8;
            this.txtBuoi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.txtBuoi.AutoSize = false;
            this.txtBuoi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.txtBuoi.BackColor = System.Drawing.Color.White;
            this.txtBuoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.txtBuoi.Font = new System.Drawing.Font("Times New Roman", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuoi.Location = new System.Drawing.Point(191, 131);
            this.txtBuoi.Name = "txtBuoi";
            this.txtBuoi.NullText = "<chưa chọn>";
            this.txtBuoi.Size = new System.Drawing.Size(188, 23);
            this.txtBuoi.TabIndex = 238;
            // 
            // cboQuocGia
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.cboQuocGia.Appearance = appearance9;
            this.cboQuocGia.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboQuocGia.AutoSize = false;
            this.cboQuocGia.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboQuocGia.BackColor = System.Drawing.Color.White;
            this.cboQuocGia.Font = new System.Drawing.Font("Times New Roman", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboQuocGia.Location = new System.Drawing.Point(191, 195);
            this.cboQuocGia.Name = "cboQuocGia";
            this.cboQuocGia.NullText = "<chưa chọn>";
            this.cboQuocGia.Size = new System.Drawing.Size(188, 23);
            this.cboQuocGia.TabIndex = 237;
            // 
            // cboDanToc
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.cboDanToc.Appearance = appearance10;
            this.cboDanToc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboDanToc.AutoSize = false;
            this.cboDanToc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboDanToc.BackColor = System.Drawing.Color.White;
            this.cboDanToc.Font = new System.Drawing.Font("Times New Roman", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDanToc.Location = new System.Drawing.Point(191, 162);
            this.cboDanToc.Name = "cboDanToc";
            this.cboDanToc.NullText = "<chưa chọn>";
            this.cboDanToc.Size = new System.Drawing.Size(188, 23);
            this.cboDanToc.TabIndex = 236;
            // 
            // txt_ngayct
            // 
            this.txt_ngayct.Location = new System.Drawing.Point(600, 268);
            this.txt_ngayct.Name = "txt_ngayct";
            this.txt_ngayct.Size = new System.Drawing.Size(177, 26);
            this.txt_ngayct.TabIndex = 13;
            // 
            // lbl_thongtindoituong
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.lbl_thongtindoituong.Appearance = appearance11;
            this.lbl_thongtindoituong.AutoSize = true;
            this.lbl_thongtindoituong.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_thongtindoituong.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_thongtindoituong.Location = new System.Drawing.Point(439, 204);
            this.lbl_thongtindoituong.Name = "lbl_thongtindoituong";
            this.lbl_thongtindoituong.Size = new System.Drawing.Size(118, 19);
            this.lbl_thongtindoituong.TabIndex = 33;
            this.lbl_thongtindoituong.Text = "Người nhận";
            // 
            // lbl_doituong
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.lbl_doituong.Appearance = appearance12;
            this.lbl_doituong.AutoSize = true;
            this.lbl_doituong.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_doituong.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_doituong.Location = new System.Drawing.Point(31, 164);
            this.lbl_doituong.Name = "lbl_doituong";
            this.lbl_doituong.Size = new System.Drawing.Size(54, 19);
            this.lbl_doituong.TabIndex = 33;
            this.lbl_doituong.Text = "Dân tộc (*)";
            // 
            // lbl_ngayct
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.lbl_ngayct.Appearance = appearance13;
            this.lbl_ngayct.AutoSize = true;
            this.lbl_ngayct.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_ngayct.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_ngayct.Location = new System.Drawing.Point(439, 271);
            this.lbl_ngayct.Name = "lbl_ngayct";
            this.lbl_ngayct.Size = new System.Drawing.Size(139, 19);
            this.lbl_ngayct.TabIndex = 35;
            this.lbl_ngayct.Text = "Ngày chứng từ";
            // 
            // ultraLabel5
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance14;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel5.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel5.Location = new System.Drawing.Point(31, 233);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(88, 19);
            this.ultraLabel5.TabIndex = 35;
            this.ultraLabel5.Text = "Thứ";
            // 
            // ultraLabel3
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance15;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel3.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel3.Location = new System.Drawing.Point(439, 237);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(158, 19);
            this.ultraLabel3.TabIndex = 36;
            this.ultraLabel3.Text = "Số sổ nhận H88";
            // 
            // ultraLabel4
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.ultraLabel4.Appearance = appearance16;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel4.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel4.Location = new System.Drawing.Point(31, 198);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(65, 19);
            this.ultraLabel4.TabIndex = 36;
            this.ultraLabel4.Text = "Quốc gia (*)";
            // 
            // txtThu
            // 
            this.txtThu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThu.Location = new System.Drawing.Point(191, 230);
            this.txtThu.MaxLength = 100;
            this.txtThu.Name = "txtThu";
            this.txtThu.Size = new System.Drawing.Size(188, 26);
            this.txtThu.TabIndex = 6;
            // 
            // txtSoSoNhanH88
            // 
            this.txtSoSoNhanH88.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSoNhanH88.Location = new System.Drawing.Point(601, 234);
            this.txtSoSoNhanH88.MaxLength = 100;
            this.txtSoSoNhanH88.Name = "txtSoSoNhanH88";
            this.txtSoSoNhanH88.Size = new System.Drawing.Size(176, 26);
            this.txtSoSoNhanH88.TabIndex = 12;
            // 
            // txtChucVu
            // 
            this.txtChucVu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtChucVu.Location = new System.Drawing.Point(601, 200);
            this.txtChucVu.MaxLength = 100;
            this.txtChucVu.Name = "txtChucVu";
            this.txtChucVu.Size = new System.Drawing.Size(176, 26);
            this.txtChucVu.TabIndex = 11;
            // 
            // lblSaoGhiChu
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Red;
            this.lblSaoGhiChu.Appearance = appearance17;
            this.lblSaoGhiChu.AutoSize = true;
            this.lblSaoGhiChu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSaoGhiChu.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSaoGhiChu.Location = new System.Drawing.Point(416, 136);
            this.lblSaoGhiChu.Name = "lblSaoGhiChu";
            this.lblSaoGhiChu.Size = new System.Drawing.Size(21, 19);
            this.lblSaoGhiChu.TabIndex = 27;
            this.lblSaoGhiChu.Text = "...";
            // 
            // lblSaoDenNgay
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Red;
            this.lblSaoDenNgay.Appearance = appearance18;
            this.lblSaoDenNgay.AutoSize = true;
            this.lblSaoDenNgay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSaoDenNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSaoDenNgay.Location = new System.Drawing.Point(416, 66);
            this.lblSaoDenNgay.Name = "lblSaoDenNgay";
            this.lblSaoDenNgay.Size = new System.Drawing.Size(21, 19);
            this.lblSaoDenNgay.TabIndex = 26;
            this.lblSaoDenNgay.Text = "...";
            // 
            // ultraLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Location = new System.Drawing.Point(439, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(106, 19);
            this.ultraLabel1.TabIndex = 24;
            this.ultraLabel1.Text = "Số đến VT";
            // 
            // lbl_noiguihs
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.lbl_noiguihs.Appearance = appearance20;
            this.lbl_noiguihs.AutoSize = true;
            this.lbl_noiguihs.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_noiguihs.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_noiguihs.Location = new System.Drawing.Point(31, 31);
            this.lbl_noiguihs.Name = "lbl_noiguihs";
            this.lbl_noiguihs.Size = new System.Drawing.Size(113, 19);
            this.lbl_noiguihs.TabIndex = 24;
            this.lbl_noiguihs.Text = "Đề nghị giải quyết";
            // 
            // ultraLabel2
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance21;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel2.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.ultraLabel2.Location = new System.Drawing.Point(439, 171);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(120, 19);
            this.ultraLabel2.TabIndex = 24;
            this.ultraLabel2.Text = "Số CMND nhận";
            // 
            // lbl_noilapdon
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.lbl_noilapdon.Appearance = appearance22;
            this.lbl_noilapdon.AutoSize = true;
            this.lbl_noilapdon.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_noilapdon.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_noilapdon.Location = new System.Drawing.Point(31, 133);
            this.lbl_noilapdon.Name = "lbl_noilapdon";
            this.lbl_noilapdon.Size = new System.Drawing.Size(59, 19);
            this.lbl_noilapdon.TabIndex = 24;
            this.lbl_noilapdon.Text = "Thành viên trong hộ";
            // 
            // lbl_GhiChu
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.lbl_GhiChu.Appearance = appearance23;
            this.lbl_GhiChu.AutoSize = true;
            this.lbl_GhiChu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_GhiChu.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_GhiChu.Location = new System.Drawing.Point(439, 137);
            this.lbl_GhiChu.Name = "lbl_GhiChu";
            this.lbl_GhiChu.Size = new System.Drawing.Size(58, 19);
            this.lbl_GhiChu.TabIndex = 24;
            this.lbl_GhiChu.Text = "Ghi chú";
            // 
            // lbl_ngaylap
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.lbl_ngaylap.Appearance = appearance24;
            this.lbl_ngaylap.AutoSize = true;
            this.lbl_ngaylap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_ngaylap.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_ngaylap.Location = new System.Drawing.Point(31, 101);
            this.lbl_ngaylap.Name = "lbl_ngaylap";
            this.lbl_ngaylap.Size = new System.Drawing.Size(68, 19);
            this.lbl_ngaylap.TabIndex = 24;
            this.lbl_ngaylap.Text = "Số điện thoại";
            // 
            // lbl_songaycamtu
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.lbl_songaycamtu.Appearance = appearance25;
            this.lbl_songaycamtu.AutoSize = true;
            this.lbl_songaycamtu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_songaycamtu.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_songaycamtu.Location = new System.Drawing.Point(439, 68);
            this.lbl_songaycamtu.Name = "lbl_songaycamtu";
            this.lbl_songaycamtu.Size = new System.Drawing.Size(95, 19);
            this.lbl_songaycamtu.TabIndex = 24;
            this.lbl_songaycamtu.Text = "Ngày nhận";
            // 
            // lbl_cungcap_cho
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            this.lbl_cungcap_cho.Appearance = appearance26;
            this.lbl_cungcap_cho.AutoSize = true;
            this.lbl_cungcap_cho.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_cungcap_cho.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_cungcap_cho.Location = new System.Drawing.Point(31, 66);
            this.lbl_cungcap_cho.Name = "lbl_cungcap_cho";
            this.lbl_cungcap_cho.Size = new System.Drawing.Size(137, 19);
            this.lbl_cungcap_cho.TabIndex = 24;
            this.lbl_cungcap_cho.Text = "Số sổ (nhận TSG)";
            // 
            // txtCmnd
            // 
            this.txtCmnd.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtCmnd.Location = new System.Drawing.Point(601, 168);
            this.txtCmnd.MaxLength = 100;
            this.txtCmnd.Name = "txtCmnd";
            this.txtCmnd.Size = new System.Drawing.Size(176, 26);
            this.txtCmnd.TabIndex = 10;
            // 
            // txt_ghichu
            // 
            this.txt_ghichu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txt_ghichu.Location = new System.Drawing.Point(601, 134);
            this.txt_ghichu.MaxLength = 100;
            this.txt_ghichu.Name = "txt_ghichu";
            this.txt_ghichu.Size = new System.Drawing.Size(176, 26);
            this.txt_ghichu.TabIndex = 9;
            // 
            // lbl_songay
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.Red;
            this.lbl_songay.Appearance = appearance27;
            this.lbl_songay.AutoSize = true;
            this.lbl_songay.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbl_songay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lbl_songay.Location = new System.Drawing.Point(9, 31);
            this.lbl_songay.Name = "lbl_songay";
            this.lbl_songay.Size = new System.Drawing.Size(21, 19);
            this.lbl_songay.TabIndex = 24;
            this.lbl_songay.Text = "...";
            this.lbl_songay.Visible = false;
            // 
            // txtSoSoJalrero
            // 
            this.txtSoSoJalrero.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSoJalrero.Location = new System.Drawing.Point(601, 31);
            this.txtSoSoJalrero.MaxLength = 100;
            this.txtSoSoJalrero.Name = "txtSoSoJalrero";
            this.txtSoSoJalrero.Size = new System.Drawing.Size(176, 26);
            this.txtSoSoJalrero.TabIndex = 7;
            // 
            // txtSoJalrero
            // 
            this.txtSoJalrero.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoJalrero.Location = new System.Drawing.Point(191, 28);
            this.txtSoJalrero.MaxLength = 20;
            this.txtSoJalrero.Name = "txtSoJalrero";
            this.txtSoJalrero.Size = new System.Drawing.Size(188, 26);
            this.txtSoJalrero.TabIndex = 0;
            // 
            // frmDT08_GKTTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 411);
            this.Controls.Add(this.grpMain);
            this.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDT08_GKTTL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GKTTL";
            ((System.ComponentModel.ISupportInitialize)(this.txtSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpNoiDung)).EndInit();
            this.grpNoiDung.ResumeLayout(false);
            this.grpNoiDung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuoi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQuocGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDanToc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ngayct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoNhanH88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChucVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ghichu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoJalrero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoJalrero)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() rather than from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblSaoBuoi;
        private Infragistics.Win.Misc.UltraLabel lblSaoTuNgay;
        private Infragistics.Win.Misc.UltraLabel lblSaoSM;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSM;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox grpNoiDung;
        private Infragistics.Win.Misc.UltraLabel lbl_noiguihs;
        private Infragistics.Win.Misc.UltraLabel lbl_noilapdon;
        private Infragistics.Win.Misc.UltraLabel lbl_ngaylap;
        private Infragistics.Win.Misc.UltraLabel lbl_cungcap_cho;
        private Infragistics.Win.Misc.UltraLabel lbl_songay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoJalrero;
        private Infragistics.Win.Misc.UltraLabel lbl_thongtindoituong;
        private Infragistics.Win.Misc.UltraLabel lbl_doituong;
        private Infragistics.Win.Misc.UltraLabel lbl_ngayct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSoNhanH88;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChucVu;
        private Infragistics.Win.Misc.UltraLabel lblSaoGhiChu;
        private Infragistics.Win.Misc.UltraLabel lblSaoDenNgay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lbl_GhiChu;
        private Infragistics.Win.Misc.UltraLabel lbl_songaycamtu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCmnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_ghichu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSoJalrero;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txt_ngayct;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboQuocGia;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDanToc;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor txtBuoi;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDenNgay;
        private Infragistics.Win.Misc.UltraLabel lblLuuY;
        /// <summary>
        /// This footer is handed to AddButton in the constructor.
        /// </summary>
        private UcFooter uscControl;
        /// <summary>
        /// Together with dteDenNgay, this editor forms the date range that ValidateData checks.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTuNgay;
    }
}
