namespace JALRERO.Frm
{
    // Designer code of the Hà Nội e-service registration screen (fields named as its handlers in .2/.4 use them).
    partial class FDangKySD_HN
    {
        /// <summary>Required designer method.</summary>
        private void InitializeComponent()
        {
            this.lblMaDonVi = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenDonVi = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMaSoThue = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCoQuanQuanLy = new Infragistics.Win.Misc.UltraLabel();
            this.txtCoQuanQuanLy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenChuThe = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuTheCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblToChucCap = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenToChucCKS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoSerial = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerialCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTuNgay = new Infragistics.Win.Misc.UltraLabel();
            this.dtThoiHanTu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDenNgay = new Infragistics.Win.Misc.UltraLabel();
            this.dtThoiHanDen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblEmail = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoDienThoai = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNguoiGiaoDich = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiGiaoDich = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoCMND = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoCMND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgayCapCMND = new Infragistics.Win.Misc.UltraLabel();
            this.dtNgayCapCMND = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNoiCapCMND = new Infragistics.Win.Misc.UltraLabel();
            this.cboNoiCapCMND = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnDocChungThu = new Infragistics.Win.Misc.UltraButton();
            this.btnDangKy = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMaDonVi
            //
            this.lblMaDonVi.Location = new System.Drawing.Point(16, 19);
            this.lblMaDonVi.Name = "lblMaDonVi";
            this.lblMaDonVi.Size = new System.Drawing.Size(220, 20);
            this.lblMaDonVi.TabIndex = 0;
            this.lblMaDonVi.Text = "Mã đơn vị";
            //
            // txtMaDonVi
            //
            this.txtMaDonVi.Location = new System.Drawing.Point(240, 16);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(460, 22);
            this.txtMaDonVi.TabIndex = 1;
            //
            // lblTenDonVi
            //
            this.lblTenDonVi.Location = new System.Drawing.Point(16, 49);
            this.lblTenDonVi.Name = "lblTenDonVi";
            this.lblTenDonVi.Size = new System.Drawing.Size(220, 20);
            this.lblTenDonVi.TabIndex = 2;
            this.lblTenDonVi.Text = "Tên đơn vị";
            //
            // txtTenDonVi
            //
            this.txtTenDonVi.Location = new System.Drawing.Point(240, 46);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.Size = new System.Drawing.Size(460, 22);
            this.txtTenDonVi.TabIndex = 3;
            //
            // lblMaSoThue
            //
            this.lblMaSoThue.Location = new System.Drawing.Point(16, 79);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Size = new System.Drawing.Size(220, 20);
            this.lblMaSoThue.TabIndex = 4;
            this.lblMaSoThue.Text = "Mã số thuế";
            //
            // txtMaSoThue
            //
            this.txtMaSoThue.Location = new System.Drawing.Point(240, 76);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(460, 22);
            this.txtMaSoThue.TabIndex = 5;
            //
            // lblCoQuanQuanLy
            //
            this.lblCoQuanQuanLy.Location = new System.Drawing.Point(16, 109);
            this.lblCoQuanQuanLy.Name = "lblCoQuanQuanLy";
            this.lblCoQuanQuanLy.Size = new System.Drawing.Size(220, 20);
            this.lblCoQuanQuanLy.TabIndex = 6;
            this.lblCoQuanQuanLy.Text = "Cơ quan BHXH quản lý";
            //
            // txtCoQuanQuanLy
            //
            this.txtCoQuanQuanLy.Location = new System.Drawing.Point(240, 106);
            this.txtCoQuanQuanLy.Name = "txtCoQuanQuanLy";
            this.txtCoQuanQuanLy.Size = new System.Drawing.Size(460, 22);
            this.txtCoQuanQuanLy.TabIndex = 7;
            //
            // lblTenChuThe
            //
            this.lblTenChuThe.Location = new System.Drawing.Point(16, 139);
            this.lblTenChuThe.Name = "lblTenChuThe";
            this.lblTenChuThe.Size = new System.Drawing.Size(220, 20);
            this.lblTenChuThe.TabIndex = 8;
            this.lblTenChuThe.Text = "Tên chủ thể chứng thư số";
            //
            // txtTenChuTheCTS
            //
            this.txtTenChuTheCTS.Location = new System.Drawing.Point(240, 136);
            this.txtTenChuTheCTS.Name = "txtTenChuTheCTS";
            this.txtTenChuTheCTS.Size = new System.Drawing.Size(460, 22);
            this.txtTenChuTheCTS.TabIndex = 9;
            //
            // lblToChucCap
            //
            this.lblToChucCap.Location = new System.Drawing.Point(16, 169);
            this.lblToChucCap.Name = "lblToChucCap";
            this.lblToChucCap.Size = new System.Drawing.Size(220, 20);
            this.lblToChucCap.TabIndex = 10;
            this.lblToChucCap.Text = "Tổ chức cấp chứng thư số";
            //
            // txtTenToChucCKS
            //
            this.txtTenToChucCKS.Location = new System.Drawing.Point(240, 166);
            this.txtTenToChucCKS.Name = "txtTenToChucCKS";
            this.txtTenToChucCKS.Size = new System.Drawing.Size(460, 22);
            this.txtTenToChucCKS.TabIndex = 11;
            //
            // lblSoSerial
            //
            this.lblSoSerial.Location = new System.Drawing.Point(16, 199);
            this.lblSoSerial.Name = "lblSoSerial";
            this.lblSoSerial.Size = new System.Drawing.Size(220, 20);
            this.lblSoSerial.TabIndex = 12;
            this.lblSoSerial.Text = "Số serial chứng thư số";
            //
            // txtSoSerialCTS
            //
            this.txtSoSerialCTS.Location = new System.Drawing.Point(240, 196);
            this.txtSoSerialCTS.Name = "txtSoSerialCTS";
            this.txtSoSerialCTS.Size = new System.Drawing.Size(460, 22);
            this.txtSoSerialCTS.TabIndex = 13;
            //
            // lblTuNgay
            //
            this.lblTuNgay.Location = new System.Drawing.Point(16, 229);
            this.lblTuNgay.Name = "lblTuNgay";
            this.lblTuNgay.Size = new System.Drawing.Size(220, 20);
            this.lblTuNgay.TabIndex = 14;
            this.lblTuNgay.Text = "Hiệu lực từ ngày";
            //
            // dtThoiHanTu
            //
            this.dtThoiHanTu.Location = new System.Drawing.Point(240, 226);
            this.dtThoiHanTu.Name = "dtThoiHanTu";
            this.dtThoiHanTu.Size = new System.Drawing.Size(160, 22);
            this.dtThoiHanTu.TabIndex = 15;
            //
            // lblDenNgay
            //
            this.lblDenNgay.Location = new System.Drawing.Point(16, 259);
            this.lblDenNgay.Name = "lblDenNgay";
            this.lblDenNgay.Size = new System.Drawing.Size(220, 20);
            this.lblDenNgay.TabIndex = 16;
            this.lblDenNgay.Text = "Hiệu lực đến ngày";
            //
            // dtThoiHanDen
            //
            this.dtThoiHanDen.Location = new System.Drawing.Point(240, 256);
            this.dtThoiHanDen.Name = "dtThoiHanDen";
            this.dtThoiHanDen.Size = new System.Drawing.Size(160, 22);
            this.dtThoiHanDen.TabIndex = 17;
            //
            // lblEmail
            //
            this.lblEmail.Location = new System.Drawing.Point(16, 289);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(220, 20);
            this.lblEmail.TabIndex = 18;
            this.lblEmail.Text = "Email";
            //
            // txtEmail
            //
            this.txtEmail.Location = new System.Drawing.Point(240, 286);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(460, 22);
            this.txtEmail.TabIndex = 19;
            //
            // lblSoDienThoai
            //
            this.lblSoDienThoai.Location = new System.Drawing.Point(16, 319);
            this.lblSoDienThoai.Name = "lblSoDienThoai";
            this.lblSoDienThoai.Size = new System.Drawing.Size(220, 20);
            this.lblSoDienThoai.TabIndex = 20;
            this.lblSoDienThoai.Text = "Số điện thoại";
            //
            // txtSoDienThoai
            //
            this.txtSoDienThoai.Location = new System.Drawing.Point(240, 316);
            this.txtSoDienThoai.Name = "txtSoDienThoai";
            this.txtSoDienThoai.Size = new System.Drawing.Size(460, 22);
            this.txtSoDienThoai.TabIndex = 21;
            //
            // lblNguoiGiaoDich
            //
            this.lblNguoiGiaoDich.Location = new System.Drawing.Point(16, 349);
            this.lblNguoiGiaoDich.Name = "lblNguoiGiaoDich";
            this.lblNguoiGiaoDich.Size = new System.Drawing.Size(220, 20);
            this.lblNguoiGiaoDich.TabIndex = 22;
            this.lblNguoiGiaoDich.Text = "Người giao dịch";
            //
            // txtNguoiGiaoDich
            //
            this.txtNguoiGiaoDich.Location = new System.Drawing.Point(240, 346);
            this.txtNguoiGiaoDich.Name = "txtNguoiGiaoDich";
            this.txtNguoiGiaoDich.Size = new System.Drawing.Size(460, 22);
            this.txtNguoiGiaoDich.TabIndex = 23;
            //
            // lblSoCMND
            //
            this.lblSoCMND.Location = new System.Drawing.Point(16, 379);
            this.lblSoCMND.Name = "lblSoCMND";
            this.lblSoCMND.Size = new System.Drawing.Size(220, 20);
            this.lblSoCMND.TabIndex = 24;
            this.lblSoCMND.Text = "Số CMND/CCCD";
            //
            // txtSoCMND
            //
            this.txtSoCMND.Location = new System.Drawing.Point(240, 376);
            this.txtSoCMND.Name = "txtSoCMND";
            this.txtSoCMND.Size = new System.Drawing.Size(460, 22);
            this.txtSoCMND.TabIndex = 25;
            //
            // lblNgayCapCMND
            //
            this.lblNgayCapCMND.Location = new System.Drawing.Point(16, 409);
            this.lblNgayCapCMND.Name = "lblNgayCapCMND";
            this.lblNgayCapCMND.Size = new System.Drawing.Size(220, 20);
            this.lblNgayCapCMND.TabIndex = 26;
            this.lblNgayCapCMND.Text = "Ngày cấp";
            //
            // dtNgayCapCMND
            //
            this.dtNgayCapCMND.Location = new System.Drawing.Point(240, 406);
            this.dtNgayCapCMND.Name = "dtNgayCapCMND";
            this.dtNgayCapCMND.Size = new System.Drawing.Size(160, 22);
            this.dtNgayCapCMND.TabIndex = 27;
            //
            // lblNoiCapCMND
            //
            this.lblNoiCapCMND.Location = new System.Drawing.Point(16, 439);
            this.lblNoiCapCMND.Name = "lblNoiCapCMND";
            this.lblNoiCapCMND.Size = new System.Drawing.Size(220, 20);
            this.lblNoiCapCMND.TabIndex = 28;
            this.lblNoiCapCMND.Text = "Nơi cấp";
            //
            // cboNoiCapCMND
            //
            this.cboNoiCapCMND.Location = new System.Drawing.Point(240, 436);
            this.cboNoiCapCMND.Name = "cboNoiCapCMND";
            this.cboNoiCapCMND.Size = new System.Drawing.Size(460, 22);
            this.cboNoiCapCMND.TabIndex = 29;
            //
            // btnDocChungThu
            //
            this.btnDocChungThu.Location = new System.Drawing.Point(240, 476);
            this.btnDocChungThu.Name = "btnDocChungThu";
            this.btnDocChungThu.Size = new System.Drawing.Size(140, 28);
            this.btnDocChungThu.TabIndex = 100;
            this.btnDocChungThu.Text = "Đọc chứng thư số";
            this.btnDocChungThu.Click += new System.EventHandler(this.OnReadCertificateClick);
            //
            // btnDangKy
            //
            this.btnDangKy.Location = new System.Drawing.Point(390, 476);
            this.btnDangKy.Name = "btnDangKy";
            this.btnDangKy.Size = new System.Drawing.Size(140, 28);
            this.btnDangKy.TabIndex = 101;
            this.btnDangKy.Text = "Đăng ký";
            this.btnDangKy.Click += new System.EventHandler(this.OnSaveClick);
            //
            // btnDong
            //
            this.btnDong.Location = new System.Drawing.Point(540, 476);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(140, 28);
            this.btnDong.TabIndex = 102;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.OnCloseClick);
            //
            // pnlMain
            //
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.txtMaDonVi);
            this.pnlMain.Controls.Add(this.lblMaDonVi);
            this.pnlMain.Controls.Add(this.txtTenDonVi);
            this.pnlMain.Controls.Add(this.lblTenDonVi);
            this.pnlMain.Controls.Add(this.txtMaSoThue);
            this.pnlMain.Controls.Add(this.lblMaSoThue);
            this.pnlMain.Controls.Add(this.txtCoQuanQuanLy);
            this.pnlMain.Controls.Add(this.lblCoQuanQuanLy);
            this.pnlMain.Controls.Add(this.txtTenChuTheCTS);
            this.pnlMain.Controls.Add(this.lblTenChuThe);
            this.pnlMain.Controls.Add(this.txtTenToChucCKS);
            this.pnlMain.Controls.Add(this.lblToChucCap);
            this.pnlMain.Controls.Add(this.txtSoSerialCTS);
            this.pnlMain.Controls.Add(this.lblSoSerial);
            this.pnlMain.Controls.Add(this.dtThoiHanTu);
            this.pnlMain.Controls.Add(this.lblTuNgay);
            this.pnlMain.Controls.Add(this.dtThoiHanDen);
            this.pnlMain.Controls.Add(this.lblDenNgay);
            this.pnlMain.Controls.Add(this.txtEmail);
            this.pnlMain.Controls.Add(this.lblEmail);
            this.pnlMain.Controls.Add(this.txtSoDienThoai);
            this.pnlMain.Controls.Add(this.lblSoDienThoai);
            this.pnlMain.Controls.Add(this.txtNguoiGiaoDich);
            this.pnlMain.Controls.Add(this.lblNguoiGiaoDich);
            this.pnlMain.Controls.Add(this.txtSoCMND);
            this.pnlMain.Controls.Add(this.lblSoCMND);
            this.pnlMain.Controls.Add(this.dtNgayCapCMND);
            this.pnlMain.Controls.Add(this.lblNgayCapCMND);
            this.pnlMain.Controls.Add(this.cboNoiCapCMND);
            this.pnlMain.Controls.Add(this.lblNoiCapCMND);
            this.pnlMain.Controls.Add(this.btnDocChungThu);
            this.pnlMain.Controls.Add(this.btnDangKy);
            this.pnlMain.Controls.Add(this.btnDong);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(760, 526);
            this.pnlMain.TabIndex = 0;
            //
            // FDangKySD_HN
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 526);
            this.Controls.Add(this.pnlMain);
            this.Name = "FDangKySD_HN";
            this.Text = "Đăng ký sử dụng dịch vụ giao dịch điện tử (Hà Nội)";
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private Infragistics.Win.Misc.UltraLabel lblMaDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
        private Infragistics.Win.Misc.UltraLabel lblTenDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDonVi;
        private Infragistics.Win.Misc.UltraLabel lblMaSoThue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.Misc.UltraLabel lblCoQuanQuanLy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanQuanLy;
        private Infragistics.Win.Misc.UltraLabel lblTenChuThe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTS;
        private Infragistics.Win.Misc.UltraLabel lblToChucCap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKS;
        private Infragistics.Win.Misc.UltraLabel lblSoSerial;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTS;
        private Infragistics.Win.Misc.UltraLabel lblTuNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtThoiHanTu;
        private Infragistics.Win.Misc.UltraLabel lblDenNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtThoiHanDen;
        private Infragistics.Win.Misc.UltraLabel lblEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.Misc.UltraLabel lblSoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lblNguoiGiaoDich;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNguoiGiaoDich;
        private Infragistics.Win.Misc.UltraLabel lblSoCMND;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoCMND;
        private Infragistics.Win.Misc.UltraLabel lblNgayCapCMND;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayCapCMND;
        private Infragistics.Win.Misc.UltraLabel lblNoiCapCMND;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboNoiCapCMND;
        private Infragistics.Win.Misc.UltraButton btnDocChungThu;
        private Infragistics.Win.Misc.UltraButton btnDangKy;
        private Infragistics.Win.Misc.UltraButton btnDong;
    }
}
