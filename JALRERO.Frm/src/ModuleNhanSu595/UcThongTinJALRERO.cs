/*
 * A user control that edits one NsLaoDongModel record. The model constructor fills the province
 * combo, then copies the model's fields into the editors. Picking a province reloads the hospital
 * combo for that province. ValidateTuThangNamDenThangNam checks only the two month/year texts and
 * flags the bad ones. GetNsLaoDong writes every editor back into the same model instance and
 * returns it.
 */
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using System;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu595
{
    public class UcThongTinJALRERO : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The model instance being edited. GetNsLaoDong changes and returns this same object, so
        /// the caller's reference sees the edits. It stays null when the parameterless constructor
        /// is used.
        /// </summary>
        private NsLaoDongModel _ns;
        /// <summary>
        /// A single error provider shared by every validation run; each run clears it first so
        /// marks from a previous run do not linger.
        /// </summary>
        private ErrorProvider _error = new ErrorProvider();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This constructor only builds the controls: nothing is loaded and _ns stays null, so a
        /// later GetNsLaoDong would throw a NullReferenceException.
        /// </summary>
        public UcThongTinJALRERO()
        {
            InitializeComponent();
        }
        public UcThongTinJALRERO(NsLaoDongModel ns)
        {
            InitializeComponent();
            _ns = ns;
            // The provinces must be loaded before LoadData, so that setting cmbTinh.Value can
            // match an item in the list.
            LoadDanhMucTinh();
            LoadData();
        }
        /// <summary>
        /// A failing lookup is shown in a message box and swallowed, which leaves the province
        /// combo empty.
        /// </summary>
        private void LoadDanhMucTinh()
        {
            try
            {
                UICombo.SetDataSource<dmTinh>(cmbTinh, IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// If any assignment throws, the remaining fields are skipped: earlier editors keep the
        /// loaded values and later ones keep their designer state.
        /// </summary>
        private void LoadData()
        {
            try
            {
                txtMaSo.Text = _ns.MasoJALRERO;
                txtThangDen.Text = _ns.DenThang ?? "";
                txtThangTu.Text = _ns.TuThang ?? "";
                txtBHTNNVK.Value = _ns.PhuCapTNVK;
                txtLuongCoban.Value = _ns.TienLuong;
                txtPCLuong.Value = _ns.PhuCapLuong;
                txtHSPCTNVK.Value = _ns.TyleNSNN;
                txtTyLeDongBH.Value = _ns.TyleDong;
                txtHSPCCV.Value = _ns.PhuCapCV;
                txtBHTNNVLamViec.Value = _ns.PhuCapBosung;
                txtTienBH.Value = _ns.PhuCapTNNghe;
                txtheSoBaoLuu.Value = _ns.HeSoChenhLechBaoLuu;
                // Setting the province raises ValueChanged, which loads that province's hospitals
                // through cmbTinhChanged before the hospital value is set on the next line.
                cmbTinh.Value = _ns.MaTinhBenhVien;
                cmbBenhVien.Value = _ns.MaBenhVien;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Each numeric editor maps to a model field, and the mapping follows the code here, not
        /// the editor names. An editor with no value stores null. Any other value is turned into
        /// text and parsed back with the current culture, as int, double, or float widened to
        /// double.
        /// </summary>
        public nsLaoDong GetNsLaoDong()
        {
            _ns.MasoJALRERO = txtMaSo.Text;
            _ns.DenThang = txtThangDen.Text;
            _ns.TuThang = txtThangTu.Text;
            _ns.PhuCapTNVK = txtBHTNNVK.Value == null ? (int?)null : int.Parse(txtBHTNNVK.Value.ToString());
            _ns.TienLuong = txtLuongCoban.Value == null ? (double?)null : double.Parse(txtLuongCoban.Value.ToString());
            _ns.PhuCapTNNghe = txtTienBH.Value == null ? (int?)null : int.Parse(txtTienBH.Value.ToString());
            _ns.PhuCapCV = txtHSPCCV.Value == null ? (double?)null : (double)float.Parse(txtHSPCCV.Value.ToString());
            _ns.TyleDong = txtTyLeDongBH.Value == null ? (double?)null : (double)float.Parse(txtTyLeDongBH.Value.ToString());
            _ns.PhuCapBosung = txtBHTNNVLamViec.Value == null ? (int?)null : int.Parse(txtBHTNNVLamViec.Value.ToString());
            _ns.PhuCapLuong = txtPCLuong.Value == null ? (int?)null : int.Parse(txtPCLuong.Value.ToString());
            _ns.HeSoChenhLechBaoLuu = txtheSoBaoLuu.Value == null ? (double?)null : double.Parse(txtheSoBaoLuu.Value.ToString());
            _ns.TyleNSNN = txtHSPCTNVK.Value == null ? (int?)null : int.Parse(txtHSPCTNVK.Value.ToString());
            // An empty province combo stores null.
            _ns.MaTinhBenhVien = cmbTinh.Value == null ? null : (string)cmbTinh.Value;
            // Unlike the province, an empty hospital combo stores string.Empty rather than null.
            _ns.MaBenhVien = cmbBenhVien.Value == null ? string.Empty : (string)cmbBenhVien.Value;
            // The unit id is always overwritten from the current context, whatever value the
            // record was loaded with.
            _ns.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
            return _ns;
        }
        /// <summary>
        /// Both fields are always checked, so both can be marked at once. One notification covers
        /// any failure, and empty fields count as valid.
        /// </summary>
        public bool ValidateTuThangNamDenThangNam()
        {
            _error.Clear();
            var flagStart = validateTuThangDenThang(txtThangTu.Text);
            var flagEnd = validateTuThangDenThang(txtThangDen.Text);
            if (!flagStart)
            {
                _error.SetError(txtThangTu, "*Tháng/Năm");
            }
            if (!flagEnd)
            {
                _error.SetError(txtThangDen, "*Tháng/Năm");
            }
            if (!flagStart || !flagEnd)
            {
                ZMessageNotify.OkInformation("Thông tin không hợp lệ", "Thông tin bảo hiểm xã hội");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts text of the form month/year. For example, "3/2020" passes, while "13/2020"
        /// (month above 12), "0/2020" (month not above 0), "5/1900" (year not above 1900), "2020"
        /// (one part) and "1/2/2020" (three parts) fail. int.TryParse also accepts surrounding
        /// spaces and a sign, so " 3/2020" passes. Null or empty text returns true.
        /// </summary>
        private bool validateTuThangDenThang(string value)
        {
            var array = new string[] { };
            var month = 0;
            var year = 0;
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            array = value.Split('/');
            if (array.Length != 2)
            {
                return false;
            }
            else
            {
                if (!int.TryParse(array[0], out month))
                {
                    return false;
                }
                if (!int.TryParse(array[1], out year))
                {
                    return false;
                }
                if (year <= 1900)
                {
                    return false;
                }

                if (month <= 0)
                {
                    return false;
                }
                if (month > 12)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The hospital list is replaced only when a province is selected. Clearing the province
        /// leaves the previous hospital list, and the hospital's current value is not reset here.
        /// </summary>
        private void cmbTinhChanged(object sender, EventArgs e)
        {
            if (cmbTinh.Value != null)
            {
                UICombo.SetDataSource<dmBenhVien>(cmbBenhVien, ServiceDanhMuc.IdmBenhVienService.GetListByMa(cmbTinh.Value.ToString()), "ma", "ten");
            }
        }
        /// <summary>
        /// components is never assigned by InitializeComponent, so it stays null and only
        /// base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.txtheSoBaoLuu = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblheSoBaoLuu = new Infragistics.Win.Misc.UltraLabel();
            this.txtTienBH = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtHSPCCV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPCLuong = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtBHTNNVLamViec = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPCLuong = new Infragistics.Win.Misc.UltraLabel();
            this.lblBHTNNVLamViec = new Infragistics.Win.Misc.UltraLabel();
            this.lblTienBH = new Infragistics.Win.Misc.UltraLabel();
            this.txtBHTNNVK = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLuongCoban = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblBHTNNVK = new Infragistics.Win.Misc.UltraLabel();
            this.lblHSPCCV = new Infragistics.Win.Misc.UltraLabel();
            this.lblLuongCoban = new Infragistics.Win.Misc.UltraLabel();
            this.lblBenhVien = new Infragistics.Win.Misc.UltraLabel();
            this.txtHSPCTNVK = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTyLeDongBH = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblHSPCTNVK = new Infragistics.Win.Misc.UltraLabel();
            this.lblTyLeDongBH = new Infragistics.Win.Misc.UltraLabel();
            this.txtThangDen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThangDen = new Infragistics.Win.Misc.UltraLabel();
            this.txtThangTu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThangTu = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMaSo = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBenhVien = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTinh = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtheSoBaoLuu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienBH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSPCCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPCLuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBHTNNVLamViec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBHTNNVK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuongCoban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSPCTNVK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyLeDongBH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBenhVien)).BeginInit();
            this.SuspendLayout();
            // 
            // txtheSoBaoLuu
            // 
            this.txtheSoBaoLuu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtheSoBaoLuu.Location = new System.Drawing.Point(194, 138);
            this.txtheSoBaoLuu.MaskInput = "";
            this.txtheSoBaoLuu.Name = "txtheSoBaoLuu";
            this.txtheSoBaoLuu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtheSoBaoLuu.Size = new System.Drawing.Size(184, 23);
            this.txtheSoBaoLuu.TabIndex = 259;
            // 
            // lblheSoBaoLuu
            // 
            this.lblheSoBaoLuu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.lblheSoBaoLuu.Appearance = appearance1;
            this.lblheSoBaoLuu.AutoSize = true;
            this.lblheSoBaoLuu.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblheSoBaoLuu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblheSoBaoLuu.Location = new System.Drawing.Point(50, 141);
            this.lblheSoBaoLuu.Name = "lblheSoBaoLuu";
            this.lblheSoBaoLuu.Size = new System.Drawing.Size(143, 18);
            this.lblheSoBaoLuu.TabIndex = 258;
            this.lblheSoBaoLuu.Text = "Hệ số chênh lệch bảo lưu:";
            // 
            // txtTienBH
            // 
            this.txtTienBH.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTienBH.Location = new System.Drawing.Point(549, 32);
            this.txtTienBH.MaskInput = "nnn,nnn,nnn";
            this.txtTienBH.Name = "txtTienBH";
            this.txtTienBH.Size = new System.Drawing.Size(188, 23);
            this.txtTienBH.TabIndex = 9;
            // 
            // txtHSPCCV
            // 
            this.txtHSPCCV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtHSPCCV.Location = new System.Drawing.Point(549, 59);
            this.txtHSPCCV.MaskInput = "";
            this.txtHSPCCV.Name = "txtHSPCCV";
            this.txtHSPCCV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtHSPCCV.Size = new System.Drawing.Size(188, 23);
            this.txtHSPCCV.TabIndex = 10;
            // 
            // txtPCLuong
            // 
            this.txtPCLuong.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPCLuong.Location = new System.Drawing.Point(549, 138);
            this.txtPCLuong.MaskInput = "-nnn,nnn,nnn";
            this.txtPCLuong.Name = "txtPCLuong";
            this.txtPCLuong.Size = new System.Drawing.Size(188, 23);
            this.txtPCLuong.TabIndex = 13;
            // 
            // txtBHTNNVLamViec
            // 
            this.txtBHTNNVLamViec.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBHTNNVLamViec.Location = new System.Drawing.Point(549, 111);
            this.txtBHTNNVLamViec.MaskInput = "-nnn,nnn,nnn";
            this.txtBHTNNVLamViec.Name = "txtBHTNNVLamViec";
            this.txtBHTNNVLamViec.Size = new System.Drawing.Size(188, 23);
            this.txtBHTNNVLamViec.TabIndex = 12;
            // 
            // lblPCLuong
            // 
            this.lblPCLuong.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.lblPCLuong.Appearance = appearance2;
            this.lblPCLuong.AutoSize = true;
            this.lblPCLuong.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblPCLuong.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPCLuong.Location = new System.Drawing.Point(464, 141);
            this.lblPCLuong.Name = "lblPCLuong";
            this.lblPCLuong.Size = new System.Drawing.Size(83, 18);
            this.lblPCLuong.TabIndex = 256;
            this.lblPCLuong.Text = "TT trợ cấp 1 lần:";
            // 
            // lblBHTNNVLamViec
            // 
            this.lblBHTNNVLamViec.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.lblBHTNNVLamViec.Appearance = appearance3;
            this.lblBHTNNVLamViec.AutoSize = true;
            this.lblBHTNNVLamViec.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblBHTNNVLamViec.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBHTNNVLamViec.Location = new System.Drawing.Point(451, 113);
            this.lblBHTNNVLamViec.Name = "lblBHTNNVLamViec";
            this.lblBHTNNVLamViec.Size = new System.Drawing.Size(96, 18);
            this.lblBHTNNVLamViec.TabIndex = 255;
            this.lblBHTNNVLamViec.Text = "Phụ cấp khác:";
            // 
            // lblTienBH
            // 
            this.lblTienBH.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.lblTienBH.Appearance = appearance4;
            this.lblTienBH.AutoSize = true;
            this.lblTienBH.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblTienBH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTienBH.Location = new System.Drawing.Point(447, 36);
            this.lblTienBH.Name = "lblTienBH";
            this.lblTienBH.Size = new System.Drawing.Size(100, 18);
            this.lblTienBH.TabIndex = 254;
            this.lblTienBH.Text = "Trượt giá share:";
            // 
            // txtBHTNNVK
            // 
            this.txtBHTNNVK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBHTNNVK.Location = new System.Drawing.Point(549, 85);
            this.txtBHTNNVK.MaskInput = "nnn,nnn,nnn";
            this.txtBHTNNVK.Name = "txtBHTNNVK";
            this.txtBHTNNVK.Size = new System.Drawing.Size(188, 23);
            this.txtBHTNNVK.TabIndex = 11;
            // 
            // txtLuongCoban
            // 
            this.txtLuongCoban.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtLuongCoban.Location = new System.Drawing.Point(549, 7);
            this.txtLuongCoban.MaskInput = "nnn,nnn,nnn";
            this.txtLuongCoban.Name = "txtLuongCoban";
            this.txtLuongCoban.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLuongCoban.Size = new System.Drawing.Size(188, 23);
            this.txtLuongCoban.TabIndex = 8;
            // 
            // lblBHTNNVK
            // 
            this.lblBHTNNVK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.lblBHTNNVK.Appearance = appearance5;
            this.lblBHTNNVK.AutoSize = true;
            this.lblBHTNNVK.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblBHTNNVK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBHTNNVK.Location = new System.Drawing.Point(412, 87);
            this.lblBHTNNVK.Name = "lblBHTNNVK";
            this.lblBHTNNVK.Size = new System.Drawing.Size(135, 18);
            this.lblBHTNNVK.TabIndex = 250;
            this.lblBHTNNVK.Text = "PC thâm niên vượt khung:";
            // 
            // lblHSPCCV
            // 
            this.lblHSPCCV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.lblHSPCCV.Appearance = appearance6;
            this.lblHSPCCV.AutoSize = true;
            this.lblHSPCCV.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblHSPCCV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHSPCCV.Location = new System.Drawing.Point(454, 61);
            this.lblHSPCCV.Name = "lblHSPCCV";
            this.lblHSPCCV.Size = new System.Drawing.Size(93, 18);
            this.lblHSPCCV.TabIndex = 249;
            this.lblHSPCCV.Text = "PC Đặc biệt khác:";
            // 
            // lblLuongCoban
            // 
            this.lblLuongCoban.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.lblLuongCoban.Appearance = appearance7;
            this.lblLuongCoban.AutoSize = true;
            this.lblLuongCoban.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblLuongCoban.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLuongCoban.Location = new System.Drawing.Point(484, 11);
            this.lblLuongCoban.Name = "lblLuongCoban";
            this.lblLuongCoban.Size = new System.Drawing.Size(63, 18);
            this.lblLuongCoban.TabIndex = 248;
            this.lblLuongCoban.Text = "Phụ cấp ưu đãi:";
            // 
            // lblBenhVien
            // 
            this.lblBenhVien.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Middle";
            this.lblBenhVien.Appearance = appearance8;
            this.lblBenhVien.AutoSize = true;
            this.lblBenhVien.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblBenhVien.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBenhVien.Location = new System.Drawing.Point(477, 169);
            this.lblBenhVien.Name = "lblBenhVien";
            this.lblBenhVien.Size = new System.Drawing.Size(70, 18);
            this.lblBenhVien.TabIndex = 246;
            this.lblBenhVien.Text = "Hệ số phụ:";
            // 
            // txtHSPCTNVK
            // 
            this.txtHSPCTNVK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtHSPCTNVK.Location = new System.Drawing.Point(194, 111);
            this.txtHSPCTNVK.MaskInput = "nnn,nnn,nnn";
            this.txtHSPCTNVK.Name = "txtHSPCTNVK";
            this.txtHSPCTNVK.Size = new System.Drawing.Size(184, 23);
            this.txtHSPCTNVK.TabIndex = 5;
            // 
            // txtTyLeDongBH
            // 
            this.txtTyLeDongBH.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTyLeDongBH.Location = new System.Drawing.Point(194, 85);
            this.txtTyLeDongBH.MaskInput = "nnn.nnn.nnn.nnn";
            this.txtTyLeDongBH.Name = "txtTyLeDongBH";
            this.txtTyLeDongBH.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTyLeDongBH.Size = new System.Drawing.Size(184, 23);
            this.txtTyLeDongBH.TabIndex = 3;
            // 
            // lblHSPCTNVK
            // 
            this.lblHSPCTNVK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.lblHSPCTNVK.Appearance = appearance9;
            this.lblHSPCTNVK.AutoSize = true;
            this.lblHSPCTNVK.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblHSPCTNVK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHSPCTNVK.Location = new System.Drawing.Point(105, 113);
            this.lblHSPCTNVK.Name = "lblHSPCTNVK";
            this.lblHSPCTNVK.Size = new System.Drawing.Size(88, 18);
            this.lblHSPCTNVK.TabIndex = 243;
            this.lblHSPCTNVK.Text = "Phụ cấp khác:";
            // 
            // lblTyLeDongBH
            // 
            this.lblTyLeDongBH.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.lblTyLeDongBH.Appearance = appearance10;
            this.lblTyLeDongBH.AutoSize = true;
            this.lblTyLeDongBH.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblTyLeDongBH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTyLeDongBH.Location = new System.Drawing.Point(131, 87);
            this.lblTyLeDongBH.Name = "lblTyLeDongBH";
            this.lblTyLeDongBH.Size = new System.Drawing.Size(62, 18);
            this.lblTyLeDongBH.TabIndex = 240;
            this.lblTyLeDongBH.Text = "Lương CB:";
            // 
            // txtThangDen
            // 
            this.txtThangDen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThangDen.AutoSize = false;
            this.txtThangDen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThangDen.Location = new System.Drawing.Point(194, 59);
            this.txtThangDen.MaxLength = 255;
            this.txtThangDen.Name = "txtThangDen";
            this.txtThangDen.NullText = "Tháng/Năm";
            this.txtThangDen.Size = new System.Drawing.Size(184, 21);
            this.txtThangDen.TabIndex = 2;
            // 
            // lblThangDen
            // 
            this.lblThangDen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.lblThangDen.Appearance = appearance11;
            this.lblThangDen.AutoSize = true;
            this.lblThangDen.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblThangDen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThangDen.Location = new System.Drawing.Point(102, 61);
            this.lblThangDen.Name = "lblThangDen";
            this.lblThangDen.Size = new System.Drawing.Size(91, 18);
            this.lblThangDen.TabIndex = 237;
            this.lblThangDen.Text = "Từ tháng/năm:";
            // 
            // txtThangTu
            // 
            this.txtThangTu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThangTu.AutoSize = false;
            this.txtThangTu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThangTu.Location = new System.Drawing.Point(194, 34);
            this.txtThangTu.MaxLength = 255;
            this.txtThangTu.Name = "txtThangTu";
            this.txtThangTu.NullText = "Tháng/Năm";
            this.txtThangTu.Size = new System.Drawing.Size(184, 21);
            this.txtThangTu.TabIndex = 1;
            // 
            // lblThangTu
            // 
            this.lblThangTu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.lblThangTu.Appearance = appearance12;
            this.lblThangTu.AutoSize = true;
            this.lblThangTu.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblThangTu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThangTu.Location = new System.Drawing.Point(111, 36);
            this.lblThangTu.Name = "lblThangTu";
            this.lblThangTu.Size = new System.Drawing.Size(82, 18);
            this.lblThangTu.TabIndex = 235;
            this.lblThangTu.Text = "Đến tháng/năm:";
            // 
            // txtMaSo
            // 
            this.txtMaSo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaSo.AutoSize = false;
            this.txtMaSo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaSo.Location = new System.Drawing.Point(194, 9);
            this.txtMaSo.MaxLength = 255;
            this.txtMaSo.Name = "txtMaSo";
            this.txtMaSo.Size = new System.Drawing.Size(184, 21);
            this.txtMaSo.TabIndex = 0;
            // 
            // cmbTinh
            // 
            this.cmbTinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance13.BackColor = System.Drawing.Color.White;
            this.cmbTinh.Appearance = appearance13;
            this.cmbTinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cmbTinh.AutoSize = false;
            this.cmbTinh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cmbTinh.BackColor = System.Drawing.Color.White;
            this.cmbTinh.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTinh.Location = new System.Drawing.Point(194, 165);
            this.cmbTinh.Name = "cmbTinh";
            this.cmbTinh.NullText = "Chọn tỉnh";
            this.cmbTinh.Size = new System.Drawing.Size(184, 21);
            this.cmbTinh.TabIndex = 6;
            this.cmbTinh.ValueChanged += new System.EventHandler(this.cmbTinhChanged);
            // 
            // lblMaSo
            // 
            this.lblMaSo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.lblMaSo.Appearance = appearance14;
            this.lblMaSo.AutoSize = true;
            this.lblMaSo.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMaSo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMaSo.Location = new System.Drawing.Point(120, 11);
            this.lblMaSo.Name = "lblMaSo";
            this.lblMaSo.Size = new System.Drawing.Size(73, 18);
            this.lblMaSo.TabIndex = 227;
            this.lblMaSo.Text = "Mã số JALRERO:";
            // 
            // cmbBenhVien
            // 
            this.cmbBenhVien.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance15.BackColor = System.Drawing.Color.White;
            this.cmbBenhVien.Appearance = appearance15;
            this.cmbBenhVien.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cmbBenhVien.AutoSize = false;
            this.cmbBenhVien.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cmbBenhVien.BackColor = System.Drawing.Color.White;
            this.cmbBenhVien.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBenhVien.Location = new System.Drawing.Point(549, 166);
            this.cmbBenhVien.Name = "cmbBenhVien";
            this.cmbBenhVien.NullText = "Chọn bệnh viện";
            this.cmbBenhVien.Size = new System.Drawing.Size(188, 21);
            this.cmbBenhVien.TabIndex = 7;
            // 
            // lblTinh
            // 
            this.lblTinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.lblTinh.Appearance = appearance16;
            this.lblTinh.AutoSize = true;
            this.lblTinh.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblTinh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTinh.Location = new System.Drawing.Point(140, 168);
            this.lblTinh.Name = "lblTinh";
            this.lblTinh.Size = new System.Drawing.Size(53, 18);
            this.lblTinh.TabIndex = 226;
            this.lblTinh.Text = "BV đăng ký:";
            // 
            // UcThongTinJALRERO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtheSoBaoLuu);
            this.Controls.Add(this.lblheSoBaoLuu);
            this.Controls.Add(this.lblTienBH);
            this.Controls.Add(this.txtTienBH);
            this.Controls.Add(this.lblTinh);
            this.Controls.Add(this.txtHSPCCV);
            this.Controls.Add(this.cmbBenhVien);
            this.Controls.Add(this.txtPCLuong);
            this.Controls.Add(this.lblMaSo);
            this.Controls.Add(this.txtBHTNNVLamViec);
            this.Controls.Add(this.cmbTinh);
            this.Controls.Add(this.lblPCLuong);
            this.Controls.Add(this.txtMaSo);
            this.Controls.Add(this.lblBHTNNVLamViec);
            this.Controls.Add(this.lblThangTu);
            this.Controls.Add(this.txtThangTu);
            this.Controls.Add(this.txtBHTNNVK);
            this.Controls.Add(this.lblThangDen);
            this.Controls.Add(this.txtLuongCoban);
            this.Controls.Add(this.txtThangDen);
            this.Controls.Add(this.lblBHTNNVK);
            this.Controls.Add(this.lblTyLeDongBH);
            this.Controls.Add(this.lblHSPCCV);
            this.Controls.Add(this.lblHSPCTNVK);
            this.Controls.Add(this.lblLuongCoban);
            this.Controls.Add(this.txtTyLeDongBH);
            this.Controls.Add(this.lblBenhVien);
            this.Controls.Add(this.txtHSPCTNVK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "UcThongTinJALRERO";
            this.Size = new System.Drawing.Size(878, 379);
            ((System.ComponentModel.ISupportInitialize)(this.txtheSoBaoLuu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienBH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSPCCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPCLuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBHTNNVLamViec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBHTNNVK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuongCoban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSPCTNVK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyLeDongBH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBenhVien)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Editors declared as plain UltraNumericEditor with no NumericType use integer masks;
        /// their values are read back with int.Parse in GetNsLaoDong.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTienBH;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtHSPCCV;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPCLuong;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBHTNNVLamViec;
        private Infragistics.Win.Misc.UltraLabel lblPCLuong;
        private Infragistics.Win.Misc.UltraLabel lblBHTNNVLamViec;
        private Infragistics.Win.Misc.UltraLabel lblTienBH;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBHTNNVK;
        private Infragistics.Win.Misc.UltraLabel lblBHTNNVK;
        private Infragistics.Win.Misc.UltraLabel lblHSPCCV;
        private Infragistics.Win.Misc.UltraLabel lblLuongCoban;
        private Infragistics.Win.Misc.UltraLabel lblBenhVien;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtHSPCTNVK;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTyLeDongBH;
        private Infragistics.Win.Misc.UltraLabel lblHSPCTNVK;
        private Infragistics.Win.Misc.UltraLabel lblTyLeDongBH;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThangDen;
        private Infragistics.Win.Misc.UltraLabel lblThangDen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThangTu;
        private Infragistics.Win.Misc.UltraLabel lblThangTu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTinh;
        private Infragistics.Win.Misc.UltraLabel lblMaSo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBenhVien;
        private Infragistics.Win.Misc.UltraLabel lblTinh;
        private Infragistics.Win.Misc.UltraLabel lblheSoBaoLuu;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtheSoBaoLuu;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLuongCoban;
    }
}
