using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    partial class frmDT01_GRV
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance;
            this.cboHinhThuc = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtThaiSinhLan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoSoJALRERO = new Infragistics.Win.Misc.UltraLabel();
            this.lblTinh = new Infragistics.Win.Misc.UltraLabel();
            this.lblBatDau = new Infragistics.Win.Misc.UltraLabel();
            this.lblDauHieuYeuCau = new Infragistics.Win.Misc.UltraLabel();
            this.txtBatDau = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNgayKetThuc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgayKetThuc = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCMT = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequiredSoCon = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequiredSoSo = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoiDangKyKCB = new Infragistics.Win.Misc.UltraLabel();
            this.cboSoThangDK = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHoTen = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoThangDK = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoCon = new Infragistics.Win.Misc.UltraLabel();
            this.lblThaiSinhLan = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequiredNgayKetThuc = new Infragistics.Win.Misc.UltraLabel();
            this.lblHinhThuc = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequiredMaBenhVien = new Infragistics.Win.Misc.UltraLabel();
            this.txtNoiDangKyKCB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRequiredNgay = new Infragistics.Win.Misc.UltraLabel();
            this.cboHoTen = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numSoCon = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtNgaySinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgaySinh = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTinKhac = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTinKhac = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgay = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaBenhVien = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequiredHinhThuc = new Infragistics.Win.Misc.UltraLabel();
            this.txtCMT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNguoiXacMinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNguoiXacMinh = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgayBocQD = new Infragistics.Win.Misc.UltraLabel();
            this.lblNgaySinhCon = new Infragistics.Win.Misc.UltraLabel();
            this.dteNgayBocQD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteNgaySinhCon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cboDauHieuYeuCau = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dteBenhVien = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.grbKhaiBao = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblMaJALRERO = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaJALRERO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucFooter = new JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo.UcFooter();
            ((System.ComponentModel.ISupportInitialize)(this.cboHinhThuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThaiSinhLan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatDau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayKetThuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoJALRERO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoThangDK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDangKyKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHoTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoCon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgaySinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTinKhac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiXacMinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgayBocQD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgaySinhCon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDauHieuYeuCau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBenhVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbKhaiBao)).BeginInit();
            this.grbKhaiBao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaJALRERO)).BeginInit();
            this.SuspendLayout();
            // 
            // cboHinhThuc
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            this.cboHinhThuc.Appearance = appearance;
            this.cboHinhThuc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboHinhThuc.AutoSize = false;
            this.cboHinhThuc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboHinhThuc.BackColor = System.Drawing.Color.White;
            this.cboHinhThuc.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHinhThuc.Location = new System.Drawing.Point(165, 104);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.NullText = "Chọn lý do hưởng thai sản";
            this.cboHinhThuc.Size = new System.Drawing.Size(188, 23);
            this.cboHinhThuc.TabIndex = 233;
            // 
            // txtThaiSinhLan
            // 
            this.txtThaiSinhLan.AutoSize = false;
            this.txtThaiSinhLan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThaiSinhLan.Location = new System.Drawing.Point(530, 44);
            this.txtThaiSinhLan.MaxLength = 50;
            this.txtThaiSinhLan.Name = "txtThaiSinhLan";
            this.txtThaiSinhLan.Size = new System.Drawing.Size(188, 23);
            this.txtThaiSinhLan.TabIndex = 235;
            // 
            // txtTinh
            // 
            this.txtTinh.AutoSize = false;
            this.txtTinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTinh.Location = new System.Drawing.Point(530, 74);
            this.txtTinh.MaxLength = 20;
            this.txtTinh.Name = "txtTinh";
            this.txtTinh.Size = new System.Drawing.Size(188, 23);
            this.txtTinh.TabIndex = 236;
            // 
            // lblSoSoJALRERO
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblSoSoJALRERO.Appearance = appearance;
            this.lblSoSoJALRERO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoSoJALRERO.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSoSoJALRERO.Location = new System.Drawing.Point(34, 163);
            this.lblSoSoJALRERO.Name = "lblSoSoJALRERO";
            this.lblSoSoJALRERO.Size = new System.Drawing.Size(131, 23);
            this.lblSoSoJALRERO.TabIndex = 33;
            this.lblSoSoJALRERO.Text = "Số sổ JALRERO";
            // 
            // lblTinh
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblTinh.Appearance = appearance;
            this.lblTinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTinh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblTinh.Location = new System.Drawing.Point(387, 74);
            this.lblTinh.Name = "lblTinh";
            this.lblTinh.Size = new System.Drawing.Size(137, 23);
            this.lblTinh.TabIndex = 237;
            this.lblTinh.Text = "TINH";
            // 
            // lblBatDau
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblBatDau.Appearance = appearance;
            this.lblBatDau.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblBatDau.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblBatDau.Location = new System.Drawing.Point(35, 321);
            this.lblBatDau.Name = "lblBatDau";
            this.lblBatDau.Size = new System.Drawing.Size(124, 23);
            this.lblBatDau.TabIndex = 35;
            this.lblBatDau.Text = "BẮT ĐẦU";
            // 
            // lblDauHieuYeuCau
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblDauHieuYeuCau.Appearance = appearance;
            this.lblDauHieuYeuCau.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDauHieuYeuCau.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblDauHieuYeuCau.Location = new System.Drawing.Point(35, 290);
            this.lblDauHieuYeuCau.Name = "lblDauHieuYeuCau";
            this.lblDauHieuYeuCau.Size = new System.Drawing.Size(124, 23);
            this.lblDauHieuYeuCau.TabIndex = 36;
            this.lblDauHieuYeuCau.Text = "DẤU HIỆU YÊU CẦU";
            // 
            // txtBatDau
            // 
            this.txtBatDau.AutoSize = false;
            this.txtBatDau.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtBatDau.Location = new System.Drawing.Point(165, 321);
            this.txtBatDau.Name = "txtBatDau";
            this.txtBatDau.Size = new System.Drawing.Size(188, 23);
            this.txtBatDau.TabIndex = 6;
            // 
            // txtNgayKetThuc
            // 
            this.txtNgayKetThuc.AutoSize = false;
            this.txtNgayKetThuc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNgayKetThuc.Location = new System.Drawing.Point(530, 134);
            this.txtNgayKetThuc.Name = "txtNgayKetThuc";
            this.txtNgayKetThuc.Size = new System.Drawing.Size(188, 23);
            this.txtNgayKetThuc.TabIndex = 240;
            // 
            // lblNgayKetThuc
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNgayKetThuc.Appearance = appearance;
            this.lblNgayKetThuc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayKetThuc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgayKetThuc.Location = new System.Drawing.Point(386, 134);
            this.lblNgayKetThuc.Name = "lblNgayKetThuc";
            this.lblNgayKetThuc.Size = new System.Drawing.Size(138, 23);
            this.lblNgayKetThuc.TabIndex = 241;
            this.lblNgayKetThuc.Text = "Ngày kết thúc";
            // 
            // txtSoSoJALRERO
            // 
            this.txtSoSoJALRERO.AutoSize = false;
            this.txtSoSoJALRERO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSoJALRERO.Location = new System.Drawing.Point(165, 163);
            this.txtSoSoJALRERO.Name = "txtSoSoJALRERO";
            this.txtSoSoJALRERO.Size = new System.Drawing.Size(188, 23);
            this.txtSoSoJALRERO.TabIndex = 4;
            // 
            // lblCMT
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblCMT.Appearance = appearance;
            this.lblCMT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblCMT.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblCMT.Location = new System.Drawing.Point(386, 198);
            this.lblCMT.Name = "lblCMT";
            this.lblCMT.Size = new System.Drawing.Size(148, 23);
            this.lblCMT.TabIndex = 243;
            this.lblCMT.Text = "CMT/Hộ chiếu";
            // 
            // lblRequiredSoCon
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredSoCon.Appearance = appearance;
            this.lblRequiredSoCon.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredSoCon.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredSoCon.Location = new System.Drawing.Point(13, 228);
            this.lblRequiredSoCon.Name = "lblRequiredSoCon";
            this.lblRequiredSoCon.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredSoCon.TabIndex = 27;
            this.lblRequiredSoCon.Text = "*";
            // 
            // lblRequiredSoSo
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredSoSo.Appearance = appearance;
            this.lblRequiredSoSo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredSoSo.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredSoSo.Location = new System.Drawing.Point(12, 163);
            this.lblRequiredSoSo.Name = "lblRequiredSoSo";
            this.lblRequiredSoSo.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredSoSo.TabIndex = 27;
            this.lblRequiredSoSo.Text = "*";
            // 
            // lblNoiDangKyKCB
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNoiDangKyKCB.Appearance = appearance;
            this.lblNoiDangKyKCB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNoiDangKyKCB.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNoiDangKyKCB.Location = new System.Drawing.Point(34, 134);
            this.lblNoiDangKyKCB.Name = "lblNoiDangKyKCB";
            this.lblNoiDangKyKCB.Size = new System.Drawing.Size(131, 23);
            this.lblNoiDangKyKCB.TabIndex = 24;
            this.lblNoiDangKyKCB.Text = "Nơi đăng ký KCB";
            // 
            // cboSoThangDK
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            this.cboSoThangDK.Appearance = appearance;
            this.cboSoThangDK.AutoSize = false;
            this.cboSoThangDK.BackColor = System.Drawing.Color.White;
            this.cboSoThangDK.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboSoThangDK.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSoThangDK.Location = new System.Drawing.Point(165, 259);
            this.cboSoThangDK.Name = "cboSoThangDK";
            this.cboSoThangDK.Size = new System.Drawing.Size(188, 23);
            this.cboSoThangDK.TabIndex = 248;
            // 
            // lblHoTen
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblHoTen.Appearance = appearance;
            this.lblHoTen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHoTen.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblHoTen.Location = new System.Drawing.Point(34, 74);
            this.lblHoTen.Name = "lblHoTen";
            this.lblHoTen.Size = new System.Drawing.Size(124, 23);
            this.lblHoTen.TabIndex = 24;
            this.lblHoTen.Text = "Họ và tên";
            // 
            // lblSoThangDK
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblSoThangDK.Appearance = appearance;
            this.lblSoThangDK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoThangDK.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSoThangDK.Location = new System.Drawing.Point(35, 259);
            this.lblSoThangDK.Name = "lblSoThangDK";
            this.lblSoThangDK.Size = new System.Drawing.Size(124, 23);
            this.lblSoThangDK.TabIndex = 24;
            this.lblSoThangDK.Text = "Số tháng ĐK";
            // 
            // lblSoCon
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblSoCon.Appearance = appearance;
            this.lblSoCon.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblSoCon.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblSoCon.Location = new System.Drawing.Point(35, 228);
            this.lblSoCon.Name = "lblSoCon";
            this.lblSoCon.Size = new System.Drawing.Size(124, 23);
            this.lblSoCon.TabIndex = 24;
            this.lblSoCon.Text = "Số con còn nhỏ";
            // 
            // lblThaiSinhLan
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblThaiSinhLan.Appearance = appearance;
            this.lblThaiSinhLan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThaiSinhLan.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblThaiSinhLan.Location = new System.Drawing.Point(387, 44);
            this.lblThaiSinhLan.Name = "lblThaiSinhLan";
            this.lblThaiSinhLan.Size = new System.Drawing.Size(137, 23);
            this.lblThaiSinhLan.TabIndex = 24;
            this.lblThaiSinhLan.Text = "Thai sinh lần";
            // 
            // lblRequiredNgayKetThuc
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredNgayKetThuc.Appearance = appearance;
            this.lblRequiredNgayKetThuc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredNgayKetThuc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredNgayKetThuc.Location = new System.Drawing.Point(364, 134);
            this.lblRequiredNgayKetThuc.Name = "lblRequiredNgayKetThuc";
            this.lblRequiredNgayKetThuc.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredNgayKetThuc.TabIndex = 263;
            this.lblRequiredNgayKetThuc.Text = "*";
            // 
            // lblHinhThuc
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.lblHinhThuc.Appearance = appearance;
            this.lblHinhThuc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblHinhThuc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblHinhThuc.Location = new System.Drawing.Point(34, 104);
            this.lblHinhThuc.Name = "lblHinhThuc";
            this.lblHinhThuc.Size = new System.Drawing.Size(124, 23);
            this.lblHinhThuc.TabIndex = 24;
            this.lblHinhThuc.Text = "Hình thức";
            // 
            // lblRequiredMaBenhVien
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredMaBenhVien.Appearance = appearance;
            this.lblRequiredMaBenhVien.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredMaBenhVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredMaBenhVien.Location = new System.Drawing.Point(364, 167);
            this.lblRequiredMaBenhVien.Name = "lblRequiredMaBenhVien";
            this.lblRequiredMaBenhVien.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredMaBenhVien.TabIndex = 265;
            this.lblRequiredMaBenhVien.Text = "*";
            // 
            // txtNoiDangKyKCB
            // 
            this.txtNoiDangKyKCB.AutoSize = false;
            this.txtNoiDangKyKCB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNoiDangKyKCB.Location = new System.Drawing.Point(165, 134);
            this.txtNoiDangKyKCB.MaxLength = 255;
            this.txtNoiDangKyKCB.Name = "txtNoiDangKyKCB";
            this.txtNoiDangKyKCB.Size = new System.Drawing.Size(188, 23);
            this.txtNoiDangKyKCB.TabIndex = 7;
            // 
            // lblRequiredNgay
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredNgay.Appearance = appearance;
            this.lblRequiredNgay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredNgay.Location = new System.Drawing.Point(12, 195);
            this.lblRequiredNgay.Name = "lblRequiredNgay";
            this.lblRequiredNgay.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredNgay.TabIndex = 266;
            this.lblRequiredNgay.Text = "*";
            // 
            // cboHoTen
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            this.cboHoTen.Appearance = appearance;
            this.cboHoTen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboHoTen.AutoSize = false;
            this.cboHoTen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboHoTen.BackColor = System.Drawing.Color.White;
            this.cboHoTen.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHoTen.Location = new System.Drawing.Point(165, 74);
            this.cboHoTen.Name = "cboHoTen";
            this.cboHoTen.NullText = "Chọn";
            this.cboHoTen.Size = new System.Drawing.Size(188, 23);
            this.cboHoTen.TabIndex = 232;
            // 
            // numSoCon
            // 
            this.numSoCon.AutoSize = false;
            this.numSoCon.Location = new System.Drawing.Point(165, 228);
            this.numSoCon.MaskInput = "{double:4.0}";
            this.numSoCon.Name = "numSoCon";
            this.numSoCon.Nullable = true;
            this.numSoCon.Size = new System.Drawing.Size(188, 23);
            this.numSoCon.TabIndex = 269;
            this.numSoCon.Value = null;
            // 
            // txtNgaySinh
            // 
            this.txtNgaySinh.AutoSize = false;
            this.txtNgaySinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNgaySinh.Location = new System.Drawing.Point(530, 104);
            this.txtNgaySinh.Name = "txtNgaySinh";
            this.txtNgaySinh.Size = new System.Drawing.Size(188, 23);
            this.txtNgaySinh.TabIndex = 270;
            // 
            // lblNgaySinh
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNgaySinh.Appearance = appearance;
            this.lblNgaySinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgaySinh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgaySinh.Location = new System.Drawing.Point(387, 104);
            this.lblNgaySinh.Name = "lblNgaySinh";
            this.lblNgaySinh.Size = new System.Drawing.Size(137, 23);
            this.lblNgaySinh.TabIndex = 271;
            this.lblNgaySinh.Text = "Ngày sinh/ Dự sinh";
            // 
            // txtThongTinKhac
            // 
            this.txtThongTinKhac.AutoSize = false;
            this.txtThongTinKhac.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtThongTinKhac.Location = new System.Drawing.Point(530, 229);
            this.txtThongTinKhac.Name = "txtThongTinKhac";
            this.txtThongTinKhac.Size = new System.Drawing.Size(188, 23);
            this.txtThongTinKhac.TabIndex = 272;
            // 
            // lblThongTinKhac
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblThongTinKhac.Appearance = appearance;
            this.lblThongTinKhac.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongTinKhac.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblThongTinKhac.Location = new System.Drawing.Point(387, 229);
            this.lblThongTinKhac.Name = "lblThongTinKhac";
            this.lblThongTinKhac.Size = new System.Drawing.Size(137, 23);
            this.lblThongTinKhac.TabIndex = 273;
            this.lblThongTinKhac.Text = "Thông tin khác";
            // 
            // lblNgay
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNgay.Appearance = appearance;
            this.lblNgay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgay.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgay.Location = new System.Drawing.Point(33, 195);
            this.lblNgay.Name = "lblNgay";
            this.lblNgay.Size = new System.Drawing.Size(131, 23);
            this.lblNgay.TabIndex = 274;
            this.lblNgay.Text = "Ngày";
            // 
            // lblMaBenhVien
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblMaBenhVien.Appearance = appearance;
            this.lblMaBenhVien.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMaBenhVien.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblMaBenhVien.Location = new System.Drawing.Point(386, 167);
            this.lblMaBenhVien.Name = "lblMaBenhVien";
            this.lblMaBenhVien.Size = new System.Drawing.Size(131, 23);
            this.lblMaBenhVien.TabIndex = 276;
            this.lblMaBenhVien.Text = "Mã TTYT/Bệnh viện";
            // 
            // lblRequiredHinhThuc
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.Red;
            appearance.TextVAlignAsString = "Middle";
            this.lblRequiredHinhThuc.Appearance = appearance;
            this.lblRequiredHinhThuc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblRequiredHinhThuc.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblRequiredHinhThuc.Location = new System.Drawing.Point(13, 104);
            this.lblRequiredHinhThuc.Name = "lblRequiredHinhThuc";
            this.lblRequiredHinhThuc.Size = new System.Drawing.Size(21, 23);
            this.lblRequiredHinhThuc.TabIndex = 278;
            this.lblRequiredHinhThuc.Text = "*";
            // 
            // txtCMT
            // 
            this.txtCMT.AutoSize = false;
            this.txtCMT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtCMT.Location = new System.Drawing.Point(530, 200);
            this.txtCMT.Name = "txtCMT";
            this.txtCMT.Size = new System.Drawing.Size(188, 23);
            this.txtCMT.TabIndex = 279;
            // 
            // txtNguoiXacMinh
            // 
            this.txtNguoiXacMinh.AutoSize = false;
            this.txtNguoiXacMinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtNguoiXacMinh.Location = new System.Drawing.Point(530, 258);
            this.txtNguoiXacMinh.Name = "txtNguoiXacMinh";
            this.txtNguoiXacMinh.Size = new System.Drawing.Size(188, 23);
            this.txtNguoiXacMinh.TabIndex = 238;
            // 
            // lblNguoiXacMinh
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNguoiXacMinh.Appearance = appearance;
            this.lblNguoiXacMinh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNguoiXacMinh.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNguoiXacMinh.Location = new System.Drawing.Point(387, 258);
            this.lblNguoiXacMinh.Name = "lblNguoiXacMinh";
            this.lblNguoiXacMinh.Size = new System.Drawing.Size(137, 23);
            this.lblNguoiXacMinh.TabIndex = 239;
            this.lblNguoiXacMinh.Text = "Người xác minh";
            // 
            // lblNgayBocQD
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNgayBocQD.Appearance = appearance;
            this.lblNgayBocQD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgayBocQD.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgayBocQD.Location = new System.Drawing.Point(387, 289);
            this.lblNgayBocQD.Name = "lblNgayBocQD";
            this.lblNgayBocQD.Size = new System.Drawing.Size(137, 23);
            this.lblNgayBocQD.TabIndex = 245;
            this.lblNgayBocQD.Text = "Ngày bóc QĐ(NĐ)";
            // 
            // lblNgaySinhCon
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblNgaySinhCon.Appearance = appearance;
            this.lblNgaySinhCon.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblNgaySinhCon.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblNgaySinhCon.Location = new System.Drawing.Point(387, 320);
            this.lblNgaySinhCon.Name = "lblNgaySinhCon";
            this.lblNgaySinhCon.Size = new System.Drawing.Size(137, 23);
            this.lblNgaySinhCon.TabIndex = 247;
            this.lblNgaySinhCon.Text = "Ngày sinh con";
            // 
            // dteNgayBocQD
            // 
            this.dteNgayBocQD.AutoSize = false;
            this.dteNgayBocQD.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dteNgayBocQD.FormatString = "";
            this.dteNgayBocQD.Location = new System.Drawing.Point(530, 289);
            this.dteNgayBocQD.MaskInput = "";
            this.dteNgayBocQD.Name = "dteNgayBocQD";
            this.dteNgayBocQD.Size = new System.Drawing.Size(188, 23);
            this.dteNgayBocQD.TabIndex = 249;
            // 
            // dteNgaySinhCon
            // 
            this.dteNgaySinhCon.AutoSize = false;
            this.dteNgaySinhCon.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dteNgaySinhCon.Location = new System.Drawing.Point(530, 320);
            this.dteNgaySinhCon.Name = "dteNgaySinhCon";
            this.dteNgaySinhCon.Size = new System.Drawing.Size(188, 23);
            this.dteNgaySinhCon.TabIndex = 250;
            // 
            // cboDauHieuYeuCau
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            this.cboDauHieuYeuCau.Appearance = appearance;
            this.cboDauHieuYeuCau.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cboDauHieuYeuCau.AutoSize = false;
            this.cboDauHieuYeuCau.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cboDauHieuYeuCau.BackColor = System.Drawing.Color.White;
            this.cboDauHieuYeuCau.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDauHieuYeuCau.Location = new System.Drawing.Point(165, 290);
            this.cboDauHieuYeuCau.Name = "cboDauHieuYeuCau";
            this.cboDauHieuYeuCau.NullText = "Chọn";
            this.cboDauHieuYeuCau.Size = new System.Drawing.Size(188, 23);
            this.cboDauHieuYeuCau.TabIndex = 280;
            // 
            // dteBenhVien
            // 
            this.dteBenhVien.AutoSize = false;
            this.dteBenhVien.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dteBenhVien.FormatString = "";
            this.dteBenhVien.Location = new System.Drawing.Point(530, 167);
            this.dteBenhVien.MaskInput = "{DATE}";
            this.dteBenhVien.Name = "dteBenhVien";
            this.dteBenhVien.Size = new System.Drawing.Size(188, 23);
            this.dteBenhVien.TabIndex = 281;
            // 
            // dteNgay
            // 
            this.dteNgay.AutoSize = false;
            this.dteNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dteNgay.FormatString = "";
            this.dteNgay.Location = new System.Drawing.Point(165, 195);
            this.dteNgay.MaskInput = "{DATE}";
            this.dteNgay.Name = "dteNgay";
            this.dteNgay.Size = new System.Drawing.Size(188, 23);
            this.dteNgay.TabIndex = 282;
            // 
            // grbKhaiBao
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.FontData.SizeInPoints = 15F;
            appearance.ForeColor = System.Drawing.Color.Transparent;
            this.grbKhaiBao.ContentAreaAppearance = appearance;
            this.grbKhaiBao.Controls.Add(this.lblMaJALRERO);
            this.grbKhaiBao.Controls.Add(this.txtMaJALRERO);
            this.grbKhaiBao.Controls.Add(this.dteNgay);
            this.grbKhaiBao.Controls.Add(this.dteBenhVien);
            this.grbKhaiBao.Controls.Add(this.cboDauHieuYeuCau);
            this.grbKhaiBao.Controls.Add(this.dteNgaySinhCon);
            this.grbKhaiBao.Controls.Add(this.dteNgayBocQD);
            this.grbKhaiBao.Controls.Add(this.lblNgaySinhCon);
            this.grbKhaiBao.Controls.Add(this.lblNgayBocQD);
            this.grbKhaiBao.Controls.Add(this.lblNguoiXacMinh);
            this.grbKhaiBao.Controls.Add(this.txtNguoiXacMinh);
            this.grbKhaiBao.Controls.Add(this.txtCMT);
            this.grbKhaiBao.Controls.Add(this.lblRequiredHinhThuc);
            this.grbKhaiBao.Controls.Add(this.lblMaBenhVien);
            this.grbKhaiBao.Controls.Add(this.lblNgay);
            this.grbKhaiBao.Controls.Add(this.lblThongTinKhac);
            this.grbKhaiBao.Controls.Add(this.txtThongTinKhac);
            this.grbKhaiBao.Controls.Add(this.lblNgaySinh);
            this.grbKhaiBao.Controls.Add(this.txtNgaySinh);
            this.grbKhaiBao.Controls.Add(this.numSoCon);
            this.grbKhaiBao.Controls.Add(this.cboHoTen);
            this.grbKhaiBao.Controls.Add(this.lblRequiredNgay);
            this.grbKhaiBao.Controls.Add(this.txtNoiDangKyKCB);
            this.grbKhaiBao.Controls.Add(this.lblRequiredMaBenhVien);
            this.grbKhaiBao.Controls.Add(this.lblHinhThuc);
            this.grbKhaiBao.Controls.Add(this.lblRequiredNgayKetThuc);
            this.grbKhaiBao.Controls.Add(this.lblThaiSinhLan);
            this.grbKhaiBao.Controls.Add(this.lblSoCon);
            this.grbKhaiBao.Controls.Add(this.lblSoThangDK);
            this.grbKhaiBao.Controls.Add(this.lblHoTen);
            this.grbKhaiBao.Controls.Add(this.cboSoThangDK);
            this.grbKhaiBao.Controls.Add(this.lblNoiDangKyKCB);
            this.grbKhaiBao.Controls.Add(this.lblRequiredSoSo);
            this.grbKhaiBao.Controls.Add(this.lblRequiredSoCon);
            this.grbKhaiBao.Controls.Add(this.lblCMT);
            this.grbKhaiBao.Controls.Add(this.txtSoSoJALRERO);
            this.grbKhaiBao.Controls.Add(this.lblNgayKetThuc);
            this.grbKhaiBao.Controls.Add(this.txtNgayKetThuc);
            this.grbKhaiBao.Controls.Add(this.txtBatDau);
            this.grbKhaiBao.Controls.Add(this.lblDauHieuYeuCau);
            this.grbKhaiBao.Controls.Add(this.lblBatDau);
            this.grbKhaiBao.Controls.Add(this.lblTinh);
            this.grbKhaiBao.Controls.Add(this.lblSoSoJALRERO);
            this.grbKhaiBao.Controls.Add(this.txtTinh);
            this.grbKhaiBao.Controls.Add(this.txtThaiSinhLan);
            this.grbKhaiBao.Controls.Add(this.cboHinhThuc);
            this.grbKhaiBao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbKhaiBao.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbKhaiBao.ForeColor = System.Drawing.Color.Black;
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance.BackColor2 = System.Drawing.Color.FromArgb(0, 170, 222);
            appearance.FontData.SizeInPoints = 14F;
            appearance.ForeColor = System.Drawing.Color.White;
            appearance.TextHAlignAsString = "Center";
            this.grbKhaiBao.HeaderAppearance = appearance;
            this.grbKhaiBao.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.grbKhaiBao.Location = new System.Drawing.Point(0, 0);
            this.grbKhaiBao.Margin = new System.Windows.Forms.Padding(4);
            this.grbKhaiBao.Name = "grbKhaiBao";
            this.grbKhaiBao.Size = new System.Drawing.Size(728, 350);
            this.grbKhaiBao.TabIndex = 31;
            this.grbKhaiBao.Text = "Thông tin khai báo";
            this.grbKhaiBao.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblMaJALRERO
            // 
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.White;
            appearance.TextVAlignAsString = "Middle";
            this.lblMaJALRERO.Appearance = appearance;
            this.lblMaJALRERO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMaJALRERO.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.lblMaJALRERO.Location = new System.Drawing.Point(22, 44);
            this.lblMaJALRERO.Name = "lblMaJALRERO";
            this.lblMaJALRERO.Size = new System.Drawing.Size(137, 23);
            this.lblMaJALRERO.TabIndex = 283;
            this.lblMaJALRERO.Text = "Mã JALRERO";
            // 
            // txtMaJALRERO
            // 
            this.txtMaJALRERO.AutoSize = false;
            this.txtMaJALRERO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaJALRERO.Location = new System.Drawing.Point(165, 44);
            this.txtMaJALRERO.MaxLength = 50;
            this.txtMaJALRERO.Name = "txtMaJALRERO";
            this.txtMaJALRERO.Size = new System.Drawing.Size(188, 23);
            this.txtMaJALRERO.TabIndex = 284;
            // 
            // ucFooter
            // 
            this.ucFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFooter.Location = new System.Drawing.Point(0, 350);
            this.ucFooter.Margin = new System.Windows.Forms.Padding(4);
            this.ucFooter.MinimumSize = new System.Drawing.Size(671, 63);
            this.ucFooter.Name = "ucFooter";
            this.ucFooter.Size = new System.Drawing.Size(728, 63);
            this.ucFooter.TabIndex = 32;
            // 
            // frmDT01_GRV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 413);
            this.Controls.Add(this.grbKhaiBao);
            this.Controls.Add(this.ucFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDT01_GRV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hồ sơ hưởng chế độ";
            this.UcFooter = this.ucFooter;
            ((System.ComponentModel.ISupportInitialize)(this.cboHinhThuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThaiSinhLan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatDau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayKetThuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSoJALRERO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSoThangDK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDangKyKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHoTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoCon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgaySinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTinKhac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiXacMinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgayBocQD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgaySinhCon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDauHieuYeuCau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBenhVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbKhaiBao)).EndInit();
            this.grbKhaiBao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMaJALRERO)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraComboEditor cboHinhThuc;
        private UltraTextEditor txtThaiSinhLan;
        private UltraTextEditor txtTinh;
        private UltraLabel lblSoSoJALRERO;
        private UltraLabel lblTinh;
        private UltraLabel lblBatDau;
        private UltraLabel lblDauHieuYeuCau;
        private UltraTextEditor txtBatDau;
        private UltraTextEditor txtNgayKetThuc;
        private UltraLabel lblNgayKetThuc;
        private UltraTextEditor txtSoSoJALRERO;
        private UltraLabel lblCMT;
        private UltraLabel lblRequiredSoCon;
        private UltraLabel lblRequiredSoSo;
        private UltraLabel lblNoiDangKyKCB;
        private UltraComboEditor cboSoThangDK;
        private UltraLabel lblHoTen;
        private UltraLabel lblSoThangDK;
        private UltraLabel lblSoCon;
        private UltraLabel lblThaiSinhLan;
        private UltraLabel lblRequiredNgayKetThuc;
        private UltraLabel lblHinhThuc;
        private UltraLabel lblRequiredMaBenhVien;
        private UltraTextEditor txtNoiDangKyKCB;
        private UltraLabel lblRequiredNgay;
        private UltraComboEditor cboHoTen;
        private UltraNumericEditor numSoCon;
        private UltraTextEditor txtNgaySinh;
        private UltraLabel lblNgaySinh;
        private UltraTextEditor txtThongTinKhac;
        private UltraLabel lblThongTinKhac;
        private UltraLabel lblNgay;
        private UltraLabel lblMaBenhVien;
        private UltraLabel lblRequiredHinhThuc;
        private UltraTextEditor txtCMT;
        private UltraTextEditor txtNguoiXacMinh;
        private UltraLabel lblNguoiXacMinh;
        private UltraLabel lblNgayBocQD;
        private UltraLabel lblNgaySinhCon;
        private UltraDateTimeEditor dteNgayBocQD;
        private UltraDateTimeEditor dteNgaySinhCon;
        private UltraComboEditor cboDauHieuYeuCau;
        private UltraDateTimeEditor dteBenhVien;
        private UltraDateTimeEditor dteNgay;
        private UltraGroupBox grbKhaiBao;
        private UltraLabel lblMaJALRERO;
        private UltraTextEditor txtMaJALRERO;
        private UcFooter ucFooter;
    }
}
