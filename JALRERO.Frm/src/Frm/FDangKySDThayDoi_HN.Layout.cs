namespace JALRERO.Frm.Frm
{
    // Layout of the change screen over the fields FDangKySDThayDoi_HN.cs declares; FDangKySDThayDoi_HN.Designer.cs is
    // another layout whose handlers (Click_Button_DangKy, Click_Button_XuatBaoCao) exist nowhere.
    partial class FDangKySDThayDoi_HN
    {
        /// <summary>Required designer method.</summary>
        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaCoQuanJALRERO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cboCoQuanJALRERO = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayCapNhat = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiLienHe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cboTinhThanh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiKy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenCoQuanCap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayHieuLuc = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayHetHieuLuc = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayRaQD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoDinhDanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiKyMoi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCoQuanCapMoi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerialMoi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayHieuLucMoi = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayHetHieuLucMoi = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChiMoi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDienThoaiMoi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.cboTinhThanhMoi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayCapNhatMoi = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnLayChungThu = new Infragistics.Win.Misc.UltraButton();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraLabel1
            //
            this.ultraLabel1.Location = new System.Drawing.Point(16, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Thông tin đã đăng ký";
            //
            // txtMaCoQuanJALRERO
            //
            this.txtMaCoQuanJALRERO.Location = new System.Drawing.Point(240, 16);
            this.txtMaCoQuanJALRERO.Name = "txtMaCoQuanJALRERO";
            this.txtMaCoQuanJALRERO.Size = new System.Drawing.Size(460, 22);
            this.txtMaCoQuanJALRERO.TabIndex = 1;
            //
            // ultraLabel3
            //
            this.ultraLabel3.Location = new System.Drawing.Point(16, 49);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Cơ quan BHXH quản lý";
            //
            // cboCoQuanJALRERO
            //
            this.cboCoQuanJALRERO.Location = new System.Drawing.Point(240, 46);
            this.cboCoQuanJALRERO.Name = "cboCoQuanJALRERO";
            this.cboCoQuanJALRERO.Size = new System.Drawing.Size(460, 22);
            this.cboCoQuanJALRERO.TabIndex = 3;
            //
            // ultraLabel4
            //
            this.ultraLabel4.Location = new System.Drawing.Point(16, 79);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "Tên đơn vị";
            //
            // txtTenDonVi
            //
            this.txtTenDonVi.Location = new System.Drawing.Point(240, 76);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.Size = new System.Drawing.Size(460, 22);
            this.txtTenDonVi.TabIndex = 5;
            //
            // ultraLabel5
            //
            this.ultraLabel5.Location = new System.Drawing.Point(16, 109);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Mã đơn vị";
            //
            // txtMaDonVi
            //
            this.txtMaDonVi.Location = new System.Drawing.Point(240, 106);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(460, 22);
            this.txtMaDonVi.TabIndex = 7;
            //
            // ultraLabel6
            //
            this.ultraLabel6.Location = new System.Drawing.Point(16, 139);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Địa chỉ";
            //
            // txtDiaChi
            //
            this.txtDiaChi.Location = new System.Drawing.Point(240, 136);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(460, 22);
            this.txtDiaChi.TabIndex = 9;
            //
            // ultraLabel7
            //
            this.ultraLabel7.Location = new System.Drawing.Point(16, 169);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Ngày cập nhật";
            //
            // dtpNgayCapNhat
            //
            this.dtpNgayCapNhat.Location = new System.Drawing.Point(240, 166);
            this.dtpNgayCapNhat.Name = "dtpNgayCapNhat";
            this.dtpNgayCapNhat.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayCapNhat.TabIndex = 11;
            //
            // ultraLabel8
            //
            this.ultraLabel8.Location = new System.Drawing.Point(16, 199);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "Người giao dịch";
            //
            // txtNguoiLienHe
            //
            this.txtNguoiLienHe.Location = new System.Drawing.Point(240, 196);
            this.txtNguoiLienHe.Name = "txtNguoiLienHe";
            this.txtNguoiLienHe.Size = new System.Drawing.Size(460, 22);
            this.txtNguoiLienHe.TabIndex = 13;
            //
            // ultraLabel9
            //
            this.ultraLabel9.Location = new System.Drawing.Point(16, 229);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel9.TabIndex = 14;
            this.ultraLabel9.Text = "Tỉnh/thành phố cấp giấy tờ";
            //
            // cboTinhThanh
            //
            this.cboTinhThanh.Location = new System.Drawing.Point(240, 226);
            this.cboTinhThanh.Name = "cboTinhThanh";
            this.cboTinhThanh.Size = new System.Drawing.Size(460, 22);
            this.cboTinhThanh.TabIndex = 15;
            //
            // ultraLabel10
            //
            this.ultraLabel10.Location = new System.Drawing.Point(16, 259);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "Số điện thoại";
            //
            // txtDienThoai
            //
            this.txtDienThoai.Location = new System.Drawing.Point(240, 256);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(460, 22);
            this.txtDienThoai.TabIndex = 17;
            //
            // ultraLabel12
            //
            this.ultraLabel12.Location = new System.Drawing.Point(16, 289);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel12.TabIndex = 18;
            this.ultraLabel12.Text = "Email";
            //
            // txtEmail
            //
            this.txtEmail.Location = new System.Drawing.Point(240, 286);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(460, 22);
            this.txtEmail.TabIndex = 19;
            //
            // ultraLabel17
            //
            this.ultraLabel17.Location = new System.Drawing.Point(16, 319);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel17.TabIndex = 20;
            this.ultraLabel17.Text = "Tên chủ thể chứng thư số";
            //
            // txtNguoiKy
            //
            this.txtNguoiKy.Location = new System.Drawing.Point(240, 316);
            this.txtNguoiKy.Name = "txtNguoiKy";
            this.txtNguoiKy.Size = new System.Drawing.Size(460, 22);
            this.txtNguoiKy.TabIndex = 21;
            //
            // ultraLabel14
            //
            this.ultraLabel14.Location = new System.Drawing.Point(16, 349);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel14.TabIndex = 22;
            this.ultraLabel14.Text = "Tổ chức cấp chứng thư số";
            //
            // txtTenCoQuanCap
            //
            this.txtTenCoQuanCap.Location = new System.Drawing.Point(240, 346);
            this.txtTenCoQuanCap.Name = "txtTenCoQuanCap";
            this.txtTenCoQuanCap.Size = new System.Drawing.Size(460, 22);
            this.txtTenCoQuanCap.TabIndex = 23;
            //
            // ultraLabel16
            //
            this.ultraLabel16.Location = new System.Drawing.Point(16, 379);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel16.TabIndex = 24;
            this.ultraLabel16.Text = "Số serial chứng thư số";
            //
            // txtSoSerial
            //
            this.txtSoSerial.Location = new System.Drawing.Point(240, 376);
            this.txtSoSerial.Name = "txtSoSerial";
            this.txtSoSerial.Size = new System.Drawing.Size(460, 22);
            this.txtSoSerial.TabIndex = 25;
            //
            // ultraLabel13
            //
            this.ultraLabel13.Location = new System.Drawing.Point(16, 409);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel13.TabIndex = 26;
            this.ultraLabel13.Text = "Hiệu lực từ ngày";
            //
            // dtpNgayHieuLuc
            //
            this.dtpNgayHieuLuc.Location = new System.Drawing.Point(240, 406);
            this.dtpNgayHieuLuc.Name = "dtpNgayHieuLuc";
            this.dtpNgayHieuLuc.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayHieuLuc.TabIndex = 27;
            //
            // ultraLabel11
            //
            this.ultraLabel11.Location = new System.Drawing.Point(16, 439);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel11.TabIndex = 28;
            this.ultraLabel11.Text = "Hiệu lực đến ngày";
            //
            // dtpNgayHetHieuLuc
            //
            this.dtpNgayHetHieuLuc.Location = new System.Drawing.Point(240, 436);
            this.dtpNgayHetHieuLuc.Name = "dtpNgayHetHieuLuc";
            this.dtpNgayHetHieuLuc.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayHetHieuLuc.TabIndex = 29;
            //
            // ultraLabel15
            //
            this.ultraLabel15.Location = new System.Drawing.Point(16, 469);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel15.TabIndex = 30;
            this.ultraLabel15.Text = "Ngày đăng ký";
            //
            // dtpNgayRaQD
            //
            this.dtpNgayRaQD.Location = new System.Drawing.Point(240, 466);
            this.dtpNgayRaQD.Name = "dtpNgayRaQD";
            this.dtpNgayRaQD.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayRaQD.TabIndex = 31;
            //
            // ultraLabel19
            //
            this.ultraLabel19.Location = new System.Drawing.Point(16, 499);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel19.TabIndex = 32;
            this.ultraLabel19.Text = "Thông tin thay đổi: mã số thuế";
            //
            // txtMaSoThue
            //
            this.txtMaSoThue.Location = new System.Drawing.Point(240, 496);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(460, 22);
            this.txtMaSoThue.TabIndex = 33;
            //
            // ultraLabel31
            //
            this.ultraLabel31.Location = new System.Drawing.Point(16, 529);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel31.TabIndex = 34;
            this.ultraLabel31.Text = "Số định danh";
            //
            // txtSoDinhDanh
            //
            this.txtSoDinhDanh.Location = new System.Drawing.Point(240, 526);
            this.txtSoDinhDanh.Name = "txtSoDinhDanh";
            this.txtSoDinhDanh.Size = new System.Drawing.Size(460, 22);
            this.txtSoDinhDanh.TabIndex = 35;
            //
            // ultraLabel20
            //
            this.ultraLabel20.Location = new System.Drawing.Point(16, 559);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel20.TabIndex = 36;
            this.ultraLabel20.Text = "Tên chủ thể chứng thư số mới";
            //
            // txtNguoiKyMoi
            //
            this.txtNguoiKyMoi.Location = new System.Drawing.Point(240, 556);
            this.txtNguoiKyMoi.Name = "txtNguoiKyMoi";
            this.txtNguoiKyMoi.Size = new System.Drawing.Size(460, 22);
            this.txtNguoiKyMoi.TabIndex = 37;
            //
            // ultraLabel23
            //
            this.ultraLabel23.Location = new System.Drawing.Point(16, 589);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel23.TabIndex = 38;
            this.ultraLabel23.Text = "Tổ chức cấp chứng thư số mới";
            //
            // txtCoQuanCapMoi
            //
            this.txtCoQuanCapMoi.Location = new System.Drawing.Point(240, 586);
            this.txtCoQuanCapMoi.Name = "txtCoQuanCapMoi";
            this.txtCoQuanCapMoi.Size = new System.Drawing.Size(460, 22);
            this.txtCoQuanCapMoi.TabIndex = 39;
            //
            // ultraLabel25
            //
            this.ultraLabel25.Location = new System.Drawing.Point(16, 619);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel25.TabIndex = 40;
            this.ultraLabel25.Text = "Số serial chứng thư số mới";
            //
            // txtSoSerialMoi
            //
            this.txtSoSerialMoi.Location = new System.Drawing.Point(240, 616);
            this.txtSoSerialMoi.Name = "txtSoSerialMoi";
            this.txtSoSerialMoi.Size = new System.Drawing.Size(460, 22);
            this.txtSoSerialMoi.TabIndex = 41;
            //
            // ultraLabel29
            //
            this.ultraLabel29.Location = new System.Drawing.Point(16, 649);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel29.TabIndex = 42;
            this.ultraLabel29.Text = "Hiệu lực từ ngày";
            //
            // dtpNgayHieuLucMoi
            //
            this.dtpNgayHieuLucMoi.Location = new System.Drawing.Point(240, 646);
            this.dtpNgayHieuLucMoi.Name = "dtpNgayHieuLucMoi";
            this.dtpNgayHieuLucMoi.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayHieuLucMoi.TabIndex = 43;
            //
            // ultraLabel27
            //
            this.ultraLabel27.Location = new System.Drawing.Point(16, 679);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel27.TabIndex = 44;
            this.ultraLabel27.Text = "Hiệu lực đến ngày";
            //
            // dtpNgayHetHieuLucMoi
            //
            this.dtpNgayHetHieuLucMoi.Location = new System.Drawing.Point(240, 676);
            this.dtpNgayHetHieuLucMoi.Name = "dtpNgayHetHieuLucMoi";
            this.dtpNgayHetHieuLucMoi.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayHetHieuLucMoi.TabIndex = 45;
            //
            // ultraLabel24
            //
            this.ultraLabel24.Location = new System.Drawing.Point(16, 709);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel24.TabIndex = 46;
            this.ultraLabel24.Text = "Địa chỉ mới";
            //
            // txtDiaChiMoi
            //
            this.txtDiaChiMoi.Location = new System.Drawing.Point(240, 706);
            this.txtDiaChiMoi.Name = "txtDiaChiMoi";
            this.txtDiaChiMoi.Size = new System.Drawing.Size(460, 22);
            this.txtDiaChiMoi.TabIndex = 47;
            //
            // ultraLabel26
            //
            this.ultraLabel26.Location = new System.Drawing.Point(16, 739);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel26.TabIndex = 48;
            this.ultraLabel26.Text = "Số điện thoại mới";
            //
            // txtDienThoaiMoi
            //
            this.txtDienThoaiMoi.Location = new System.Drawing.Point(240, 736);
            this.txtDienThoaiMoi.Name = "txtDienThoaiMoi";
            this.txtDienThoaiMoi.Size = new System.Drawing.Size(460, 22);
            this.txtDienThoaiMoi.TabIndex = 49;
            //
            // ultraLabel21
            //
            this.ultraLabel21.Location = new System.Drawing.Point(16, 769);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel21.TabIndex = 50;
            this.ultraLabel21.Text = "Tỉnh/thành phố mới";
            //
            // cboTinhThanhMoi
            //
            this.cboTinhThanhMoi.Location = new System.Drawing.Point(240, 766);
            this.cboTinhThanhMoi.Name = "cboTinhThanhMoi";
            this.cboTinhThanhMoi.Size = new System.Drawing.Size(460, 22);
            this.cboTinhThanhMoi.TabIndex = 51;
            //
            // ultraLabel22
            //
            this.ultraLabel22.Location = new System.Drawing.Point(16, 799);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(220, 20);
            this.ultraLabel22.TabIndex = 52;
            this.ultraLabel22.Text = "Ngày thay đổi";
            //
            // dtpNgayCapNhatMoi
            //
            this.dtpNgayCapNhatMoi.Location = new System.Drawing.Point(240, 796);
            this.dtpNgayCapNhatMoi.Name = "dtpNgayCapNhatMoi";
            this.dtpNgayCapNhatMoi.Size = new System.Drawing.Size(160, 22);
            this.dtpNgayCapNhatMoi.TabIndex = 53;
            //
            // btnLayChungThu
            //
            this.btnLayChungThu.Location = new System.Drawing.Point(240, 836);
            this.btnLayChungThu.Name = "btnLayChungThu";
            this.btnLayChungThu.Size = new System.Drawing.Size(140, 28);
            this.btnLayChungThu.TabIndex = 100;
            this.btnLayChungThu.Text = "Lấy chứng thư số";
            this.btnLayChungThu.Click += new System.EventHandler(this.OnLayChungThuClick);
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(390, 836);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 28);
            this.btnSave.TabIndex = 101;
            this.btnSave.Text = "Gửi thay đổi";
            this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.txtMaCoQuanJALRERO);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.cboCoQuanJALRERO);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.txtTenDonVi);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.txtMaDonVi);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.txtDiaChi);
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Controls.Add(this.dtpNgayCapNhat);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.txtNguoiLienHe);
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.cboTinhThanh);
            this.panel1.Controls.Add(this.ultraLabel9);
            this.panel1.Controls.Add(this.txtDienThoai);
            this.panel1.Controls.Add(this.ultraLabel10);
            this.panel1.Controls.Add(this.txtEmail);
            this.panel1.Controls.Add(this.ultraLabel12);
            this.panel1.Controls.Add(this.txtNguoiKy);
            this.panel1.Controls.Add(this.ultraLabel17);
            this.panel1.Controls.Add(this.txtTenCoQuanCap);
            this.panel1.Controls.Add(this.ultraLabel14);
            this.panel1.Controls.Add(this.txtSoSerial);
            this.panel1.Controls.Add(this.ultraLabel16);
            this.panel1.Controls.Add(this.dtpNgayHieuLuc);
            this.panel1.Controls.Add(this.ultraLabel13);
            this.panel1.Controls.Add(this.dtpNgayHetHieuLuc);
            this.panel1.Controls.Add(this.ultraLabel11);
            this.panel1.Controls.Add(this.dtpNgayRaQD);
            this.panel1.Controls.Add(this.ultraLabel15);
            this.panel1.Controls.Add(this.txtMaSoThue);
            this.panel1.Controls.Add(this.ultraLabel19);
            this.panel1.Controls.Add(this.txtSoDinhDanh);
            this.panel1.Controls.Add(this.ultraLabel31);
            this.panel1.Controls.Add(this.txtNguoiKyMoi);
            this.panel1.Controls.Add(this.ultraLabel20);
            this.panel1.Controls.Add(this.txtCoQuanCapMoi);
            this.panel1.Controls.Add(this.ultraLabel23);
            this.panel1.Controls.Add(this.txtSoSerialMoi);
            this.panel1.Controls.Add(this.ultraLabel25);
            this.panel1.Controls.Add(this.dtpNgayHieuLucMoi);
            this.panel1.Controls.Add(this.ultraLabel29);
            this.panel1.Controls.Add(this.dtpNgayHetHieuLucMoi);
            this.panel1.Controls.Add(this.ultraLabel27);
            this.panel1.Controls.Add(this.txtDiaChiMoi);
            this.panel1.Controls.Add(this.ultraLabel24);
            this.panel1.Controls.Add(this.txtDienThoaiMoi);
            this.panel1.Controls.Add(this.ultraLabel26);
            this.panel1.Controls.Add(this.cboTinhThanhMoi);
            this.panel1.Controls.Add(this.ultraLabel21);
            this.panel1.Controls.Add(this.dtpNgayCapNhatMoi);
            this.panel1.Controls.Add(this.ultraLabel22);
            this.panel1.Controls.Add(this.btnLayChungThu);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 886);
            this.panel1.TabIndex = 0;
            //
            // FDangKySDThayDoi_HN
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 886);
            this.Controls.Add(this.panel1);
            this.Name = "FDangKySDThayDoi_HN";
            this.Text = "Thay đổi thông tin đăng ký sử dụng dịch vụ giao dịch điện tử";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
