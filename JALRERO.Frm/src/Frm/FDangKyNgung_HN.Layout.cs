/*
 * Builds the screen for asking to stop the electronic-transaction service, entirely in code.
 * InitializeLayout creates fourteen label/editor pairs and two buttons, places them on a fixed
 * two-column grid, adds them to pnlMain, and hosts that panel inside FrmControlMau_Fill_Panel's
 * client area. The fields declared at the end are the ones loadData fills and ValidateData and
 * Save read, so renaming or dropping one here breaks those methods. The constructor calls
 * InitializeLayout before anything else, because every other method assumes these fields are
 * non-null. Only btnGhi gets an event handler in this method.
 */
namespace JALRERO.Frm.Frm
{
    // Layout of the stop screen, with the fields its handlers (.4, .UI, .5) use; FDangKyNgung_HN.Designer.cs is another
    // layout whose handlers (btnAccept_Click, btnLookup_Click) exist nowhere.
    partial class FDangKyNgung_HN
    {
        /// <summary>Lays out the fields (FControl holds its own InitializeComponent).</summary>
        private void InitializeLayout()
        {
            // Every control is constructed before any property is set, so none of the later
            // property assignments or pnlMain.Controls.Add calls meets a null field. A new row
            // needs its constructor call added to this block as well as its own property block and
            // an Add call.
            this.lblMaDonVi = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenCoQuan = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenCoQuan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMaCoQuan = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaCoQuan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCQBHXHQL = new Infragistics.Win.Misc.UltraLabel();
            this.txtCQBHXHQL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenChuTheCTS = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuTheCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenToChucCKS = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenToChucCKS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoSerialCTS = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerialCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThoiHanTu = new Infragistics.Win.Misc.UltraLabel();
            this.dtThoiHanTu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblThoiHanDen = new Infragistics.Win.Misc.UltraLabel();
            this.dtThoiHanDen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblEmaiCO = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmaiCO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSoDienThoai = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblNgayKy = new Infragistics.Win.Misc.UltraLabel();
            this.dtpkNgayKy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNgayTiepNhan = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayTiepNhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.txtGhiChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnTroGiupLap = new Infragistics.Win.Misc.UltraButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            // Layout is suspended on the panel and on the form while the 30 child controls are
            // positioned, and both are resumed at the very end. Without the pair, each Location
            // and Size assignment could start its own layout pass.
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMaDonVi
            //
            this.lblMaDonVi.Location = new System.Drawing.Point(16, 19);
            this.lblMaDonVi.Name = "lblMaDonVi";
            this.lblMaDonVi.Size = new System.Drawing.Size(220, 20);
            // TabIndex runs in pairs down the grid, with the label even and the editor odd (0/1
            // through 26/27). The constructor then hands the form to
            // TabIndexProcess.OderByTabIndexControlInControlContainer, so keeping this sequence
            // matters when a row is added.
            this.lblMaDonVi.TabIndex = 0;
            this.lblMaDonVi.Text = "Mã đơn vị";
            //
            // txtMaDonVi
            //
            this.txtMaDonVi.Location = new System.Drawing.Point(240, 16);
            this.txtMaDonVi.Name = "txtMaDonVi";
            // Text editors are 460 px wide and end at x = 700, which leaves 60 px of the 760-px
            // client width as a right margin.
            this.txtMaDonVi.Size = new System.Drawing.Size(460, 22);
            this.txtMaDonVi.TabIndex = 1;
            //
            // lblTenCoQuan
            //
            this.lblTenCoQuan.Location = new System.Drawing.Point(16, 49);
            this.lblTenCoQuan.Name = "lblTenCoQuan";
            this.lblTenCoQuan.Size = new System.Drawing.Size(220, 20);
            this.lblTenCoQuan.TabIndex = 2;
            this.lblTenCoQuan.Text = "Tên đơn vị";
            //
            // txtTenCoQuan
            //
            this.txtTenCoQuan.Location = new System.Drawing.Point(240, 46);
            this.txtTenCoQuan.Name = "txtTenCoQuan";
            this.txtTenCoQuan.Size = new System.Drawing.Size(460, 22);
            this.txtTenCoQuan.TabIndex = 3;
            //
            // lblMaCoQuan
            //
            this.lblMaCoQuan.Location = new System.Drawing.Point(16, 79);
            this.lblMaCoQuan.Name = "lblMaCoQuan";
            this.lblMaCoQuan.Size = new System.Drawing.Size(220, 20);
            this.lblMaCoQuan.TabIndex = 4;
            // This row's label text is the tax code, and loadData puts dangkyDichvu.masothue or
            // ThongTinChung.MaSoThue into txtMaCoQuan, whatever the field name suggests.
            this.lblMaCoQuan.Text = "Mã số thuế";
            //
            // txtMaCoQuan
            //
            this.txtMaCoQuan.Location = new System.Drawing.Point(240, 76);
            this.txtMaCoQuan.Name = "txtMaCoQuan";
            this.txtMaCoQuan.Size = new System.Drawing.Size(460, 22);
            this.txtMaCoQuan.TabIndex = 5;
            //
            // lblCQBHXHQL
            //
            this.lblCQBHXHQL.Location = new System.Drawing.Point(16, 109);
            this.lblCQBHXHQL.Name = "lblCQBHXHQL";
            this.lblCQBHXHQL.Size = new System.Drawing.Size(220, 20);
            this.lblCQBHXHQL.TabIndex = 6;
            this.lblCQBHXHQL.Text = "Cơ quan BHXH quản lý";
            //
            // txtCQBHXHQL
            //
            this.txtCQBHXHQL.Location = new System.Drawing.Point(240, 106);
            this.txtCQBHXHQL.Name = "txtCQBHXHQL";
            this.txtCQBHXHQL.Size = new System.Drawing.Size(460, 22);
            this.txtCQBHXHQL.TabIndex = 7;
            //
            // lblTenChuTheCTS
            //
            this.lblTenChuTheCTS.Location = new System.Drawing.Point(16, 139);
            this.lblTenChuTheCTS.Name = "lblTenChuTheCTS";
            this.lblTenChuTheCTS.Size = new System.Drawing.Size(220, 20);
            this.lblTenChuTheCTS.TabIndex = 8;
            this.lblTenChuTheCTS.Text = "Tên chủ thể chứng thư số";
            //
            // txtTenChuTheCTS
            //
            this.txtTenChuTheCTS.Location = new System.Drawing.Point(240, 136);
            this.txtTenChuTheCTS.Name = "txtTenChuTheCTS";
            this.txtTenChuTheCTS.Size = new System.Drawing.Size(460, 22);
            this.txtTenChuTheCTS.TabIndex = 9;
            //
            // lblTenToChucCKS
            //
            this.lblTenToChucCKS.Location = new System.Drawing.Point(16, 169);
            this.lblTenToChucCKS.Name = "lblTenToChucCKS";
            this.lblTenToChucCKS.Size = new System.Drawing.Size(220, 20);
            this.lblTenToChucCKS.TabIndex = 10;
            this.lblTenToChucCKS.Text = "Tổ chức cấp chứng thư số";
            //
            // txtTenToChucCKS
            //
            this.txtTenToChucCKS.Location = new System.Drawing.Point(240, 166);
            this.txtTenToChucCKS.Name = "txtTenToChucCKS";
            this.txtTenToChucCKS.Size = new System.Drawing.Size(460, 22);
            this.txtTenToChucCKS.TabIndex = 11;
            //
            // lblSoSerialCTS
            //
            this.lblSoSerialCTS.Location = new System.Drawing.Point(16, 199);
            this.lblSoSerialCTS.Name = "lblSoSerialCTS";
            this.lblSoSerialCTS.Size = new System.Drawing.Size(220, 20);
            this.lblSoSerialCTS.TabIndex = 12;
            this.lblSoSerialCTS.Text = "Số serial chứng thư số";
            //
            // txtSoSerialCTS
            //
            this.txtSoSerialCTS.Location = new System.Drawing.Point(240, 196);
            this.txtSoSerialCTS.Name = "txtSoSerialCTS";
            this.txtSoSerialCTS.Size = new System.Drawing.Size(460, 22);
            this.txtSoSerialCTS.TabIndex = 13;
            //
            // lblThoiHanTu
            //
            this.lblThoiHanTu.Location = new System.Drawing.Point(16, 229);
            this.lblThoiHanTu.Name = "lblThoiHanTu";
            this.lblThoiHanTu.Size = new System.Drawing.Size(220, 20);
            this.lblThoiHanTu.TabIndex = 14;
            this.lblThoiHanTu.Text = "Hiệu lực từ ngày";
            //
            // dtThoiHanTu
            //
            this.dtThoiHanTu.Location = new System.Drawing.Point(240, 226);
            this.dtThoiHanTu.Name = "dtThoiHanTu";
            this.dtThoiHanTu.Size = new System.Drawing.Size(160, 22);
            this.dtThoiHanTu.TabIndex = 15;
            //
            // lblThoiHanDen
            //
            this.lblThoiHanDen.Location = new System.Drawing.Point(16, 259);
            this.lblThoiHanDen.Name = "lblThoiHanDen";
            this.lblThoiHanDen.Size = new System.Drawing.Size(220, 20);
            this.lblThoiHanDen.TabIndex = 16;
            this.lblThoiHanDen.Text = "Hiệu lực đến ngày";
            //
            // dtThoiHanDen
            //
            this.dtThoiHanDen.Location = new System.Drawing.Point(240, 256);
            this.dtThoiHanDen.Name = "dtThoiHanDen";
            this.dtThoiHanDen.Size = new System.Drawing.Size(160, 22);
            this.dtThoiHanDen.TabIndex = 17;
            //
            // lblEmaiCO
            //
            this.lblEmaiCO.Location = new System.Drawing.Point(16, 289);
            this.lblEmaiCO.Name = "lblEmaiCO";
            this.lblEmaiCO.Size = new System.Drawing.Size(220, 20);
            this.lblEmaiCO.TabIndex = 18;
            this.lblEmaiCO.Text = "Email";
            //
            // txtEmaiCO
            //
            this.txtEmaiCO.Location = new System.Drawing.Point(240, 286);
            this.txtEmaiCO.Name = "txtEmaiCO";
            this.txtEmaiCO.Size = new System.Drawing.Size(460, 22);
            this.txtEmaiCO.TabIndex = 19;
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
            // lblNgayKy
            //
            this.lblNgayKy.Location = new System.Drawing.Point(16, 349);
            this.lblNgayKy.Name = "lblNgayKy";
            this.lblNgayKy.Size = new System.Drawing.Size(220, 20);
            this.lblNgayKy.TabIndex = 22;
            this.lblNgayKy.Text = "Ngày đăng ký";
            //
            // dtpkNgayKy
            //
            this.dtpkNgayKy.Location = new System.Drawing.Point(240, 346);
            this.dtpkNgayKy.Name = "dtpkNgayKy";
            this.dtpkNgayKy.Size = new System.Drawing.Size(160, 22);
            this.dtpkNgayKy.TabIndex = 23;
            //
            // lblNgayTiepNhan
            //
            this.lblNgayTiepNhan.Location = new System.Drawing.Point(16, 379);
            this.lblNgayTiepNhan.Name = "lblNgayTiepNhan";
            this.lblNgayTiepNhan.Size = new System.Drawing.Size(220, 20);
            this.lblNgayTiepNhan.TabIndex = 24;
            this.lblNgayTiepNhan.Text = "Ngày tiếp nhận";
            //
            // txtNgayTiepNhan
            //
            this.txtNgayTiepNhan.Location = new System.Drawing.Point(240, 376);
            this.txtNgayTiepNhan.Name = "txtNgayTiepNhan";
            this.txtNgayTiepNhan.Size = new System.Drawing.Size(460, 22);
            this.txtNgayTiepNhan.TabIndex = 25;
            //
            // lblGhiChu
            //
            this.lblGhiChu.Location = new System.Drawing.Point(16, 409);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(220, 20);
            this.lblGhiChu.TabIndex = 26;
            this.lblGhiChu.Text = "Lý do ngừng sử dụng";
            //
            // txtGhiChu
            //
            this.txtGhiChu.Location = new System.Drawing.Point(240, 406);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(460, 22);
            this.txtGhiChu.TabIndex = 27;
            //
            // btnGhi
            //
            this.btnGhi.Location = new System.Drawing.Point(240, 446);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(140, 28);
            // The button tab indexes 100 and 101 stay after the field indexes 0–27 even if more
            // rows are added.
            this.btnGhi.TabIndex = 100;
            this.btnGhi.Text = "Gửi đăng ký ngừng";
            // OnGhiClick only calls Ghi(). HienThiDangKyDichVu enables this button only for an
            // active registration.
            this.btnGhi.Click += new System.EventHandler(this.OnGhiClick);
            //
            // btnTroGiupLap
            //
            this.btnTroGiupLap.Location = new System.Drawing.Point(390, 446);
            this.btnTroGiupLap.Name = "btnTroGiupLap";
            this.btnTroGiupLap.Size = new System.Drawing.Size(140, 28);
            this.btnTroGiupLap.TabIndex = 101;
            this.btnTroGiupLap.Text = "Trợ giúp lập";
            //
            // pnlMain
            //
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            // A control not added to pnlMain is never displayed, because pnlMain is the only
            // container this method attaches to the form.
            this.pnlMain.Controls.Add(this.txtMaDonVi);
            this.pnlMain.Controls.Add(this.lblMaDonVi);
            this.pnlMain.Controls.Add(this.txtTenCoQuan);
            this.pnlMain.Controls.Add(this.lblTenCoQuan);
            this.pnlMain.Controls.Add(this.txtMaCoQuan);
            this.pnlMain.Controls.Add(this.lblMaCoQuan);
            this.pnlMain.Controls.Add(this.txtCQBHXHQL);
            this.pnlMain.Controls.Add(this.lblCQBHXHQL);
            this.pnlMain.Controls.Add(this.txtTenChuTheCTS);
            this.pnlMain.Controls.Add(this.lblTenChuTheCTS);
            this.pnlMain.Controls.Add(this.txtTenToChucCKS);
            this.pnlMain.Controls.Add(this.lblTenToChucCKS);
            this.pnlMain.Controls.Add(this.txtSoSerialCTS);
            this.pnlMain.Controls.Add(this.lblSoSerialCTS);
            this.pnlMain.Controls.Add(this.dtThoiHanTu);
            this.pnlMain.Controls.Add(this.lblThoiHanTu);
            this.pnlMain.Controls.Add(this.dtThoiHanDen);
            this.pnlMain.Controls.Add(this.lblThoiHanDen);
            this.pnlMain.Controls.Add(this.txtEmaiCO);
            this.pnlMain.Controls.Add(this.lblEmaiCO);
            this.pnlMain.Controls.Add(this.txtSoDienThoai);
            this.pnlMain.Controls.Add(this.lblSoDienThoai);
            this.pnlMain.Controls.Add(this.dtpkNgayKy);
            this.pnlMain.Controls.Add(this.lblNgayKy);
            this.pnlMain.Controls.Add(this.txtNgayTiepNhan);
            this.pnlMain.Controls.Add(this.lblNgayTiepNhan);
            this.pnlMain.Controls.Add(this.txtGhiChu);
            this.pnlMain.Controls.Add(this.lblGhiChu);
            this.pnlMain.Controls.Add(this.btnGhi);
            this.pnlMain.Controls.Add(this.btnTroGiupLap);
            // With DockStyle.Fill, the Location and Size set below are only starting values; the
            // panel is resized to fill its parent's client area.
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(760, 496);
            this.pnlMain.TabIndex = 0;
            //
            // FDangKyNgung_HN
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 496);
            // pnlMain goes into FrmControlMau_Fill_Panel.ClientArea rather than this.Controls, so
            // the panel is nested inside that fill panel.
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.pnlMain);
            this.Name = "FDangKyNgung_HN";
            this.Text = "Đăng ký ngừng sử dụng dịch vụ giao dịch điện tử";
            // ResumeLayout(false) re-enables layout without forcing an immediate pass; layout runs
            // on the next layout event.
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These fields are what loadData, ValidateData and Save reference by name. Each is
        /// assigned only in InitializeLayout.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        private Infragistics.Win.Misc.UltraLabel lblMaDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
        private Infragistics.Win.Misc.UltraLabel lblTenCoQuan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenCoQuan;
        private Infragistics.Win.Misc.UltraLabel lblMaCoQuan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaCoQuan;
        private Infragistics.Win.Misc.UltraLabel lblCQBHXHQL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCQBHXHQL;
        private Infragistics.Win.Misc.UltraLabel lblTenChuTheCTS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTS;
        private Infragistics.Win.Misc.UltraLabel lblTenToChucCKS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKS;
        private Infragistics.Win.Misc.UltraLabel lblSoSerialCTS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTS;
        private Infragistics.Win.Misc.UltraLabel lblThoiHanTu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtThoiHanTu;
        private Infragistics.Win.Misc.UltraLabel lblThoiHanDen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtThoiHanDen;
        private Infragistics.Win.Misc.UltraLabel lblEmaiCO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmaiCO;
        private Infragistics.Win.Misc.UltraLabel lblSoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoDienThoai;
        private Infragistics.Win.Misc.UltraLabel lblNgayKy;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpkNgayKy;
        private Infragistics.Win.Misc.UltraLabel lblNgayTiepNhan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgayTiepNhan;
        private Infragistics.Win.Misc.UltraLabel lblGhiChu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGhiChu;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnTroGiupLap;
    }
}
