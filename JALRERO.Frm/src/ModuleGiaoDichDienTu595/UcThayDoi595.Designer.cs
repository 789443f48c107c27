namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcThayDoi595 : UcDangKyBase
    {
        #region Component Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcThayDoi595));
            this.pnThongTin = new System.Windows.Forms.Panel();
            this.lbTrai1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTrai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbTieuDeThongTin = new Infragistics.Win.Misc.UltraLabel();
            this.lbTrai2 = new Infragistics.Win.Misc.UltraLabel();
            this.rdLuaChon2 = new System.Windows.Forms.RadioButton();
            this.txtPhai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbPhai3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTrai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rdLuaChon1 = new System.Windows.Forms.RadioButton();
            this.lbPhai1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbGioiTinh = new Infragistics.Win.Misc.UltraLabel();
            this.lbLuaChon = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbPhai4 = new Infragistics.Win.Misc.UltraLabel();
            this.flpGioiTinh = new System.Windows.Forms.FlowLayoutPanel();
            this.rdNam = new System.Windows.Forms.RadioButton();
            this.rdNu = new System.Windows.Forms.RadioButton();
            this.txtTrai5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbPhai6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbTrai3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbTrai5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhai5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPhai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTrai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTrai4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbPhai5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbPhai2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbTrai4 = new Infragistics.Win.Misc.UltraLabel();
            this.pnHienTai = new System.Windows.Forms.Panel();
            this.lbHienTai1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHienTai1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbTieuDeHienTai = new Infragistics.Win.Misc.UltraLabel();
            this.lbHienTai3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbHienTaiTuNgay = new Infragistics.Win.Misc.UltraLabel();
            this.txtHienTai2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtHienTaiTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtHienTai3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbHienTaiDenNgay = new Infragistics.Win.Misc.UltraLabel();
            this.lbHienTai2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtHienTai4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbHienTai4 = new Infragistics.Win.Misc.UltraLabel();
            this.dtHienTaiDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pnMoi = new System.Windows.Forms.Panel();
            this.btnMoi2 = new Infragistics.Win.Misc.UltraButton();
            this.lbTieuDeMoi = new Infragistics.Win.Misc.UltraLabel();
            this.lbMoi1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMoi1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbMoiTuNgay = new Infragistics.Win.Misc.UltraLabel();
            this.lbMoi3 = new Infragistics.Win.Misc.UltraLabel();
            this.dtMoiTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnMoi1 = new Infragistics.Win.Misc.UltraButton();
            this.lbMoiDenNgay = new Infragistics.Win.Misc.UltraLabel();
            this.txtMoi3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtMoiDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbMoi2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMoi2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbThongBao = new Infragistics.Win.Misc.UltraLabel();
            this.picMinhHoa = new System.Windows.Forms.PictureBox();
            this.pnThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai6)).BeginInit();
            this.flpGioiTinh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai4)).BeginInit();
            this.pnHienTai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTaiTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTai4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTaiDenNgay)).BeginInit();
            this.pnMoi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMoiTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMoiDenNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinhHoa)).BeginInit();
            this.SuspendLayout();
            // 
            // pnThongTin
            // 
            this.pnThongTin.BackColor = System.Drawing.Color.White;
            this.pnThongTin.Controls.Add(this.lbTrai1);
            this.pnThongTin.Controls.Add(this.txtTrai1);
            this.pnThongTin.Controls.Add(this.lbTieuDeThongTin);
            this.pnThongTin.Controls.Add(this.lbTrai2);
            this.pnThongTin.Controls.Add(this.rdLuaChon2);
            this.pnThongTin.Controls.Add(this.txtPhai1);
            this.pnThongTin.Controls.Add(this.lbPhai3);
            this.pnThongTin.Controls.Add(this.txtTrai2);
            this.pnThongTin.Controls.Add(this.rdLuaChon1);
            this.pnThongTin.Controls.Add(this.lbPhai1);
            this.pnThongTin.Controls.Add(this.txtPhai3);
            this.pnThongTin.Controls.Add(this.lbGioiTinh);
            this.pnThongTin.Controls.Add(this.lbLuaChon);
            this.pnThongTin.Controls.Add(this.txtPhai6);
            this.pnThongTin.Controls.Add(this.lbPhai4);
            this.pnThongTin.Controls.Add(this.flpGioiTinh);
            this.pnThongTin.Controls.Add(this.txtTrai5);
            this.pnThongTin.Controls.Add(this.lbPhai6);
            this.pnThongTin.Controls.Add(this.txtPhai2);
            this.pnThongTin.Controls.Add(this.lbTrai3);
            this.pnThongTin.Controls.Add(this.lbTrai5);
            this.pnThongTin.Controls.Add(this.txtPhai5);
            this.pnThongTin.Controls.Add(this.txtPhai4);
            this.pnThongTin.Controls.Add(this.txtTrai3);
            this.pnThongTin.Controls.Add(this.txtTrai4);
            this.pnThongTin.Controls.Add(this.lbPhai5);
            this.pnThongTin.Controls.Add(this.lbPhai2);
            this.pnThongTin.Controls.Add(this.lbTrai4);
            this.pnThongTin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnThongTin.Location = new System.Drawing.Point(0, 0);
            this.pnThongTin.Name = "pnThongTin";
            this.pnThongTin.Size = new System.Drawing.Size(830, 226);
            this.pnThongTin.TabIndex = 233;
            // 
            // lbTrai1
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.lbTrai1.Appearance = appearance1;
            this.lbTrai1.BackColor = System.Drawing.Color.White;
            this.lbTrai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTrai1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTrai1.Location = new System.Drawing.Point(5, 35);
            this.lbTrai1.Name = "lbTrai1";
            this.lbTrai1.Size = new System.Drawing.Size(120, 21);
            this.lbTrai1.TabIndex = 191;
            this.lbTrai1.Text = "";
            // 
            // txtTrai1
            // 
            this.txtTrai1.AutoSize = false;
            this.txtTrai1.Enabled = false;
            this.txtTrai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai1.Location = new System.Drawing.Point(131, 37);
            this.txtTrai1.Name = "txtTrai1";
            this.txtTrai1.Size = new System.Drawing.Size(246, 21);
            this.txtTrai1.TabIndex = 222;
            // 
            // lbTieuDeThongTin
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.White;
            this.lbTieuDeThongTin.Appearance = appearance2;
            this.lbTieuDeThongTin.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lbTieuDeThongTin.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTieuDeThongTin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTieuDeThongTin.ForeColor = System.Drawing.Color.White;
            this.lbTieuDeThongTin.Location = new System.Drawing.Point(0, 0);
            this.lbTieuDeThongTin.Name = "lbTieuDeThongTin";
            this.lbTieuDeThongTin.Size = new System.Drawing.Size(830, 30);
            this.lbTieuDeThongTin.TabIndex = 47;
            this.lbTieuDeThongTin.Text = "";
            this.lbTieuDeThongTin.UseAppStyling = false;
            // 
            // lbTrai2
            // 
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.lbTrai2.Appearance = appearance3;
            this.lbTrai2.BackColor = System.Drawing.Color.White;
            this.lbTrai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTrai2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTrai2.Location = new System.Drawing.Point(5, 62);
            this.lbTrai2.Name = "lbTrai2";
            this.lbTrai2.Size = new System.Drawing.Size(120, 21);
            this.lbTrai2.TabIndex = 197;
            this.lbTrai2.Text = "";
            // 
            // rdLuaChon2
            // 
            this.rdLuaChon2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.rdLuaChon2.Location = new System.Drawing.Point(237, 199);
            this.rdLuaChon2.Name = "rdLuaChon2";
            this.rdLuaChon2.Size = new System.Drawing.Size(100, 21);
            this.rdLuaChon2.TabIndex = 256;
            this.rdLuaChon2.TabStop = true;
            this.rdLuaChon2.Text = "";
            this.rdLuaChon2.UseVisualStyleBackColor = true;
            // 
            // txtPhai1
            // 
            this.txtPhai1.AutoSize = false;
            this.txtPhai1.Enabled = false;
            this.txtPhai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai1.Location = new System.Drawing.Point(553, 37);
            this.txtPhai1.Name = "txtPhai1";
            this.txtPhai1.Size = new System.Drawing.Size(246, 21);
            this.txtPhai1.TabIndex = 231;
            // 
            // lbPhai3
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.lbPhai3.Appearance = appearance4;
            this.lbPhai3.BackColor = System.Drawing.Color.White;
            this.lbPhai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai3.Location = new System.Drawing.Point(404, 89);
            this.lbPhai3.Name = "lbPhai3";
            this.lbPhai3.Size = new System.Drawing.Size(147, 21);
            this.lbPhai3.TabIndex = 262;
            this.lbPhai3.Text = "";
            // 
            // txtTrai2
            // 
            this.txtTrai2.AutoSize = false;
            this.txtTrai2.Enabled = false;
            this.txtTrai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai2.Location = new System.Drawing.Point(131, 64);
            this.txtTrai2.Name = "txtTrai2";
            this.txtTrai2.Size = new System.Drawing.Size(246, 21);
            this.txtTrai2.TabIndex = 236;
            // 
            // rdLuaChon1
            // 
            this.rdLuaChon1.AutoSize = true;
            this.rdLuaChon1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.rdLuaChon1.Location = new System.Drawing.Point(131, 199);
            this.rdLuaChon1.Name = "rdLuaChon1";
            this.rdLuaChon1.Size = new System.Drawing.Size(100, 21);
            this.rdLuaChon1.TabIndex = 255;
            this.rdLuaChon1.TabStop = true;
            this.rdLuaChon1.Text = "";
            this.rdLuaChon1.UseVisualStyleBackColor = true;
            // 
            // lbPhai1
            // 
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.lbPhai1.Appearance = appearance5;
            this.lbPhai1.BackColor = System.Drawing.Color.White;
            this.lbPhai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai1.Location = new System.Drawing.Point(404, 35);
            this.lbPhai1.Name = "lbPhai1";
            this.lbPhai1.Size = new System.Drawing.Size(147, 21);
            this.lbPhai1.TabIndex = 194;
            this.lbPhai1.Text = "";
            // 
            // txtPhai3
            // 
            this.txtPhai3.AutoSize = false;
            this.txtPhai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai3.Location = new System.Drawing.Point(553, 91);
            this.txtPhai3.Name = "txtPhai3";
            this.txtPhai3.Size = new System.Drawing.Size(246, 21);
            this.txtPhai3.TabIndex = 261;
            // 
            // lbGioiTinh
            // 
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.lbGioiTinh.Appearance = appearance6;
            this.lbGioiTinh.BackColor = System.Drawing.Color.White;
            this.lbGioiTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbGioiTinh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbGioiTinh.Location = new System.Drawing.Point(5, 89);
            this.lbGioiTinh.Name = "lbGioiTinh";
            this.lbGioiTinh.Size = new System.Drawing.Size(120, 21);
            this.lbGioiTinh.TabIndex = 260;
            this.lbGioiTinh.Text = "Giới tính";
            // 
            // lbLuaChon
            // 
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.lbLuaChon.Appearance = appearance7;
            this.lbLuaChon.BackColor = System.Drawing.Color.White;
            this.lbLuaChon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbLuaChon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLuaChon.Location = new System.Drawing.Point(5, 197);
            this.lbLuaChon.Name = "lbLuaChon";
            this.lbLuaChon.Size = new System.Drawing.Size(120, 21);
            this.lbLuaChon.TabIndex = 254;
            this.lbLuaChon.Text = "";
            // 
            // txtPhai6
            // 
            this.txtPhai6.AutoSize = false;
            this.txtPhai6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai6.Location = new System.Drawing.Point(553, 173);
            this.txtPhai6.Name = "txtPhai6";
            this.txtPhai6.Size = new System.Drawing.Size(246, 21);
            this.txtPhai6.TabIndex = 231;
            // 
            // lbPhai4
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.lbPhai4.Appearance = appearance8;
            this.lbPhai4.BackColor = System.Drawing.Color.White;
            this.lbPhai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai4.Location = new System.Drawing.Point(404, 116);
            this.lbPhai4.Name = "lbPhai4";
            this.lbPhai4.Size = new System.Drawing.Size(147, 21);
            this.lbPhai4.TabIndex = 257;
            this.lbPhai4.Text = "";
            // 
            // flpGioiTinh
            // 
            this.flpGioiTinh.BackColor = System.Drawing.Color.White;
            this.flpGioiTinh.Controls.Add(this.rdNam);
            this.flpGioiTinh.Controls.Add(this.rdNu);
            this.flpGioiTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.flpGioiTinh.Location = new System.Drawing.Point(131, 88);
            this.flpGioiTinh.Margin = new System.Windows.Forms.Padding(0);
            this.flpGioiTinh.Name = "flpGioiTinh";
            this.flpGioiTinh.Size = new System.Drawing.Size(246, 27);
            this.flpGioiTinh.TabIndex = 236;
            // 
            // rdNam
            // 
            this.rdNam.Enabled = false;
            this.rdNam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.rdNam.Location = new System.Drawing.Point(3, 3);
            this.rdNam.Name = "rdNam";
            this.rdNam.Size = new System.Drawing.Size(100, 21);
            this.rdNam.TabIndex = 258;
            this.rdNam.Text = "Nam";
            this.rdNam.UseVisualStyleBackColor = true;
            // 
            // rdNu
            // 
            this.rdNu.AutoSize = true;
            this.rdNu.Enabled = false;
            this.rdNu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.rdNu.Location = new System.Drawing.Point(109, 3);
            this.rdNu.Name = "rdNu";
            this.rdNu.Size = new System.Drawing.Size(130, 21);
            this.rdNu.TabIndex = 259;
            this.rdNu.TabStop = true;
            this.rdNu.Text = "Nữ";
            this.rdNu.UseVisualStyleBackColor = true;
            // 
            // txtTrai5
            // 
            this.txtTrai5.AutoSize = false;
            this.txtTrai5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai5.Location = new System.Drawing.Point(131, 172);
            this.txtTrai5.Name = "txtTrai5";
            this.txtTrai5.Size = new System.Drawing.Size(246, 21);
            this.txtTrai5.TabIndex = 252;
            // 
            // lbPhai6
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.lbPhai6.Appearance = appearance9;
            this.lbPhai6.BackColor = System.Drawing.Color.White;
            this.lbPhai6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai6.Location = new System.Drawing.Point(404, 171);
            this.lbPhai6.Name = "lbPhai6";
            this.lbPhai6.Size = new System.Drawing.Size(147, 21);
            this.lbPhai6.TabIndex = 208;
            this.lbPhai6.Text = "";
            // 
            // txtPhai2
            // 
            this.txtPhai2.AutoSize = false;
            this.txtPhai2.Enabled = false;
            this.txtPhai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai2.Location = new System.Drawing.Point(553, 64);
            this.txtPhai2.Name = "txtPhai2";
            this.txtPhai2.Size = new System.Drawing.Size(246, 21);
            this.txtPhai2.TabIndex = 232;
            // 
            // lbTrai3
            // 
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.lbTrai3.Appearance = appearance10;
            this.lbTrai3.BackColor = System.Drawing.Color.White;
            this.lbTrai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTrai3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTrai3.Location = new System.Drawing.Point(5, 116);
            this.lbTrai3.Name = "lbTrai3";
            this.lbTrai3.Size = new System.Drawing.Size(120, 21);
            this.lbTrai3.TabIndex = 205;
            this.lbTrai3.Text = "";
            // 
            // lbTrai5
            // 
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.lbTrai5.Appearance = appearance11;
            this.lbTrai5.BackColor = System.Drawing.Color.White;
            this.lbTrai5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTrai5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTrai5.Location = new System.Drawing.Point(5, 170);
            this.lbTrai5.Name = "lbTrai5";
            this.lbTrai5.Size = new System.Drawing.Size(120, 21);
            this.lbTrai5.TabIndex = 253;
            this.lbTrai5.Text = "";
            // 
            // txtPhai5
            // 
            this.txtPhai5.AutoSize = false;
            this.txtPhai5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai5.Location = new System.Drawing.Point(553, 145);
            this.txtPhai5.Name = "txtPhai5";
            this.txtPhai5.Size = new System.Drawing.Size(246, 22);
            this.txtPhai5.TabIndex = 234;
            // 
            // txtPhai4
            // 
            this.txtPhai4.AutoSize = false;
            this.txtPhai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtPhai4.Location = new System.Drawing.Point(553, 118);
            this.txtPhai4.Name = "txtPhai4";
            this.txtPhai4.Size = new System.Drawing.Size(246, 21);
            this.txtPhai4.TabIndex = 258;
            // 
            // txtTrai3
            // 
            this.txtTrai3.AutoSize = false;
            this.txtTrai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai3.Location = new System.Drawing.Point(131, 118);
            this.txtTrai3.Name = "txtTrai3";
            this.txtTrai3.Size = new System.Drawing.Size(246, 21);
            this.txtTrai3.TabIndex = 225;
            // 
            // txtTrai4
            // 
            this.txtTrai4.AutoSize = false;
            this.txtTrai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTrai4.Location = new System.Drawing.Point(131, 145);
            this.txtTrai4.Name = "txtTrai4";
            this.txtTrai4.Size = new System.Drawing.Size(246, 21);
            this.txtTrai4.TabIndex = 251;
            // 
            // lbPhai5
            // 
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.lbPhai5.Appearance = appearance12;
            this.lbPhai5.BackColor = System.Drawing.Color.White;
            this.lbPhai5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai5.Location = new System.Drawing.Point(404, 143);
            this.lbPhai5.Name = "lbPhai5";
            this.lbPhai5.Size = new System.Drawing.Size(147, 21);
            this.lbPhai5.TabIndex = 233;
            this.lbPhai5.Text = "";
            // 
            // lbPhai2
            // 
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.lbPhai2.Appearance = appearance13;
            this.lbPhai2.BackColor = System.Drawing.Color.White;
            this.lbPhai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbPhai2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPhai2.Location = new System.Drawing.Point(404, 62);
            this.lbPhai2.Name = "lbPhai2";
            this.lbPhai2.Size = new System.Drawing.Size(147, 21);
            this.lbPhai2.TabIndex = 214;
            this.lbPhai2.Text = "";
            // 
            // lbTrai4
            // 
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.lbTrai4.Appearance = appearance14;
            this.lbTrai4.BackColor = System.Drawing.Color.White;
            this.lbTrai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTrai4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTrai4.Location = new System.Drawing.Point(5, 143);
            this.lbTrai4.Name = "lbTrai4";
            this.lbTrai4.Size = new System.Drawing.Size(120, 21);
            this.lbTrai4.TabIndex = 250;
            this.lbTrai4.Text = "";
            // 
            // pnHienTai
            // 
            this.pnHienTai.AutoScroll = true;
            this.pnHienTai.AutoScrollMinSize = new System.Drawing.Size(830, 127);
            this.pnHienTai.BackColor = System.Drawing.Color.White;
            this.pnHienTai.Controls.Add(this.lbHienTai1);
            this.pnHienTai.Controls.Add(this.txtHienTai1);
            this.pnHienTai.Controls.Add(this.lbTieuDeHienTai);
            this.pnHienTai.Controls.Add(this.lbHienTai3);
            this.pnHienTai.Controls.Add(this.lbHienTaiTuNgay);
            this.pnHienTai.Controls.Add(this.txtHienTai2);
            this.pnHienTai.Controls.Add(this.dtHienTaiTuNgay);
            this.pnHienTai.Controls.Add(this.txtHienTai3);
            this.pnHienTai.Controls.Add(this.lbHienTaiDenNgay);
            this.pnHienTai.Controls.Add(this.lbHienTai2);
            this.pnHienTai.Controls.Add(this.dtHienTai4);
            this.pnHienTai.Controls.Add(this.lbHienTai4);
            this.pnHienTai.Controls.Add(this.dtHienTaiDenNgay);
            this.pnHienTai.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHienTai.Location = new System.Drawing.Point(0, 226);
            this.pnHienTai.Name = "pnHienTai";
            this.pnHienTai.Size = new System.Drawing.Size(830, 127);
            this.pnHienTai.TabIndex = 234;
            // 
            // lbHienTai1
            // 
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.lbHienTai1.Appearance = appearance15;
            this.lbHienTai1.BackColor = System.Drawing.Color.White;
            this.lbHienTai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTai1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHienTai1.Location = new System.Drawing.Point(5, 41);
            this.lbHienTai1.Name = "lbHienTai1";
            this.lbHienTai1.Size = new System.Drawing.Size(120, 21);
            this.lbHienTai1.TabIndex = 191;
            this.lbHienTai1.Text = "Số sổ/Mã hồ sơ";
            // 
            // txtHienTai1
            // 
            this.txtHienTai1.AutoSize = false;
            this.txtHienTai1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHienTai1.Location = new System.Drawing.Point(131, 41);
            this.txtHienTai1.Name = "txtHienTai1";
            this.txtHienTai1.ReadOnly = true;
            this.txtHienTai1.Size = new System.Drawing.Size(246, 21);
            this.txtHienTai1.TabIndex = 222;
            // 
            // lbTieuDeHienTai
            // 
            appearance16.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance16.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.ForeColorDisabled = System.Drawing.Color.White;
            this.lbTieuDeHienTai.Appearance = appearance16;
            this.lbTieuDeHienTai.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lbTieuDeHienTai.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTieuDeHienTai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTieuDeHienTai.ForeColor = System.Drawing.Color.White;
            this.lbTieuDeHienTai.Location = new System.Drawing.Point(0, 0);
            this.lbTieuDeHienTai.Name = "lbTieuDeHienTai";
            this.lbTieuDeHienTai.Size = new System.Drawing.Size(830, 30);
            this.lbTieuDeHienTai.TabIndex = 48;
            this.lbTieuDeHienTai.Text = "";
            this.lbTieuDeHienTai.UseAppStyling = false;
            // 
            // lbHienTai3
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lbHienTai3.Appearance = appearance17;
            this.lbHienTai3.BackColor = System.Drawing.Color.White;
            this.lbHienTai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTai3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHienTai3.Location = new System.Drawing.Point(5, 68);
            this.lbHienTai3.Name = "lbHienTai3";
            this.lbHienTai3.Size = new System.Drawing.Size(120, 21);
            this.lbHienTai3.TabIndex = 197;
            this.lbHienTai3.Text = "";
            // 
            // lbHienTaiTuNgay
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lbHienTaiTuNgay.Appearance = appearance18;
            this.lbHienTaiTuNgay.BackColor = System.Drawing.Color.White;
            this.lbHienTaiTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTaiTuNgay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHienTaiTuNgay.Location = new System.Drawing.Point(404, 68);
            this.lbHienTaiTuNgay.Name = "lbHienTaiTuNgay";
            this.lbHienTaiTuNgay.Size = new System.Drawing.Size(147, 21);
            this.lbHienTaiTuNgay.TabIndex = 201;
            this.lbHienTaiTuNgay.Text = "";
            // 
            // txtHienTai2
            // 
            this.txtHienTai2.AutoSize = false;
            this.txtHienTai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHienTai2.Location = new System.Drawing.Point(553, 41);
            this.txtHienTai2.Name = "txtHienTai2";
            this.txtHienTai2.ReadOnly = true;
            this.txtHienTai2.Size = new System.Drawing.Size(246, 21);
            this.txtHienTai2.TabIndex = 227;
            // 
            // dtHienTaiTuNgay
            // 
            this.dtHienTaiTuNgay.AutoSize = false;
            this.dtHienTaiTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtHienTaiTuNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtHienTaiTuNgay.Location = new System.Drawing.Point(553, 68);
            this.dtHienTaiTuNgay.MaskInput = "dd/mm/yyyy";
            this.dtHienTaiTuNgay.Name = "dtHienTaiTuNgay";
            this.dtHienTaiTuNgay.ReadOnly = true;
            this.dtHienTaiTuNgay.Size = new System.Drawing.Size(102, 21);
            this.dtHienTaiTuNgay.TabIndex = 221;
            this.dtHienTaiTuNgay.Value = null;
            // 
            // txtHienTai3
            // 
            this.txtHienTai3.AutoSize = false;
            this.txtHienTai3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHienTai3.Location = new System.Drawing.Point(131, 68);
            this.txtHienTai3.Name = "txtHienTai3";
            this.txtHienTai3.ReadOnly = true;
            this.txtHienTai3.Size = new System.Drawing.Size(246, 21);
            this.txtHienTai3.TabIndex = 226;
            // 
            // lbHienTaiDenNgay
            // 
            this.lbHienTaiDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTaiDenNgay.Location = new System.Drawing.Point(660, 68);
            this.lbHienTaiDenNgay.Name = "lbHienTaiDenNgay";
            this.lbHienTaiDenNgay.Size = new System.Drawing.Size(33, 21);
            this.lbHienTaiDenNgay.TabIndex = 211;
            this.lbHienTaiDenNgay.Text = "Đến";
            // 
            // lbHienTai2
            // 
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.lbHienTai2.Appearance = appearance19;
            this.lbHienTai2.BackColor = System.Drawing.Color.White;
            this.lbHienTai2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTai2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHienTai2.Location = new System.Drawing.Point(404, 41);
            this.lbHienTai2.Name = "lbHienTai2";
            this.lbHienTai2.Size = new System.Drawing.Size(147, 21);
            this.lbHienTai2.TabIndex = 194;
            this.lbHienTai2.Text = "";
            // 
            // dtHienTai4
            // 
            this.dtHienTai4.AutoSize = false;
            this.dtHienTai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtHienTai4.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtHienTai4.Location = new System.Drawing.Point(131, 95);
            this.dtHienTai4.MaskInput = "dd/mm/yyyy";
            this.dtHienTai4.Name = "dtHienTai4";
            this.dtHienTai4.ReadOnly = true;
            this.dtHienTai4.Size = new System.Drawing.Size(246, 21);
            this.dtHienTai4.TabIndex = 228;
            this.dtHienTai4.Value = null;
            // 
            // lbHienTai4
            // 
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.lbHienTai4.Appearance = appearance20;
            this.lbHienTai4.BackColor = System.Drawing.Color.White;
            this.lbHienTai4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHienTai4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHienTai4.Location = new System.Drawing.Point(5, 95);
            this.lbHienTai4.Name = "lbHienTai4";
            this.lbHienTai4.Size = new System.Drawing.Size(120, 21);
            this.lbHienTai4.TabIndex = 210;
            this.lbHienTai4.Text = "";
            // 
            // dtHienTaiDenNgay
            // 
            this.dtHienTaiDenNgay.AutoSize = false;
            this.dtHienTaiDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtHienTaiDenNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtHienTaiDenNgay.Location = new System.Drawing.Point(698, 68);
            this.dtHienTaiDenNgay.MaskInput = "dd/mm/yyyy";
            this.dtHienTaiDenNgay.Name = "dtHienTaiDenNgay";
            this.dtHienTaiDenNgay.ReadOnly = true;
            this.dtHienTaiDenNgay.Size = new System.Drawing.Size(101, 21);
            this.dtHienTaiDenNgay.TabIndex = 221;
            this.dtHienTaiDenNgay.Value = null;
            // 
            // pnMoi
            // 
            this.pnMoi.BackColor = System.Drawing.Color.White;
            this.pnMoi.Controls.Add(this.lbThongBao);
            this.pnMoi.Controls.Add(this.picMinhHoa);
            this.pnMoi.Controls.Add(this.btnMoi2);
            this.pnMoi.Controls.Add(this.lbTieuDeMoi);
            this.pnMoi.Controls.Add(this.lbMoi1);
            this.pnMoi.Controls.Add(this.txtMoi1);
            this.pnMoi.Controls.Add(this.lbMoiTuNgay);
            this.pnMoi.Controls.Add(this.lbMoi3);
            this.pnMoi.Controls.Add(this.dtMoiTuNgay);
            this.pnMoi.Controls.Add(this.btnMoi1);
            this.pnMoi.Controls.Add(this.lbMoiDenNgay);
            this.pnMoi.Controls.Add(this.txtMoi3);
            this.pnMoi.Controls.Add(this.dtMoiDenNgay);
            this.pnMoi.Controls.Add(this.lbMoi2);
            this.pnMoi.Controls.Add(this.txtMoi2);
            this.pnMoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMoi.Location = new System.Drawing.Point(0, 353);
            this.pnMoi.Name = "pnMoi";
            this.pnMoi.Size = new System.Drawing.Size(830, 248);
            this.pnMoi.TabIndex = 235;
            // 
            // btnMoi2
            // 
            appearance21.Image = resources.GetObject("appearance21.Image");
            this.btnMoi2.Appearance = appearance21;
            this.btnMoi2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnMoi2.Location = new System.Drawing.Point(418, 91);
            this.btnMoi2.Name = "btnMoi2";
            this.btnMoi2.Size = new System.Drawing.Size(203, 34);
            this.btnMoi2.TabIndex = 0;
            this.btnMoi2.Text = "";
            // 
            // lbTieuDeMoi
            // 
            appearance22.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.White;
            this.lbTieuDeMoi.Appearance = appearance22;
            this.lbTieuDeMoi.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lbTieuDeMoi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTieuDeMoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbTieuDeMoi.ForeColor = System.Drawing.Color.White;
            this.lbTieuDeMoi.Location = new System.Drawing.Point(0, 0);
            this.lbTieuDeMoi.Name = "lbTieuDeMoi";
            this.lbTieuDeMoi.Size = new System.Drawing.Size(830, 30);
            this.lbTieuDeMoi.TabIndex = 48;
            this.lbTieuDeMoi.Text = "";
            this.lbTieuDeMoi.UseAppStyling = false;
            // 
            // lbMoi1
            // 
            appearance23.ForeColor = System.Drawing.Color.Black;
            this.lbMoi1.Appearance = appearance23;
            this.lbMoi1.BackColor = System.Drawing.Color.White;
            this.lbMoi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbMoi1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMoi1.Location = new System.Drawing.Point(7, 39);
            this.lbMoi1.Name = "lbMoi1";
            this.lbMoi1.Size = new System.Drawing.Size(120, 21);
            this.lbMoi1.TabIndex = 191;
            this.lbMoi1.Text = "Số sổ/Mã hồ sơ";
            // 
            // txtMoi1
            // 
            this.txtMoi1.AutoSize = false;
            this.txtMoi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMoi1.Location = new System.Drawing.Point(133, 37);
            this.txtMoi1.Name = "txtMoi1";
            this.txtMoi1.ReadOnly = true;
            this.txtMoi1.Size = new System.Drawing.Size(246, 21);
            this.txtMoi1.TabIndex = 222;
            // 
            // lbMoiTuNgay
            // 
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.lbMoiTuNgay.Appearance = appearance24;
            this.lbMoiTuNgay.BackColor = System.Drawing.Color.White;
            this.lbMoiTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbMoiTuNgay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMoiTuNgay.Location = new System.Drawing.Point(406, 64);
            this.lbMoiTuNgay.Name = "lbMoiTuNgay";
            this.lbMoiTuNgay.Size = new System.Drawing.Size(147, 21);
            this.lbMoiTuNgay.TabIndex = 201;
            this.lbMoiTuNgay.Text = "";
            // 
            // lbMoi3
            // 
            appearance25.ForeColor = System.Drawing.Color.Black;
            this.lbMoi3.Appearance = appearance25;
            this.lbMoi3.BackColor = System.Drawing.Color.White;
            this.lbMoi3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbMoi3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMoi3.Location = new System.Drawing.Point(7, 66);
            this.lbMoi3.Name = "lbMoi3";
            this.lbMoi3.Size = new System.Drawing.Size(120, 21);
            this.lbMoi3.TabIndex = 197;
            this.lbMoi3.Text = "";
            // 
            // dtMoiTuNgay
            // 
            this.dtMoiTuNgay.AutoSize = false;
            this.dtMoiTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtMoiTuNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtMoiTuNgay.Location = new System.Drawing.Point(555, 62);
            this.dtMoiTuNgay.MaskInput = "dd/mm/yyyy";
            this.dtMoiTuNgay.Name = "dtMoiTuNgay";
            this.dtMoiTuNgay.ReadOnly = true;
            this.dtMoiTuNgay.Size = new System.Drawing.Size(101, 21);
            this.dtMoiTuNgay.TabIndex = 221;
            this.dtMoiTuNgay.Value = null;
            // 
            // btnMoi1
            // 
            appearance26.Image = Properties.Resources.ButtonIcon;
            this.btnMoi1.Appearance = appearance26;
            this.btnMoi1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnMoi1.Location = new System.Drawing.Point(209, 91);
            this.btnMoi1.Name = "btnMoi1";
            this.btnMoi1.Size = new System.Drawing.Size(203, 34);
            this.btnMoi1.TabIndex = 235;
            this.btnMoi1.Text = "";
            // 
            // lbMoiDenNgay
            // 
            this.lbMoiDenNgay.BackColor = System.Drawing.Color.White;
            this.lbMoiDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbMoiDenNgay.Location = new System.Drawing.Point(662, 62);
            this.lbMoiDenNgay.Name = "lbMoiDenNgay";
            this.lbMoiDenNgay.Size = new System.Drawing.Size(32, 21);
            this.lbMoiDenNgay.TabIndex = 211;
            this.lbMoiDenNgay.Text = "Đến";
            // 
            // txtMoi3
            // 
            this.txtMoi3.AutoSize = false;
            this.txtMoi3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMoi3.Location = new System.Drawing.Point(133, 64);
            this.txtMoi3.Name = "txtMoi3";
            this.txtMoi3.ReadOnly = true;
            this.txtMoi3.Size = new System.Drawing.Size(246, 21);
            this.txtMoi3.TabIndex = 226;
            // 
            // dtMoiDenNgay
            // 
            this.dtMoiDenNgay.AutoSize = false;
            this.dtMoiDenNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtMoiDenNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtMoiDenNgay.Location = new System.Drawing.Point(700, 62);
            this.dtMoiDenNgay.MaskInput = "dd/mm/yyyy";
            this.dtMoiDenNgay.Name = "dtMoiDenNgay";
            this.dtMoiDenNgay.ReadOnly = true;
            this.dtMoiDenNgay.Size = new System.Drawing.Size(100, 21);
            this.dtMoiDenNgay.TabIndex = 221;
            this.dtMoiDenNgay.Value = null;
            // 
            // lbMoi2
            // 
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.lbMoi2.Appearance = appearance27;
            this.lbMoi2.BackColor = System.Drawing.Color.White;
            this.lbMoi2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbMoi2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMoi2.Location = new System.Drawing.Point(406, 37);
            this.lbMoi2.Name = "lbMoi2";
            this.lbMoi2.Size = new System.Drawing.Size(147, 21);
            this.lbMoi2.TabIndex = 194;
            this.lbMoi2.Text = "";
            // 
            // txtMoi2
            // 
            this.txtMoi2.AutoSize = false;
            this.txtMoi2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMoi2.Location = new System.Drawing.Point(555, 35);
            this.txtMoi2.Name = "txtMoi2";
            this.txtMoi2.ReadOnly = true;
            this.txtMoi2.Size = new System.Drawing.Size(245, 21);
            this.txtMoi2.TabIndex = 227;
            // 
            // lbThongBao
            // 
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.lbThongBao.Appearance = appearance28;
            this.lbThongBao.BackColor = System.Drawing.Color.White;
            this.lbThongBao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbThongBao.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbThongBao.Location = new System.Drawing.Point(294, 130);
            this.lbThongBao.Name = "lbThongBao";
            this.lbThongBao.Size = new System.Drawing.Size(236, 21);
            this.lbThongBao.TabIndex = 238;
            this.lbThongBao.Text = "";
            // 
            // picMinhHoa
            // 
            this.picMinhHoa.Image = ((System.Drawing.Image)(resources.GetObject("picMinhHoa.Image")));
            this.picMinhHoa.Location = new System.Drawing.Point(167, 157);
            this.picMinhHoa.Name = "picMinhHoa";
            this.picMinhHoa.Size = new System.Drawing.Size(475, 82);
            this.picMinhHoa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMinhHoa.TabIndex = 237;
            this.picMinhHoa.TabStop = false;
            // 
            // UcThayDoi595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(830, 505);
            this.Controls.Add(this.pnMoi);
            this.Controls.Add(this.pnHienTai);
            this.Controls.Add(this.pnThongTin);
            this.Name = "ucThayDoi";
            this.Size = new System.Drawing.Size(830, 601);
            this.pnThongTin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai6)).EndInit();
            this.flpGioiTinh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrai4)).EndInit();
            this.pnHienTai.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTaiTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTai3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTai4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHienTaiDenNgay)).EndInit();
            this.pnMoi.ResumeLayout(false);
            this.pnMoi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMoiTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMoiDenNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoi2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinhHoa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnThongTin;
        private Infragistics.Win.Misc.UltraLabel lbTieuDeThongTin;
        private Infragistics.Win.Misc.UltraLabel lbTrai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai1;
        private Infragistics.Win.Misc.UltraLabel lbTrai2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai2;
        private Infragistics.Win.Misc.UltraLabel lbGioiTinh;
        private System.Windows.Forms.FlowLayoutPanel flpGioiTinh;
        private System.Windows.Forms.RadioButton rdNam;
        private System.Windows.Forms.RadioButton rdNu;
        private Infragistics.Win.Misc.UltraLabel lbTrai3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai3;
        private Infragistics.Win.Misc.UltraLabel lbTrai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai4;
        private Infragistics.Win.Misc.UltraLabel lbTrai5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrai5;
        private Infragistics.Win.Misc.UltraLabel lbLuaChon;
        private System.Windows.Forms.RadioButton rdLuaChon1;
        private System.Windows.Forms.RadioButton rdLuaChon2;
        private Infragistics.Win.Misc.UltraLabel lbPhai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai1;
        private Infragistics.Win.Misc.UltraLabel lbPhai2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai2;
        private Infragistics.Win.Misc.UltraLabel lbPhai3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai3;
        private Infragistics.Win.Misc.UltraLabel lbPhai4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai4;
        private Infragistics.Win.Misc.UltraLabel lbPhai5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai5;
        private Infragistics.Win.Misc.UltraLabel lbPhai6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhai6;
        private System.Windows.Forms.Panel pnHienTai;
        private Infragistics.Win.Misc.UltraLabel lbTieuDeHienTai;
        private Infragistics.Win.Misc.UltraLabel lbHienTai1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHienTai1;
        private Infragistics.Win.Misc.UltraLabel lbHienTai2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHienTai2;
        private Infragistics.Win.Misc.UltraLabel lbHienTai3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHienTai3;
        private Infragistics.Win.Misc.UltraLabel lbHienTaiTuNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtHienTaiTuNgay;
        private Infragistics.Win.Misc.UltraLabel lbHienTaiDenNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtHienTaiDenNgay;
        private Infragistics.Win.Misc.UltraLabel lbHienTai4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtHienTai4;
        private System.Windows.Forms.Panel pnMoi;
        private Infragistics.Win.Misc.UltraLabel lbTieuDeMoi;
        private Infragistics.Win.Misc.UltraLabel lbMoi1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoi1;
        private Infragistics.Win.Misc.UltraLabel lbMoi2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoi2;
        private Infragistics.Win.Misc.UltraLabel lbMoi3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoi3;
        private Infragistics.Win.Misc.UltraLabel lbMoiTuNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtMoiTuNgay;
        private Infragistics.Win.Misc.UltraLabel lbMoiDenNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtMoiDenNgay;
        private Infragistics.Win.Misc.UltraButton btnMoi1;
        private Infragistics.Win.Misc.UltraButton btnMoi2;
        private Infragistics.Win.Misc.UltraLabel lbThongBao;
        private System.Windows.Forms.PictureBox picMinhHoa;
    }
}
