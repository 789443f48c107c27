using JALRERO.Frm.ModuleHeThong;

namespace JALRERO.Frm.Frm
{
    partial class ThongTinChung
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cboTinhTrangThu = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTinhTrangText = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.cboNhanVienThamGia = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayThamGiaChu = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayThamGia = new Infragistics.Win.Misc.UltraLabel();
            this.cboKenhThamGia = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cboLoaiDoiTuong = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cboLoaiDangKy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.cboPhanLoaiDoiTuong = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMaBanTiepNhan = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaBanTiepNhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMaDiemThu = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDiemThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.xpnData1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTinhTrangThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNhanVienThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboKenhThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLoaiDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLoaiDangKy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhanLoaiDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaBanTiepNhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDiemThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpnData1)).BeginInit();
            this.xpnData1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            (this.ultraExpandableGroupBoxPanel4 as System.ComponentModel.ISupportInitialize)?.BeginInit();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
            (this.ultraExpandableGroupBoxPanel5 as System.ComponentModel.ISupportInitialize)?.BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(801, 399);
            this.tableLayoutPanel1.TabIndex = 1;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Controls.Add(this.cboTinhTrangThu, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel14, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblTinhTrangText, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.txtNguoiThu, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel25, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.cboNhanVienThamGia, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel9, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.dtpNgayThamGiaChu, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.dtpNgayThamGia, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.cboKenhThamGia, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel1, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.cboLoaiDoiTuong, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboLoaiDangKy, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.ultraLabel8, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboPhanLoaiDoiTuong, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblMaBanTiepNhan, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtMaBanTiepNhan, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaDiemThu, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtMaDiemThu, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 11;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(410, 480);
            this.tableLayoutPanel2.TabIndex = 0;
            //
            // cboTinhTrangThu
            //
            this.cboTinhTrangThu.Location = new System.Drawing.Point(183, 312);
            this.cboTinhTrangThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTinhTrangThu.Name = "cboTinhTrangThu";
            this.cboTinhTrangThu.Size = new System.Drawing.Size(202, 26);
            this.cboTinhTrangThu.TabIndex = 9;
            //
            // ultraLabel14
            //
            this.ultraLabel14.Appearance = appearance1;
            this.ultraLabel14.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel14.Location = new System.Drawing.Point(3, 312);
            this.ultraLabel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(169, 28);
            this.ultraLabel14.TabIndex = 0;
            this.ultraLabel14.Text = "Tình trạng thu tiền";
            //
            // lblTinhTrangText
            //
            this.lblTinhTrangText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTinhTrangText.Location = new System.Drawing.Point(183, 346);
            this.lblTinhTrangText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTinhTrangText.Name = "lblTinhTrangText";
            this.lblTinhTrangText.Size = new System.Drawing.Size(194, 10);
            this.lblTinhTrangText.TabIndex = 0;
            this.lblTinhTrangText.Text = "lblTitle";
            //
            // txtNguoiThu
            //
            this.txtNguoiThu.Location = new System.Drawing.Point(199, 276);
            this.txtNguoiThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNguoiThu.Name = "txtNguoiThu";
            this.txtNguoiThu.Size = new System.Drawing.Size(202, 26);
            this.txtNguoiThu.TabIndex = 5;
            //
            // ultraLabel25
            //
            this.ultraLabel25.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel25.Location = new System.Drawing.Point(3, 276);
            this.ultraLabel25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(185, 28);
            this.ultraLabel25.TabIndex = 0;
            this.ultraLabel25.Text = "Nghiệp vụ thu tiền tại TTPVHCC";
            //
            // cboNhanVienThamGia
            //
            this.cboNhanVienThamGia.Location = new System.Drawing.Point(183, 242);
            this.cboNhanVienThamGia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboNhanVienThamGia.Name = "cboNhanVienThamGia";
            this.cboNhanVienThamGia.Size = new System.Drawing.Size(202, 26);
            this.cboNhanVienThamGia.TabIndex = 4;
            //
            // ultraLabel9
            //
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel9.Location = new System.Drawing.Point(67, 242);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(121, 28);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Người thu";
            //
            // dtpNgayThamGiaChu
            //
            this.dtpNgayThamGiaChu.Location = new System.Drawing.Point(183, 208);
            this.dtpNgayThamGiaChu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpNgayThamGiaChu.Name = "dtpNgayThamGiaChu";
            this.dtpNgayThamGiaChu.Size = new System.Drawing.Size(194, 10);
            this.dtpNgayThamGiaChu.TabIndex = 0;
            this.dtpNgayThamGiaChu.Text = "lblTitle";
            //
            // dtpNgayThamGia
            //
            this.dtpNgayThamGia.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtpNgayThamGia.Location = new System.Drawing.Point(3, 208);
            this.dtpNgayThamGia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpNgayThamGia.Name = "dtpNgayThamGia";
            this.dtpNgayThamGia.Size = new System.Drawing.Size(169, 28);
            this.dtpNgayThamGia.TabIndex = 0;
            this.dtpNgayThamGia.Text = "Ngày tham gia";
            //
            // cboKenhThamGia
            //
            this.cboKenhThamGia.Location = new System.Drawing.Point(183, 174);
            this.cboKenhThamGia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboKenhThamGia.Name = "cboKenhThamGia";
            this.cboKenhThamGia.Size = new System.Drawing.Size(202, 26);
            this.cboKenhThamGia.TabIndex = 3;
            //
            // ultraLabel1
            //
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel1.Location = new System.Drawing.Point(67, 174);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(121, 28);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Kênh tham gia";
            //
            // cboLoaiDoiTuong
            //
            this.cboLoaiDoiTuong.Location = new System.Drawing.Point(199, 140);
            this.cboLoaiDoiTuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLoaiDoiTuong.Name = "cboLoaiDoiTuong";
            this.cboLoaiDoiTuong.Size = new System.Drawing.Size(202, 26);
            this.cboLoaiDoiTuong.TabIndex = 2;
            //
            // ultraLabel3
            //
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel3.Location = new System.Drawing.Point(53, 140);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(135, 28);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Loại đối tượng";
            //
            // ultraLabel2
            //
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel2.Location = new System.Drawing.Point(69, 106);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(119, 28);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Loại đăng ký";
            //
            // cboLoaiDangKy
            //
            this.cboLoaiDangKy.Location = new System.Drawing.Point(183, 106);
            this.cboLoaiDangKy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLoaiDangKy.Name = "cboLoaiDangKy";
            this.cboLoaiDangKy.Size = new System.Drawing.Size(202, 26);
            this.cboLoaiDangKy.TabIndex = 1;
            //
            // ultraLabel8
            //
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel8.Location = new System.Drawing.Point(103, 72);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(85, 28);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Phân loại đối tượng";
            //
            // cboPhanLoaiDoiTuong
            //
            this.cboPhanLoaiDoiTuong.Location = new System.Drawing.Point(199, 72);
            this.cboPhanLoaiDoiTuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPhanLoaiDoiTuong.Name = "cboPhanLoaiDoiTuong";
            this.cboPhanLoaiDoiTuong.Size = new System.Drawing.Size(202, 26);
            this.cboPhanLoaiDoiTuong.TabIndex = 1;
            //
            // lblMaBanTiepNhan
            //
            this.lblMaBanTiepNhan.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMaBanTiepNhan.Location = new System.Drawing.Point(104, 4);
            this.lblMaBanTiepNhan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMaBanTiepNhan.Name = "lblMaBanTiepNhan";
            this.lblMaBanTiepNhan.Size = new System.Drawing.Size(84, 28);
            this.lblMaBanTiepNhan.TabIndex = 0;
            this.lblMaBanTiepNhan.Text = "Mã bàn";
            //
            // txtMaBanTiepNhan
            //
            this.txtMaBanTiepNhan.Location = new System.Drawing.Point(199, 4);
            this.txtMaBanTiepNhan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMaBanTiepNhan.Name = "txtMaBanTiepNhan";
            this.txtMaBanTiepNhan.Size = new System.Drawing.Size(190, 26);
            this.txtMaBanTiepNhan.TabIndex = 0;
            //
            // lblMaDiemThu
            //
            this.lblMaDiemThu.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMaDiemThu.Location = new System.Drawing.Point(111, 38);
            this.lblMaDiemThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMaDiemThu.Name = "lblMaDiemThu";
            this.lblMaDiemThu.Size = new System.Drawing.Size(77, 28);
            this.lblMaDiemThu.TabIndex = 0;
            this.lblMaDiemThu.Text = "Mã điểm thu";
            //
            // txtMaDiemThu
            //
            this.txtMaDiemThu.Location = new System.Drawing.Point(199, 38);
            this.txtMaDiemThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMaDiemThu.Name = "txtMaDiemThu";
            this.txtMaDiemThu.Size = new System.Drawing.Size(190, 26);
            this.txtMaDiemThu.TabIndex = 0;
            //
            // xpnData1
            //
            this.xpnData1.Borders.BottomColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xpnData1.Borders.LeftColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xpnData1.Borders.RightColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xpnData1.Borders.TopColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xpnData1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.xpnData1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.xpnData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpnData1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xpnData1.Location = new System.Drawing.Point(3, 4);
            this.xpnData1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xpnData1.Name = "xpnData1";
            this.xpnData1.Size = new System.Drawing.Size(794, 381);
            this.xpnData1.TabIndex = 0;
            this.xpnData1.Text = "THÔNG TIN LẦN THAM GIA";
            //
            // ultraExpandableGroupBoxPanel1
            //
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(0, 27);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(792, 399);
            //
            // ultraExpandableGroupBox1
            //
            this.ultraExpandableGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraExpandableGroupBox1.Borders.BottomColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox1.Borders.LeftColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox1.Borders.RightColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox1.Borders.TopColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraExpandableGroupBox1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 400);
            this.ultraExpandableGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(400, 43);
            this.ultraExpandableGroupBox1.TabIndex = 1;
            this.ultraExpandableGroupBox1.Text = "Thông tin người thu";
            this.ultraExpandableGroupBox1.Visible = false;
            //
            // ultraExpandableGroupBoxPanel2
            //
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraExpandableGroupBox2);
            this.ultraExpandableGroupBoxPanel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(0, 27);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(398, 14);
            //
            // ultraExpandableGroupBox2
            //
            this.ultraExpandableGroupBox2.Borders.BottomColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox2.Borders.LeftColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox2.Borders.RightColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox2.Borders.TopColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(398, 14);
            this.ultraExpandableGroupBox2.TabIndex = 2;
            this.ultraExpandableGroupBox2.Text = "THÔNG TIN LIÊN HỆ";
            //
            // ultraExpandableGroupBoxPanel3
            //
            this.ultraExpandableGroupBoxPanel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(0, 27);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(396, 0);
            //
            // ultraExpandableGroupBox3
            //
            this.ultraExpandableGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExpandableGroupBox3.Borders.BottomColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox3.Borders.LeftColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox3.Borders.RightColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox3.Borders.TopColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.ultraExpandableGroupBox3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraExpandableGroupBox3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 449);
            this.ultraExpandableGroupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(410, 43);
            this.ultraExpandableGroupBox3.TabIndex = 3;
            this.ultraExpandableGroupBox3.Text = "Thông tin giao dịch";
            this.ultraExpandableGroupBox3.Visible = false;
            //
            // ultraExpandableGroupBoxPanel4
            //
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraExpandableGroupBox4);
            this.ultraExpandableGroupBoxPanel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(0, 27);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(408, 14);
            //
            // ultraExpandableGroupBox4
            //
            this.ultraExpandableGroupBox4.Borders.BottomColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox4.Borders.LeftColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox4.Borders.RightColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox4.Borders.TopColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.ultraExpandableGroupBox4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
            this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(408, 14);
            this.ultraExpandableGroupBox4.TabIndex = 3;
            this.ultraExpandableGroupBox4.Text = "THÔNG TIN ĐĂNG KÝ";
            //
            // ultraExpandableGroupBoxPanel5
            //
            this.ultraExpandableGroupBoxPanel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExpandableGroupBoxPanel5.Location = new System.Drawing.Point(0, 27);
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.ultraExpandableGroupBoxPanel5.Size = new System.Drawing.Size(406, 0);
            //
            // ThongTinChung
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExpandableGroupBox1);
            this.Controls.Add(this.xpnData1);
            this.Controls.Add(this.ultraExpandableGroupBox3);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Size = new System.Drawing.Size(801, 443);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTinhTrangThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNhanVienThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboKenhThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLoaiDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLoaiDangKy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhanLoaiDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaBanTiepNhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDiemThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpnData1)).EndInit();
            this.xpnData1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            (this.ultraExpandableGroupBoxPanel4 as System.ComponentModel.ISupportInitialize)?.EndInit();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
            (this.ultraExpandableGroupBoxPanel5 as System.ComponentModel.ISupportInitialize)?.EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel lblTinhTrangText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNguoiThu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboNhanVienThamGia;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel dtpNgayThamGiaChu;
        private Infragistics.Win.Misc.UltraLabel dtpNgayThamGia;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboKenhThamGia;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboLoaiDoiTuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboLoaiDangKy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboPhanLoaiDoiTuong;
        private Infragistics.Win.Misc.UltraLabel lblMaBanTiepNhan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaBanTiepNhan;
        private Infragistics.Win.Misc.UltraLabel lblMaDiemThu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDiemThu;
        private Infragistics.Win.Misc.UltraExpandableGroupBox xpnData1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor cboTinhTrangThu;
    }
}
