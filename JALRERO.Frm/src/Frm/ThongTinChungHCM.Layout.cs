/*
 * Builds a form of labelled editors inside one flow panel, where add order sets the on-screen
 * layout.
 */
using System;
using JALRERO.Frm.ModuleHeThong;

namespace JALRERO.Frm.Frm
{
	public partial class ThongTinChungHCM : UcBaseThongTin
	{
		/// <summary>
		/// Every editor stays suspended until all properties and panel children are set, then
		/// resumes together.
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
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			this.txtStringee = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelStringee = new Infragistics.Win.Misc.UltraLabel();
			this.txtDonViTrucThuoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtTenDangNhapPM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelTenDangNhapPM = new Infragistics.Win.Misc.UltraLabel();
			this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtHanhChinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelHanhChinh = new Infragistics.Win.Misc.UltraLabel();
			this.labelVietTat = new Infragistics.Win.Misc.UltraLabel();
			this.txtDonViCapCha = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelTen = new Infragistics.Win.Misc.UltraLabel();
			this.txtDonViCapDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtKhoiQuanLy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelThongTin5 = new Infragistics.Win.Misc.UltraLabel();
			this.labelDonViTrucThuoc = new Infragistics.Win.Misc.UltraLabel();
			this.labelDienThoai = new Infragistics.Win.Misc.UltraLabel();
			this.labelThongTin4 = new Infragistics.Win.Misc.UltraLabel();
			this.labelChucVu = new Infragistics.Win.Misc.UltraLabel();
			this.labelHoTenNguoiQuanLy = new Infragistics.Win.Misc.UltraLabel();
			this.labelTinhTrang = new Infragistics.Win.Misc.UltraLabel();
			this.labelDonViCapCha = new Infragistics.Win.Misc.UltraLabel();
			this.labelDonViCapDonVi = new Infragistics.Win.Misc.UltraLabel();
			this.labelKhoiQuanLy = new Infragistics.Win.Misc.UltraLabel();
			this.labelGhiChu = new Infragistics.Win.Misc.UltraLabel();
			this.labelLoaiHinhDonVi = new Infragistics.Win.Misc.UltraLabel();
			this.txtDienThoaiHotro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelDienThoaiHotro = new Infragistics.Win.Misc.UltraLabel();
			this.txtFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelFax = new Infragistics.Win.Misc.UltraLabel();
			this.txtThongTin3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelThongTin3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtLoaiHinhDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cbbHoTenNguoiQuanLy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbbThongTin5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbbTinhTrang = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbbTen = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.layoutDonVi = new System.Windows.Forms.FlowLayoutPanel();
			this.labelMaDangKy = new Infragistics.Win.Misc.UltraLabel();
			this.cbbMaDangKy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelThongTin1 = new Infragistics.Win.Misc.UltraLabel();
			this.cbbThongTin1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelThongTin2 = new Infragistics.Win.Misc.UltraLabel();
			this.cbbThongTin2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.txtVietTat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtChucVu = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtThongTin4 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.labelDiaChi = new Infragistics.Win.Misc.UltraLabel();
			this.cbbDiaChi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.btnDiaChi = new Infragistics.Win.Misc.UltraButton();
			this.labelTenNDKQ = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.txtStringee)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViTrucThuoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTenDangNhapPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHanhChinh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViCapCha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViCapDonVi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKhoiQuanLy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDienThoaiHotro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoaiHinhDonVi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbHoTenNguoiQuanLy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbTinhTrang)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbTen)).BeginInit();
			this.layoutDonVi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbMaDangKy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVietTat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbDiaChi)).BeginInit();
			this.SuspendLayout();
			// 
			// txtStringee
			// 
			appearance1.BackColorDisabled = System.Drawing.Color.White;
			this.txtStringee.Appearance = appearance1;
			this.txtStringee.AutoSize = false;
			this.txtStringee.BackColor = System.Drawing.Color.White;
			this.txtStringee.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtStringee.Location = new System.Drawing.Point(557, 276);
			this.txtStringee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtStringee.MaxLength = 50;
			this.txtStringee.Name = "txtStringee";
			this.txtStringee.Size = new System.Drawing.Size(202, 26);
			this.txtStringee.TabIndex = 14;
			// 
			// labelStringee
			// 
			appearance2.TextHAlignAsString = "Left";
			appearance2.TextVAlignAsString = "Middle";
			this.labelStringee.Appearance = appearance2;
			this.labelStringee.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelStringee.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStringee.Location = new System.Drawing.Point(407, 276);
			this.labelStringee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelStringee.Name = "labelStringee";
			this.labelStringee.Size = new System.Drawing.Size(144, 26);
			this.labelStringee.TabIndex = 66;
			this.labelStringee.Text = "Số StringeeID";
			// 
			// txtDonViTrucThuoc
			// 
			appearance3.BackColorDisabled = System.Drawing.Color.White;
			this.txtDonViTrucThuoc.Appearance = appearance3;
			this.txtDonViTrucThuoc.AutoSize = false;
			this.txtDonViTrucThuoc.BackColor = System.Drawing.Color.White;
			this.txtDonViTrucThuoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDonViTrucThuoc.Location = new System.Drawing.Point(199, 276);
			this.txtDonViTrucThuoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDonViTrucThuoc.MaxLength = 255;
			this.txtDonViTrucThuoc.Name = "txtDonViTrucThuoc";
			this.txtDonViTrucThuoc.Size = new System.Drawing.Size(202, 26);
			this.txtDonViTrucThuoc.TabIndex = 13;
			// 
			// txtTenDangNhapPM
			// 
			appearance4.BackColorDisabled = System.Drawing.Color.White;
			this.txtTenDangNhapPM.Appearance = appearance4;
			this.txtTenDangNhapPM.AutoSize = false;
			this.txtTenDangNhapPM.BackColor = System.Drawing.Color.White;
			this.txtTenDangNhapPM.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTenDangNhapPM.Location = new System.Drawing.Point(557, 344);
			this.txtTenDangNhapPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtTenDangNhapPM.MaxLength = 255;
			this.txtTenDangNhapPM.Name = "txtTenDangNhapPM";
			this.txtTenDangNhapPM.Size = new System.Drawing.Size(202, 26);
			this.txtTenDangNhapPM.TabIndex = 12;
			// 
			// labelTenDangNhapPM
			// 
			appearance5.TextHAlignAsString = "Left";
			appearance5.TextVAlignAsString = "Middle";
			this.labelTenDangNhapPM.Appearance = appearance5;
			this.labelTenDangNhapPM.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelTenDangNhapPM.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTenDangNhapPM.Location = new System.Drawing.Point(407, 344);
			this.labelTenDangNhapPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelTenDangNhapPM.Name = "labelTenDangNhapPM";
			this.labelTenDangNhapPM.Size = new System.Drawing.Size(144, 26);
			this.labelTenDangNhapPM.TabIndex = 63;
			this.labelTenDangNhapPM.Text = "DM Minh";
			// 
			// txtDienThoai
			// 
			appearance6.BackColorDisabled = System.Drawing.Color.White;
			this.txtDienThoai.Appearance = appearance6;
			this.txtDienThoai.AutoSize = false;
			this.txtDienThoai.BackColor = System.Drawing.Color.White;
			this.txtDienThoai.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDienThoai.Location = new System.Drawing.Point(199, 310);
			this.txtDienThoai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDienThoai.MaxLength = 255;
			this.txtDienThoai.Name = "txtDienThoai";
			this.txtDienThoai.Size = new System.Drawing.Size(202, 26);
			this.txtDienThoai.TabIndex = 11;
			// 
			// txtHanhChinh
			// 
			appearance7.BackColorDisabled = System.Drawing.Color.White;
			this.txtHanhChinh.Appearance = appearance7;
			this.txtHanhChinh.AutoSize = false;
			this.txtHanhChinh.BackColor = System.Drawing.Color.White;
			this.txtHanhChinh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHanhChinh.Location = new System.Drawing.Point(557, 242);
			this.txtHanhChinh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtHanhChinh.MaxLength = 255;
			this.txtHanhChinh.Name = "txtHanhChinh";
			this.txtHanhChinh.Size = new System.Drawing.Size(202, 26);
			this.txtHanhChinh.TabIndex = 10;
			// 
			// labelHanhChinh
			// 
			appearance8.TextHAlignAsString = "Left";
			appearance8.TextVAlignAsString = "Middle";
			this.labelHanhChinh.Appearance = appearance8;
			this.labelHanhChinh.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelHanhChinh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHanhChinh.Location = new System.Drawing.Point(407, 242);
			this.labelHanhChinh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelHanhChinh.Name = "labelHanhChinh";
			this.labelHanhChinh.Size = new System.Drawing.Size(144, 26);
			this.labelHanhChinh.TabIndex = 60;
			this.labelHanhChinh.Text = "Hành chính";
			// 
			// labelVietTat
			// 
			appearance9.TextHAlignAsString = "Left";
			appearance9.TextVAlignAsString = "Middle";
			this.labelVietTat.Appearance = appearance9;
			this.labelVietTat.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelVietTat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVietTat.Location = new System.Drawing.Point(407, 174);
			this.labelVietTat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelVietTat.Name = "labelVietTat";
			this.labelVietTat.Size = new System.Drawing.Size(144, 26);
			this.labelVietTat.TabIndex = 56;
			this.labelVietTat.Text = "Viết tắt";
			// 
			// txtDonViCapCha
			// 
			appearance10.BackColorDisabled = System.Drawing.Color.White;
			this.txtDonViCapCha.Appearance = appearance10;
			this.txtDonViCapCha.AutoSize = false;
			this.txtDonViCapCha.BackColor = System.Drawing.Color.White;
			this.txtDonViCapCha.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDonViCapCha.Location = new System.Drawing.Point(557, 106);
			this.txtDonViCapCha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDonViCapCha.MaxLength = 255;
			this.txtDonViCapCha.Name = "txtDonViCapCha";
			this.txtDonViCapCha.Size = new System.Drawing.Size(202, 26);
			this.txtDonViCapCha.TabIndex = 4;
			// 
			// labelTen
			// 
			appearance11.TextHAlignAsString = "Left";
			appearance11.TextVAlignAsString = "Middle";
			this.labelTen.Appearance = appearance11;
			this.labelTen.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelTen.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTen.Location = new System.Drawing.Point(3, 140);
			this.labelTen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelTen.Name = "labelTen";
			this.labelTen.Size = new System.Drawing.Size(190, 26);
			this.labelTen.TabIndex = 51;
			this.labelTen.Text = "Tên đơn vị*";
			// 
			// txtDonViCapDonVi
			// 
			appearance12.BackColorDisabled = System.Drawing.Color.White;
			this.txtDonViCapDonVi.Appearance = appearance12;
			this.txtDonViCapDonVi.AutoSize = false;
			this.txtDonViCapDonVi.BackColor = System.Drawing.Color.White;
			this.txtDonViCapDonVi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDonViCapDonVi.Location = new System.Drawing.Point(199, 38);
			this.txtDonViCapDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDonViCapDonVi.MaxLength = 255;
			this.txtDonViCapDonVi.Name = "txtDonViCapDonVi";
			this.txtDonViCapDonVi.Size = new System.Drawing.Size(202, 26);
			this.txtDonViCapDonVi.TabIndex = 2;
			// 
			// txtKhoiQuanLy
			// 
			appearance13.BackColorDisabled = System.Drawing.Color.White;
			this.txtKhoiQuanLy.Appearance = appearance13;
			this.txtKhoiQuanLy.AutoSize = false;
			this.txtKhoiQuanLy.BackColor = System.Drawing.Color.White;
			this.txtKhoiQuanLy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtKhoiQuanLy.Location = new System.Drawing.Point(199, 4);
			this.txtKhoiQuanLy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtKhoiQuanLy.MaxLength = 255;
			this.txtKhoiQuanLy.Name = "txtKhoiQuanLy";
			this.txtKhoiQuanLy.Size = new System.Drawing.Size(560, 26);
			this.txtKhoiQuanLy.TabIndex = 1;
			// 
			// labelThongTin5
			// 
			appearance14.TextHAlignAsString = "Left";
			appearance14.TextVAlignAsString = "Middle";
			this.labelThongTin5.Appearance = appearance14;
			this.labelThongTin5.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelThongTin5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelThongTin5.Location = new System.Drawing.Point(3, 378);
			this.labelThongTin5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelThongTin5.Name = "labelThongTin5";
			this.labelThongTin5.Size = new System.Drawing.Size(190, 26);
			this.labelThongTin5.TabIndex = 48;
			this.labelThongTin5.Text = "";
			// 
			// labelDonViTrucThuoc
			// 
			appearance15.TextHAlignAsString = "Left";
			appearance15.TextVAlignAsString = "Middle";
			this.labelDonViTrucThuoc.Appearance = appearance15;
			this.labelDonViTrucThuoc.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDonViTrucThuoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDonViTrucThuoc.Location = new System.Drawing.Point(3, 276);
			this.labelDonViTrucThuoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDonViTrucThuoc.Name = "labelDonViTrucThuoc";
			this.labelDonViTrucThuoc.Size = new System.Drawing.Size(190, 26);
			this.labelDonViTrucThuoc.TabIndex = 47;
			this.labelDonViTrucThuoc.Text = "Đơn vị trực thuộc";
			// 
			// labelDienThoai
			// 
			appearance16.TextHAlignAsString = "Left";
			appearance16.TextVAlignAsString = "Middle";
			this.labelDienThoai.Appearance = appearance16;
			this.labelDienThoai.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDienThoai.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDienThoai.Location = new System.Drawing.Point(3, 310);
			this.labelDienThoai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDienThoai.Name = "labelDienThoai";
			this.labelDienThoai.Size = new System.Drawing.Size(190, 26);
			this.labelDienThoai.TabIndex = 46;
			this.labelDienThoai.Text = "Điện thoại";
			// 
			// labelThongTin4
			// 
			appearance17.TextHAlignAsString = "Left";
			appearance17.TextVAlignAsString = "Middle";
			this.labelThongTin4.Appearance = appearance17;
			this.labelThongTin4.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelThongTin4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelThongTin4.Location = new System.Drawing.Point(3, 242);
			this.labelThongTin4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelThongTin4.Name = "labelThongTin4";
			this.labelThongTin4.Size = new System.Drawing.Size(190, 26);
			this.labelThongTin4.TabIndex = 45;
			this.labelThongTin4.Text = "";
			// 
			// labelChucVu
			// 
			appearance18.TextHAlignAsString = "Left";
			appearance18.TextVAlignAsString = "Middle";
			this.labelChucVu.Appearance = appearance18;
			this.labelChucVu.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelChucVu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelChucVu.Location = new System.Drawing.Point(3, 208);
			this.labelChucVu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelChucVu.Name = "labelChucVu";
			this.labelChucVu.Size = new System.Drawing.Size(190, 26);
			this.labelChucVu.TabIndex = 44;
			this.labelChucVu.Text = "Chức vụ";
			// 
			// labelHoTenNguoiQuanLy
			// 
			appearance19.TextHAlignAsString = "Left";
			appearance19.TextVAlignAsString = "Middle";
			this.labelHoTenNguoiQuanLy.Appearance = appearance19;
			this.labelHoTenNguoiQuanLy.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelHoTenNguoiQuanLy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHoTenNguoiQuanLy.Location = new System.Drawing.Point(3, 174);
			this.labelHoTenNguoiQuanLy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelHoTenNguoiQuanLy.Name = "labelHoTenNguoiQuanLy";
			this.labelHoTenNguoiQuanLy.Size = new System.Drawing.Size(190, 26);
			this.labelHoTenNguoiQuanLy.TabIndex = 43;
			this.labelHoTenNguoiQuanLy.Text = "Họ tên thủ trưởng";
			// 
			// labelTinhTrang
			// 
			appearance20.TextHAlignAsString = "Left";
			appearance20.TextVAlignAsString = "Middle";
			this.labelTinhTrang.Appearance = appearance20;
			this.labelTinhTrang.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelTinhTrang.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTinhTrang.Location = new System.Drawing.Point(407, 140);
			this.labelTinhTrang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelTinhTrang.Name = "labelTinhTrang";
			this.labelTinhTrang.Size = new System.Drawing.Size(144, 26);
			this.labelTinhTrang.TabIndex = 42;
			this.labelTinhTrang.Text = "Trạng thái";
			// 
			// labelDonViCapCha
			// 
			appearance21.TextHAlignAsString = "Left";
			appearance21.TextVAlignAsString = "Middle";
			this.labelDonViCapCha.Appearance = appearance21;
			this.labelDonViCapCha.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDonViCapCha.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDonViCapCha.Location = new System.Drawing.Point(407, 106);
			this.labelDonViCapCha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDonViCapCha.Name = "labelDonViCapCha";
			this.labelDonViCapCha.Size = new System.Drawing.Size(144, 26);
			this.labelDonViCapCha.TabIndex = 41;
			this.labelDonViCapCha.Text = "Đơn vị cấp cha";
			// 
			// labelDonViCapDonVi
			// 
			appearance22.TextHAlignAsString = "Left";
			appearance22.TextVAlignAsString = "Middle";
			this.labelDonViCapDonVi.Appearance = appearance22;
			this.labelDonViCapDonVi.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDonViCapDonVi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDonViCapDonVi.Location = new System.Drawing.Point(3, 38);
			this.labelDonViCapDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDonViCapDonVi.Name = "labelDonViCapDonVi";
			this.labelDonViCapDonVi.Size = new System.Drawing.Size(190, 26);
			this.labelDonViCapDonVi.TabIndex = 40;
			this.labelDonViCapDonVi.Text = "Cấp đơn vị cha";
			// 
			// labelKhoiQuanLy
			// 
			appearance23.TextHAlignAsString = "Left";
			appearance23.TextVAlignAsString = "Middle";
			this.labelKhoiQuanLy.Appearance = appearance23;
			this.labelKhoiQuanLy.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelKhoiQuanLy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKhoiQuanLy.Location = new System.Drawing.Point(3, 4);
			this.labelKhoiQuanLy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelKhoiQuanLy.Name = "labelKhoiQuanLy";
			this.labelKhoiQuanLy.Size = new System.Drawing.Size(190, 26);
			this.labelKhoiQuanLy.TabIndex = 39;
			this.labelKhoiQuanLy.Text = "Khối quản lý";
			// 
			// labelGhiChu
			// 
			appearance24.TextHAlignAsString = "Center";
			appearance24.TextVAlignAsString = "Middle";
			this.labelGhiChu.Appearance = appearance24;
			this.labelGhiChu.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelGhiChu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGhiChu.ForeColor = System.Drawing.Color.Red;
			this.labelGhiChu.Location = new System.Drawing.Point(202, 396);
			this.labelGhiChu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelGhiChu.Name = "labelGhiChu";
			this.labelGhiChu.Size = new System.Drawing.Size(206, 24);
			this.labelGhiChu.TabIndex = 76;
			this.labelGhiChu.Text = "";
			// 
			// labelLoaiHinhDonVi
			// 
			appearance25.TextHAlignAsString = "Left";
			appearance25.TextVAlignAsString = "Middle";
			this.labelLoaiHinhDonVi.Appearance = appearance25;
			this.labelLoaiHinhDonVi.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelLoaiHinhDonVi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLoaiHinhDonVi.Location = new System.Drawing.Point(407, 38);
			this.labelLoaiHinhDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelLoaiHinhDonVi.Name = "labelLoaiHinhDonVi";
			this.labelLoaiHinhDonVi.Size = new System.Drawing.Size(144, 26);
			this.labelLoaiHinhDonVi.TabIndex = 93;
			this.labelLoaiHinhDonVi.Text = "Loại Đơn vị*";
			// 
			// txtDienThoaiHotro
			// 
			appearance26.BackColorDisabled = System.Drawing.Color.White;
			this.txtDienThoaiHotro.Appearance = appearance26;
			this.txtDienThoaiHotro.AutoSize = false;
			this.txtDienThoaiHotro.BackColor = System.Drawing.Color.White;
			this.txtDienThoaiHotro.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDienThoaiHotro.Location = new System.Drawing.Point(199, 344);
			this.txtDienThoaiHotro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDienThoaiHotro.MaxLength = 255;
			this.txtDienThoaiHotro.Name = "txtDienThoaiHotro";
			this.txtDienThoaiHotro.Size = new System.Drawing.Size(202, 26);
			this.txtDienThoaiHotro.TabIndex = 98;
			// 
			// labelDienThoaiHotro
			// 
			appearance27.TextHAlignAsString = "Left";
			appearance27.TextVAlignAsString = "Middle";
			this.labelDienThoaiHotro.Appearance = appearance27;
			this.labelDienThoaiHotro.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDienThoaiHotro.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDienThoaiHotro.Location = new System.Drawing.Point(3, 344);
			this.labelDienThoaiHotro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDienThoaiHotro.Name = "labelDienThoaiHotro";
			this.labelDienThoaiHotro.Size = new System.Drawing.Size(190, 26);
			this.labelDienThoaiHotro.TabIndex = 100;
			this.labelDienThoaiHotro.Text = "Điện thoại hỗ trợ";
			// 
			// txtFax
			// 
			appearance28.BackColorDisabled = System.Drawing.Color.White;
			this.txtFax.Appearance = appearance28;
			this.txtFax.AutoSize = false;
			this.txtFax.BackColor = System.Drawing.Color.White;
			this.txtFax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFax.Location = new System.Drawing.Point(557, 310);
			this.txtFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtFax.MaxLength = 255;
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(202, 26);
			this.txtFax.TabIndex = 97;
			// 
			// labelFax
			// 
			appearance29.TextHAlignAsString = "Left";
			appearance29.TextVAlignAsString = "Middle";
			this.labelFax.Appearance = appearance29;
			this.labelFax.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelFax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFax.Location = new System.Drawing.Point(407, 310);
			this.labelFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelFax.Name = "labelFax";
			this.labelFax.Size = new System.Drawing.Size(144, 26);
			this.labelFax.TabIndex = 99;
			this.labelFax.Text = "Fax";
			// 
			// txtThongTin3
			// 
			appearance30.BackColorDisabled = System.Drawing.Color.White;
			this.txtThongTin3.Appearance = appearance30;
			this.txtThongTin3.AutoSize = false;
			this.txtThongTin3.BackColor = System.Drawing.Color.White;
			this.txtThongTin3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtThongTin3.Location = new System.Drawing.Point(557, 208);
			this.txtThongTin3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtThongTin3.MaxLength = 255;
			this.txtThongTin3.Name = "txtThongTin3";
			this.txtThongTin3.Size = new System.Drawing.Size(202, 26);
			this.txtThongTin3.TabIndex = 101;
			// 
			// labelThongTin3
			// 
			appearance31.TextHAlignAsString = "Left";
			appearance31.TextVAlignAsString = "Middle";
			this.labelThongTin3.Appearance = appearance31;
			this.labelThongTin3.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelThongTin3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelThongTin3.Location = new System.Drawing.Point(407, 208);
			this.labelThongTin3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelThongTin3.Name = "labelThongTin3";
			this.labelThongTin3.Size = new System.Drawing.Size(144, 26);
			this.labelThongTin3.TabIndex = 102;
			this.labelThongTin3.Text = "";
			// 
			// txtLoaiHinhDonVi
			// 
			appearance32.BackColorDisabled = System.Drawing.Color.White;
			this.txtLoaiHinhDonVi.Appearance = appearance32;
			this.txtLoaiHinhDonVi.AutoSize = false;
			this.txtLoaiHinhDonVi.BackColor = System.Drawing.Color.White;
			this.txtLoaiHinhDonVi.Enabled = false;
			this.txtLoaiHinhDonVi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLoaiHinhDonVi.Location = new System.Drawing.Point(557, 38);
			this.txtLoaiHinhDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtLoaiHinhDonVi.MaxLength = 255;
			this.txtLoaiHinhDonVi.Name = "txtLoaiHinhDonVi";
			this.txtLoaiHinhDonVi.Size = new System.Drawing.Size(202, 26);
			this.txtLoaiHinhDonVi.TabIndex = 107;
			// 
			// cbbHoTenNguoiQuanLy
			// 
			this.cbbHoTenNguoiQuanLy.Enabled = false;
			this.cbbHoTenNguoiQuanLy.Location = new System.Drawing.Point(199, 174);
			this.cbbHoTenNguoiQuanLy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbHoTenNguoiQuanLy.Name = "cbbHoTenNguoiQuanLy";
			this.cbbHoTenNguoiQuanLy.Size = new System.Drawing.Size(202, 26);
			this.cbbHoTenNguoiQuanLy.TabIndex = 108;
			// 
			// cbbThongTin5
			// 
			this.cbbThongTin5.Enabled = false;
			this.cbbThongTin5.Location = new System.Drawing.Point(199, 378);
			this.cbbThongTin5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbThongTin5.Name = "cbbThongTin5";
			this.cbbThongTin5.Size = new System.Drawing.Size(560, 26);
			this.cbbThongTin5.TabIndex = 110;
			// 
			// cbbTinhTrang
			// 
			this.cbbTinhTrang.Enabled = false;
			this.cbbTinhTrang.Location = new System.Drawing.Point(557, 140);
			this.cbbTinhTrang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbTinhTrang.Name = "cbbTinhTrang";
			this.cbbTinhTrang.Size = new System.Drawing.Size(202, 26);
			this.cbbTinhTrang.TabIndex = 111;
			// 
			// cbbTen
			// 
			this.cbbTen.Enabled = false;
			this.cbbTen.Location = new System.Drawing.Point(199, 140);
			this.cbbTen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbTen.Name = "cbbTen";
			this.cbbTen.Size = new System.Drawing.Size(202, 26);
			this.cbbTen.TabIndex = 112;
			// 
			// layoutDonVi
			// 
			this.layoutDonVi.Controls.Add(this.labelKhoiQuanLy);
			this.layoutDonVi.Controls.Add(this.txtKhoiQuanLy);
			this.layoutDonVi.Controls.Add(this.labelDonViCapDonVi);
			this.layoutDonVi.Controls.Add(this.txtDonViCapDonVi);
			this.layoutDonVi.Controls.Add(this.labelLoaiHinhDonVi);
			this.layoutDonVi.Controls.Add(this.txtLoaiHinhDonVi);
			this.layoutDonVi.Controls.Add(this.labelMaDangKy);
			this.layoutDonVi.Controls.Add(this.cbbMaDangKy);
			this.layoutDonVi.Controls.Add(this.labelThongTin1);
			this.layoutDonVi.Controls.Add(this.cbbThongTin1);
			this.layoutDonVi.Controls.Add(this.labelThongTin2);
			this.layoutDonVi.Controls.Add(this.cbbThongTin2);
			this.layoutDonVi.Controls.Add(this.labelDonViCapCha);
			this.layoutDonVi.Controls.Add(this.txtDonViCapCha);
			this.layoutDonVi.Controls.Add(this.labelTen);
			this.layoutDonVi.Controls.Add(this.cbbTen);
			this.layoutDonVi.Controls.Add(this.labelTinhTrang);
			this.layoutDonVi.Controls.Add(this.cbbTinhTrang);
			this.layoutDonVi.Controls.Add(this.labelHoTenNguoiQuanLy);
			this.layoutDonVi.Controls.Add(this.cbbHoTenNguoiQuanLy);
			this.layoutDonVi.Controls.Add(this.labelVietTat);
			this.layoutDonVi.Controls.Add(this.txtVietTat);
			this.layoutDonVi.Controls.Add(this.labelChucVu);
			this.layoutDonVi.Controls.Add(this.txtChucVu);
			this.layoutDonVi.Controls.Add(this.labelThongTin3);
			this.layoutDonVi.Controls.Add(this.txtThongTin3);
			this.layoutDonVi.Controls.Add(this.labelThongTin4);
			this.layoutDonVi.Controls.Add(this.txtThongTin4);
			this.layoutDonVi.Controls.Add(this.labelHanhChinh);
			this.layoutDonVi.Controls.Add(this.txtHanhChinh);
			this.layoutDonVi.Controls.Add(this.labelDonViTrucThuoc);
			this.layoutDonVi.Controls.Add(this.txtDonViTrucThuoc);
			this.layoutDonVi.Controls.Add(this.labelStringee);
			this.layoutDonVi.Controls.Add(this.txtStringee);
			this.layoutDonVi.Controls.Add(this.labelDienThoai);
			this.layoutDonVi.Controls.Add(this.txtDienThoai);
			this.layoutDonVi.Controls.Add(this.labelFax);
			this.layoutDonVi.Controls.Add(this.txtFax);
			this.layoutDonVi.Controls.Add(this.labelDienThoaiHotro);
			this.layoutDonVi.Controls.Add(this.txtDienThoaiHotro);
			this.layoutDonVi.Controls.Add(this.labelTenDangNhapPM);
			this.layoutDonVi.Controls.Add(this.txtTenDangNhapPM);
			this.layoutDonVi.Controls.Add(this.labelThongTin5);
			this.layoutDonVi.Controls.Add(this.cbbThongTin5);
			this.layoutDonVi.Controls.Add(this.labelDiaChi);
			this.layoutDonVi.Controls.Add(this.cbbDiaChi);
			this.layoutDonVi.Controls.Add(this.btnDiaChi);
			this.layoutDonVi.Controls.Add(this.labelTenNDKQ);
			this.layoutDonVi.Location = new System.Drawing.Point(3, 4);
			this.layoutDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.layoutDonVi.Name = "layoutDonVi";
			this.layoutDonVi.Size = new System.Drawing.Size(794, 375);
			this.layoutDonVi.TabIndex = 113;
			// 
			// labelMaDangKy
			// 
			appearance33.TextHAlignAsString = "Left";
			appearance33.TextVAlignAsString = "Middle";
			this.labelMaDangKy.Appearance = appearance33;
			this.labelMaDangKy.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelMaDangKy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMaDangKy.Location = new System.Drawing.Point(3, 72);
			this.labelMaDangKy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelMaDangKy.Name = "labelMaDangKy";
			this.labelMaDangKy.Size = new System.Drawing.Size(190, 26);
			this.labelMaDangKy.TabIndex = 132;
			this.labelMaDangKy.Text = "Ngày chốt BC*";
			// 
			// cbbMaDangKy
			// 
			this.cbbMaDangKy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbbMaDangKy.Enabled = false;
			this.cbbMaDangKy.Location = new System.Drawing.Point(199, 72);
			this.cbbMaDangKy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbMaDangKy.Name = "cbbMaDangKy";
			this.cbbMaDangKy.Size = new System.Drawing.Size(202, 26);
			this.cbbMaDangKy.TabIndex = 133;
			this.cbbMaDangKy.ValueChanged += new System.EventHandler(this.cbbMaDangKy_ValueChanged);
			// 
			// labelThongTin1
			// 
			appearance34.TextHAlignAsString = "Left";
			appearance34.TextVAlignAsString = "Middle";
			this.labelThongTin1.Appearance = appearance34;
			this.labelThongTin1.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelThongTin1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelThongTin1.Location = new System.Drawing.Point(407, 72);
			this.labelThongTin1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelThongTin1.Name = "labelThongTin1";
			this.labelThongTin1.Size = new System.Drawing.Size(144, 26);
			this.labelThongTin1.TabIndex = 132;
			this.labelThongTin1.Text = "";
			// 
			// cbbThongTin1
			// 
			this.cbbThongTin1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbbThongTin1.Enabled = false;
			this.cbbThongTin1.Location = new System.Drawing.Point(557, 72);
			this.cbbThongTin1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbThongTin1.Name = "cbbThongTin1";
			this.cbbThongTin1.Size = new System.Drawing.Size(202, 26);
			this.cbbThongTin1.TabIndex = 133;
			this.cbbThongTin1.ValueChanged += new System.EventHandler(this.cbbThongTin1_ValueChanged);
			// 
			// labelThongTin2
			// 
			appearance35.TextHAlignAsString = "Left";
			appearance35.TextVAlignAsString = "Middle";
			this.labelThongTin2.Appearance = appearance35;
			this.labelThongTin2.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelThongTin2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelThongTin2.Location = new System.Drawing.Point(3, 106);
			this.labelThongTin2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelThongTin2.Name = "labelThongTin2";
			this.labelThongTin2.Size = new System.Drawing.Size(190, 26);
			this.labelThongTin2.TabIndex = 130;
			this.labelThongTin2.Text = "";
			// 
			// cbbThongTin2
			// 
			this.cbbThongTin2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbbThongTin2.Enabled = false;
			this.cbbThongTin2.Location = new System.Drawing.Point(199, 106);
			this.cbbThongTin2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbThongTin2.Name = "cbbThongTin2";
			this.cbbThongTin2.Size = new System.Drawing.Size(202, 26);
			this.cbbThongTin2.TabIndex = 131;
			// 
			// txtVietTat
			// 
			appearance36.BackColorDisabled = System.Drawing.Color.White;
			this.txtVietTat.Appearance = appearance36;
			this.txtVietTat.AutoSize = false;
			this.txtVietTat.BackColor = System.Drawing.Color.White;
			this.txtVietTat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVietTat.Location = new System.Drawing.Point(557, 174);
			this.txtVietTat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtVietTat.MaxLength = 255;
			this.txtVietTat.Name = "txtVietTat";
			this.txtVietTat.Size = new System.Drawing.Size(202, 26);
			this.txtVietTat.TabIndex = 121;
			// 
			// txtChucVu
			// 
			this.txtChucVu.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
			this.txtChucVu.InputMask = "cccccccccc";
			this.txtChucVu.Location = new System.Drawing.Point(199, 207);
			this.txtChucVu.Name = "txtChucVu";
			this.txtChucVu.Size = new System.Drawing.Size(202, 25);
			this.txtChucVu.TabIndex = 128;
			// 
			// txtThongTin4
			// 
			this.txtThongTin4.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
			this.txtThongTin4.InputMask = "cccccccccc";
			this.txtThongTin4.Location = new System.Drawing.Point(199, 241);
			this.txtThongTin4.Name = "txtThongTin4";
			this.txtThongTin4.Size = new System.Drawing.Size(202, 25);
			this.txtThongTin4.TabIndex = 129;
			// 
			// labelDiaChi
			// 
			appearance37.TextHAlignAsString = "Left";
			appearance37.TextVAlignAsString = "Middle";
			this.labelDiaChi.Appearance = appearance37;
			this.labelDiaChi.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDiaChi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDiaChi.Location = new System.Drawing.Point(3, 412);
			this.labelDiaChi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelDiaChi.Name = "labelDiaChi";
			this.labelDiaChi.Size = new System.Drawing.Size(190, 26);
			this.labelDiaChi.TabIndex = 121;
			this.labelDiaChi.Text = "Địa chỉ*";
			// 
			// cbbDiaChi
			// 
			this.cbbDiaChi.Enabled = false;
			this.cbbDiaChi.Location = new System.Drawing.Point(199, 412);
			this.cbbDiaChi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbbDiaChi.Name = "cbbDiaChi";
			this.cbbDiaChi.Size = new System.Drawing.Size(473, 26);
			this.cbbDiaChi.TabIndex = 122;
			// 
			// btnDiaChi
			// 
			this.btnDiaChi.Location = new System.Drawing.Point(678, 411);
			this.btnDiaChi.Name = "btnDiaChi";
			this.btnDiaChi.Size = new System.Drawing.Size(81, 27);
			this.btnDiaChi.TabIndex = 123;
			this.btnDiaChi.Text = "";
			// 
			// labelTenNDKQ
			// 
			appearance38.TextHAlignAsString = "Left";
			appearance38.TextVAlignAsString = "Middle";
			this.labelTenNDKQ.Appearance = appearance38;
			this.labelTenNDKQ.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelTenNDKQ.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTenNDKQ.Location = new System.Drawing.Point(3, 446);
			this.labelTenNDKQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelTenNDKQ.Name = "labelTenNDKQ";
			this.labelTenNDKQ.Size = new System.Drawing.Size(190, 26);
			this.labelTenNDKQ.TabIndex = 114;
			this.labelTenNDKQ.Text = "Tên NDQH - KQ Tra cứu WF";
			// 
			// ThongTinChungHCM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutDonVi);
			this.Controls.Add(this.labelGhiChu);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ThongTinChungHCM";
			this.Size = new System.Drawing.Size(801, 514);
			((System.ComponentModel.ISupportInitialize)(this.txtStringee)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViTrucThuoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTenDangNhapPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHanhChinh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViCapCha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDonViCapDonVi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKhoiQuanLy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDienThoaiHotro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoaiHinhDonVi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbHoTenNguoiQuanLy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbTinhTrang)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbTen)).EndInit();
			this.layoutDonVi.ResumeLayout(false);
			this.layoutDonVi.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbMaDangKy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbThongTin2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVietTat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbDiaChi)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
