namespace JALRERO.Frm.Frm
{
    public partial class FDangKyNgung_HN : FControl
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.pnlSection3 = new System.Windows.Forms.Panel();
            this.btnAccept = new Infragistics.Win.Misc.UltraButton();
            this.lblS3Field1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS3Field1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTitle3 = new Infragistics.Win.Misc.UltraLabel();
            this.btnLookup = new Infragistics.Win.Misc.UltraButton();
            this.txtS3Field5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS3Field2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS3Field5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS3Field2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtS3Field4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS3Field3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS3Field4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS3Field3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtS3To = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblS3Period = new Infragistics.Win.Misc.UltraLabel();
            this.lblS3To = new Infragistics.Win.Misc.UltraLabel();
            this.lblS3From = new Infragistics.Win.Misc.UltraLabel();
            this.dtS3From = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pnlSection2 = new System.Windows.Forms.Panel();
            this.lblS2Field1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS2Field1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTitle2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS2Field2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS2Field5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtS2Field2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS2Field5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS2Field3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS2Field4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtS2Field3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS2Field4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS2Period = new Infragistics.Win.Misc.UltraLabel();
            this.lblS2From = new Infragistics.Win.Misc.UltraLabel();
            this.dtS2Date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtS2From = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblS2Date = new Infragistics.Win.Misc.UltraLabel();
            this.lblS2To = new Infragistics.Win.Misc.UltraLabel();
            this.dtS2To = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pnlSection1 = new System.Windows.Forms.Panel();
            this.lblS1Field1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS1Field1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTitle1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS1Field2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS1Field6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtS1Field2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS1Field6 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS1Field3 = new Infragistics.Win.Misc.UltraLabel();
            this.cboS1Field5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtS1Field3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblS1Field5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblS1Field4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtS1Field4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlSection3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS3To)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS3From)).BeginInit();
            this.pnlSection2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2From)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2To)).BeginInit();
            this.pnlSection1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboS1Field5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field4)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(639, 708);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.pnlMain.AutoScrollMinSize = new System.Drawing.Size(679, 625);
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.pnlSection3);
            this.pnlMain.ClientArea.Controls.Add(this.pnlSection2);
            this.pnlMain.ClientArea.Controls.Add(this.pnlSection1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(639, 708);
            this.pnlMain.TabIndex = 222;
            // 
            // pnlSection3
            // 
            this.pnlSection3.BackColor = System.Drawing.Color.White;
            this.pnlSection3.Controls.Add(this.btnAccept);
            this.pnlSection3.Controls.Add(this.lblS3Field1);
            this.pnlSection3.Controls.Add(this.txtS3Field1);
            this.pnlSection3.Controls.Add(this.lblTitle3);
            this.pnlSection3.Controls.Add(this.btnLookup);
            this.pnlSection3.Controls.Add(this.txtS3Field5);
            this.pnlSection3.Controls.Add(this.lblS3Field2);
            this.pnlSection3.Controls.Add(this.lblS3Field5);
            this.pnlSection3.Controls.Add(this.txtS3Field2);
            this.pnlSection3.Controls.Add(this.txtS3Field4);
            this.pnlSection3.Controls.Add(this.lblS3Field3);
            this.pnlSection3.Controls.Add(this.lblS3Field4);
            this.pnlSection3.Controls.Add(this.txtS3Field3);
            this.pnlSection3.Controls.Add(this.dtS3To);
            this.pnlSection3.Controls.Add(this.lblS3Period);
            this.pnlSection3.Controls.Add(this.lblS3To);
            this.pnlSection3.Controls.Add(this.lblS3From);
            this.pnlSection3.Controls.Add(this.dtS3From);
            this.pnlSection3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSection3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.pnlSection3.Location = new System.Drawing.Point(0, 441);
            this.pnlSection3.Name = "pnlSection3";
            this.pnlSection3.Size = new System.Drawing.Size(689, 250);
            this.pnlSection3.TabIndex = 241;
            // 
            // btnAccept
            // 
            appearance1.Image = global::JALRERO.Frm.Properties.Resources.accept;
            this.btnAccept.Appearance = appearance1;
            this.btnAccept.Location = new System.Drawing.Point(335, 213);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(192, 30);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Đồng ý";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // lblS3Field1
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.lblS3Field1.Appearance = appearance2;
            this.lblS3Field1.AutoSize = true;
            this.lblS3Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Field1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Field1.Location = new System.Drawing.Point(13, 43);
            this.lblS3Field1.Name = "lblS3Field1";
            this.lblS3Field1.Size = new System.Drawing.Size(165, 17);
            this.lblS3Field1.TabIndex = 191;
            this.lblS3Field1.Text = "";
            // 
            // txtS3Field1
            // 
            this.txtS3Field1.AutoSize = false;
            this.txtS3Field1.Enabled = false;
            this.txtS3Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS3Field1.Location = new System.Drawing.Point(257, 43);
            this.txtS3Field1.Name = "txtS3Field1";
            this.txtS3Field1.ReadOnly = true;
            this.txtS3Field1.Size = new System.Drawing.Size(215, 22);
            this.txtS3Field1.TabIndex = 223;
            // 
            // lblTitle3
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance3.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTitle3.Appearance = appearance3;
            this.lblTitle3.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTitle3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle3.ForeColor = System.Drawing.Color.White;
            this.lblTitle3.Location = new System.Drawing.Point(0, 0);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(689, 30);
            this.lblTitle3.TabIndex = 48;
            this.lblTitle3.Text = "";
            this.lblTitle3.UseAppStyling = false;
            // 
            // btnLookup
            // 
            this.btnLookup.Location = new System.Drawing.Point(478, 39);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(126, 29);
            this.btnLookup.TabIndex = 231;
            this.btnLookup.Text = "U0rizQsk5g";
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // txtS3Field5
            // 
            this.txtS3Field5.AutoSize = false;
            this.txtS3Field5.Enabled = false;
            this.txtS3Field5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS3Field5.Location = new System.Drawing.Point(257, 185);
            this.txtS3Field5.Name = "txtS3Field5";
            this.txtS3Field5.ReadOnly = true;
            this.txtS3Field5.Size = new System.Drawing.Size(347, 22);
            this.txtS3Field5.TabIndex = 234;
            // 
            // lblS3Field2
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.lblS3Field2.Appearance = appearance4;
            this.lblS3Field2.AutoSize = true;
            this.lblS3Field2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Field2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Field2.Location = new System.Drawing.Point(13, 72);
            this.lblS3Field2.Name = "lblS3Field2";
            this.lblS3Field2.Size = new System.Drawing.Size(216, 17);
            this.lblS3Field2.TabIndex = 194;
            this.lblS3Field2.Text = "";
            // 
            // lblS3Field5
            // 
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.lblS3Field5.Appearance = appearance5;
            this.lblS3Field5.AutoSize = true;
            this.lblS3Field5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Field5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Field5.Location = new System.Drawing.Point(13, 185);
            this.lblS3Field5.Name = "lblS3Field5";
            this.lblS3Field5.Size = new System.Drawing.Size(90, 17);
            this.lblS3Field5.TabIndex = 208;
            this.lblS3Field5.Text = "";
            // 
            // txtS3Field2
            // 
            this.txtS3Field2.AutoSize = false;
            this.txtS3Field2.Enabled = false;
            this.txtS3Field2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS3Field2.Location = new System.Drawing.Point(257, 72);
            this.txtS3Field2.Name = "txtS3Field2";
            this.txtS3Field2.ReadOnly = true;
            this.txtS3Field2.Size = new System.Drawing.Size(347, 22);
            this.txtS3Field2.TabIndex = 223;
            // 
            // txtS3Field4
            // 
            this.txtS3Field4.AutoSize = false;
            this.txtS3Field4.Enabled = false;
            this.txtS3Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS3Field4.Location = new System.Drawing.Point(257, 157);
            this.txtS3Field4.Name = "txtS3Field4";
            this.txtS3Field4.ReadOnly = true;
            this.txtS3Field4.Size = new System.Drawing.Size(347, 22);
            this.txtS3Field4.TabIndex = 224;
            // 
            // lblS3Field3
            // 
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.lblS3Field3.Appearance = appearance6;
            this.lblS3Field3.AutoSize = true;
            this.lblS3Field3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Field3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Field3.Location = new System.Drawing.Point(13, 100);
            this.lblS3Field3.Name = "lblS3Field3";
            this.lblS3Field3.Size = new System.Drawing.Size(149, 17);
            this.lblS3Field3.TabIndex = 197;
            this.lblS3Field3.Text = "";
            // 
            // lblS3Field4
            // 
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.lblS3Field4.Appearance = appearance7;
            this.lblS3Field4.AutoSize = true;
            this.lblS3Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Field4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Field4.Location = new System.Drawing.Point(13, 157);
            this.lblS3Field4.Name = "lblS3Field4";
            this.lblS3Field4.Size = new System.Drawing.Size(121, 17);
            this.lblS3Field4.TabIndex = 205;
            this.lblS3Field4.Text = "";
            // 
            // txtS3Field3
            // 
            this.txtS3Field3.AutoSize = false;
            this.txtS3Field3.Enabled = false;
            this.txtS3Field3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS3Field3.Location = new System.Drawing.Point(257, 100);
            this.txtS3Field3.Name = "txtS3Field3";
            this.txtS3Field3.ReadOnly = true;
            this.txtS3Field3.Size = new System.Drawing.Size(347, 22);
            this.txtS3Field3.TabIndex = 225;
            // 
            // dtS3To
            // 
            this.dtS3To.AutoSize = false;
            this.dtS3To.Enabled = false;
            this.dtS3To.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtS3To.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtS3To.Location = new System.Drawing.Point(512, 128);
            this.dtS3To.MaskInput = "";
            this.dtS3To.Name = "dtS3To";
            this.dtS3To.Nullable = true;
            this.dtS3To.Size = new System.Drawing.Size(93, 22);
            this.dtS3To.TabIndex = 224;
            this.dtS3To.Value = null;
            // 
            // lblS3Period
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.lblS3Period.Appearance = appearance8;
            this.lblS3Period.AutoSize = true;
            this.lblS3Period.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3Period.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS3Period.Location = new System.Drawing.Point(13, 128);
            this.lblS3Period.Name = "lblS3Period";
            this.lblS3Period.Size = new System.Drawing.Size(199, 17);
            this.lblS3Period.TabIndex = 201;
            this.lblS3Period.Text = "";
            // 
            // lblS3To
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.lblS3To.Appearance = appearance9;
            this.lblS3To.AutoSize = true;
            this.lblS3To.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3To.Location = new System.Drawing.Point(433, 132);
            this.lblS3To.Name = "lblS3To";
            this.lblS3To.Size = new System.Drawing.Size(64, 17);
            this.lblS3To.TabIndex = 222;
            this.lblS3To.Text = "";
            // 
            // lblS3From
            // 
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.lblS3From.Appearance = appearance10;
            this.lblS3From.AutoSize = true;
            this.lblS3From.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS3From.Location = new System.Drawing.Point(254, 132);
            this.lblS3From.Name = "lblS3From";
            this.lblS3From.Size = new System.Drawing.Size(55, 17);
            this.lblS3From.TabIndex = 223;
            this.lblS3From.Text = "";
            // 
            // dtS3From
            // 
            this.dtS3From.AutoSize = false;
            this.dtS3From.Enabled = false;
            this.dtS3From.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtS3From.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtS3From.Location = new System.Drawing.Point(324, 128);
            this.dtS3From.MaskInput = "";
            this.dtS3From.Name = "dtS3From";
            this.dtS3From.Nullable = true;
            this.dtS3From.Size = new System.Drawing.Size(94, 22);
            this.dtS3From.TabIndex = 225;
            this.dtS3From.Value = null;
            // 
            // pnlSection2
            // 
            this.pnlSection2.BackColor = System.Drawing.Color.White;
            this.pnlSection2.Controls.Add(this.lblS2Field1);
            this.pnlSection2.Controls.Add(this.txtS2Field1);
            this.pnlSection2.Controls.Add(this.lblTitle2);
            this.pnlSection2.Controls.Add(this.lblS2Field2);
            this.pnlSection2.Controls.Add(this.txtS2Field5);
            this.pnlSection2.Controls.Add(this.txtS2Field2);
            this.pnlSection2.Controls.Add(this.lblS2Field5);
            this.pnlSection2.Controls.Add(this.lblS2Field3);
            this.pnlSection2.Controls.Add(this.txtS2Field4);
            this.pnlSection2.Controls.Add(this.txtS2Field3);
            this.pnlSection2.Controls.Add(this.lblS2Field4);
            this.pnlSection2.Controls.Add(this.lblS2Period);
            this.pnlSection2.Controls.Add(this.lblS2From);
            this.pnlSection2.Controls.Add(this.dtS2Date);
            this.pnlSection2.Controls.Add(this.dtS2From);
            this.pnlSection2.Controls.Add(this.lblS2Date);
            this.pnlSection2.Controls.Add(this.lblS2To);
            this.pnlSection2.Controls.Add(this.dtS2To);
            this.pnlSection2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSection2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.pnlSection2.Location = new System.Drawing.Point(0, 199);
            this.pnlSection2.Name = "pnlSection2";
            this.pnlSection2.Size = new System.Drawing.Size(689, 242);
            this.pnlSection2.TabIndex = 241;
            // 
            // lblS2Field1
            // 
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.lblS2Field1.Appearance = appearance11;
            this.lblS2Field1.AutoSize = true;
            this.lblS2Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Field1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Field1.Location = new System.Drawing.Point(13, 37);
            this.lblS2Field1.Name = "lblS2Field1";
            this.lblS2Field1.Size = new System.Drawing.Size(165, 17);
            this.lblS2Field1.TabIndex = 191;
            this.lblS2Field1.Text = "";
            // 
            // txtS2Field1
            // 
            this.txtS2Field1.AutoSize = false;
            this.txtS2Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS2Field1.Location = new System.Drawing.Point(257, 37);
            this.txtS2Field1.Name = "txtS2Field1";
            this.txtS2Field1.ReadOnly = true;
            this.txtS2Field1.Size = new System.Drawing.Size(347, 22);
            this.txtS2Field1.TabIndex = 222;
            // 
            // lblTitle2
            // 
            appearance12.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance12.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance12.ForeColor = System.Drawing.Color.White;
            appearance12.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTitle2.Appearance = appearance12;
            this.lblTitle2.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle2.ForeColor = System.Drawing.Color.White;
            this.lblTitle2.Location = new System.Drawing.Point(0, 0);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(689, 30);
            this.lblTitle2.TabIndex = 48;
            this.lblTitle2.Text = "";
            this.lblTitle2.UseAppStyling = false;
            // 
            // lblS2Field2
            // 
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.lblS2Field2.Appearance = appearance13;
            this.lblS2Field2.AutoSize = true;
            this.lblS2Field2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Field2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Field2.Location = new System.Drawing.Point(13, 65);
            this.lblS2Field2.Name = "lblS2Field2";
            this.lblS2Field2.Size = new System.Drawing.Size(216, 17);
            this.lblS2Field2.TabIndex = 194;
            this.lblS2Field2.Text = "";
            // 
            // txtS2Field5
            // 
            this.txtS2Field5.AutoSize = false;
            this.txtS2Field5.Enabled = false;
            this.txtS2Field5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS2Field5.Location = new System.Drawing.Point(257, 206);
            this.txtS2Field5.Name = "txtS2Field5";
            this.txtS2Field5.ReadOnly = true;
            this.txtS2Field5.Size = new System.Drawing.Size(347, 22);
            this.txtS2Field5.TabIndex = 233;
            // 
            // txtS2Field2
            // 
            this.txtS2Field2.AutoSize = false;
            this.txtS2Field2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS2Field2.Location = new System.Drawing.Point(257, 65);
            this.txtS2Field2.Name = "txtS2Field2";
            this.txtS2Field2.ReadOnly = true;
            this.txtS2Field2.Size = new System.Drawing.Size(347, 22);
            this.txtS2Field2.TabIndex = 227;
            // 
            // lblS2Field5
            // 
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.lblS2Field5.Appearance = appearance14;
            this.lblS2Field5.AutoSize = true;
            this.lblS2Field5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Field5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Field5.Location = new System.Drawing.Point(13, 206);
            this.lblS2Field5.Name = "lblS2Field5";
            this.lblS2Field5.Size = new System.Drawing.Size(90, 17);
            this.lblS2Field5.TabIndex = 208;
            this.lblS2Field5.Text = "";
            // 
            // lblS2Field3
            // 
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.lblS2Field3.Appearance = appearance15;
            this.lblS2Field3.AutoSize = true;
            this.lblS2Field3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Field3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Field3.Location = new System.Drawing.Point(13, 93);
            this.lblS2Field3.Name = "lblS2Field3";
            this.lblS2Field3.Size = new System.Drawing.Size(149, 17);
            this.lblS2Field3.TabIndex = 197;
            this.lblS2Field3.Text = "";
            // 
            // txtS2Field4
            // 
            this.txtS2Field4.AutoSize = false;
            this.txtS2Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS2Field4.Location = new System.Drawing.Point(257, 178);
            this.txtS2Field4.Name = "txtS2Field4";
            this.txtS2Field4.ReadOnly = true;
            this.txtS2Field4.Size = new System.Drawing.Size(347, 22);
            this.txtS2Field4.TabIndex = 225;
            // 
            // txtS2Field3
            // 
            this.txtS2Field3.AutoSize = false;
            this.txtS2Field3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS2Field3.Location = new System.Drawing.Point(257, 93);
            this.txtS2Field3.Name = "txtS2Field3";
            this.txtS2Field3.ReadOnly = true;
            this.txtS2Field3.Size = new System.Drawing.Size(347, 22);
            this.txtS2Field3.TabIndex = 226;
            // 
            // lblS2Field4
            // 
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.lblS2Field4.Appearance = appearance16;
            this.lblS2Field4.AutoSize = true;
            this.lblS2Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Field4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Field4.Location = new System.Drawing.Point(13, 178);
            this.lblS2Field4.Name = "lblS2Field4";
            this.lblS2Field4.Size = new System.Drawing.Size(121, 17);
            this.lblS2Field4.TabIndex = 205;
            this.lblS2Field4.Text = "";
            // 
            // lblS2Period
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lblS2Period.Appearance = appearance17;
            this.lblS2Period.AutoSize = true;
            this.lblS2Period.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Period.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Period.Location = new System.Drawing.Point(13, 121);
            this.lblS2Period.Name = "lblS2Period";
            this.lblS2Period.Size = new System.Drawing.Size(199, 17);
            this.lblS2Period.TabIndex = 201;
            this.lblS2Period.Text = "";
            // 
            // lblS2From
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lblS2From.Appearance = appearance18;
            this.lblS2From.AutoSize = true;
            this.lblS2From.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2From.Location = new System.Drawing.Point(254, 125);
            this.lblS2From.Name = "lblS2From";
            this.lblS2From.Size = new System.Drawing.Size(55, 17);
            this.lblS2From.TabIndex = 211;
            this.lblS2From.Text = "";
            // 
            // dtS2Date
            // 
            this.dtS2Date.AutoSize = false;
            this.dtS2Date.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtS2Date.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtS2Date.Location = new System.Drawing.Point(257, 150);
            this.dtS2Date.MaskInput = "";
            this.dtS2Date.Name = "dtS2Date";
            this.dtS2Date.Nullable = true;
            this.dtS2Date.Size = new System.Drawing.Size(161, 22);
            this.dtS2Date.TabIndex = 228;
            this.dtS2Date.Value = null;
            // 
            // dtS2From
            // 
            this.dtS2From.AutoSize = false;
            this.dtS2From.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtS2From.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtS2From.Location = new System.Drawing.Point(324, 122);
            this.dtS2From.MaskInput = "";
            this.dtS2From.Name = "dtS2From";
            this.dtS2From.Nullable = true;
            this.dtS2From.Size = new System.Drawing.Size(94, 22);
            this.dtS2From.TabIndex = 221;
            this.dtS2From.Value = null;
            // 
            // lblS2Date
            // 
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.lblS2Date.Appearance = appearance19;
            this.lblS2Date.AutoSize = true;
            this.lblS2Date.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2Date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS2Date.Location = new System.Drawing.Point(13, 150);
            this.lblS2Date.Name = "lblS2Date";
            this.lblS2Date.Size = new System.Drawing.Size(177, 17);
            this.lblS2Date.TabIndex = 210;
            this.lblS2Date.Text = "";
            // 
            // lblS2To
            // 
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.lblS2To.Appearance = appearance20;
            this.lblS2To.AutoSize = true;
            this.lblS2To.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS2To.Location = new System.Drawing.Point(433, 125);
            this.lblS2To.Name = "lblS2To";
            this.lblS2To.Size = new System.Drawing.Size(64, 17);
            this.lblS2To.TabIndex = 211;
            this.lblS2To.Text = "";
            // 
            // dtS2To
            // 
            this.dtS2To.AutoSize = false;
            this.dtS2To.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtS2To.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtS2To.Location = new System.Drawing.Point(512, 121);
            this.dtS2To.MaskInput = "";
            this.dtS2To.Name = "dtS2To";
            this.dtS2To.Nullable = true;
            this.dtS2To.Size = new System.Drawing.Size(92, 22);
            this.dtS2To.TabIndex = 221;
            this.dtS2To.Value = null;
            // 
            // pnlSection1
            // 
            this.pnlSection1.BackColor = System.Drawing.Color.White;
            this.pnlSection1.Controls.Add(this.lblS1Field1);
            this.pnlSection1.Controls.Add(this.txtS1Field1);
            this.pnlSection1.Controls.Add(this.lblTitle1);
            this.pnlSection1.Controls.Add(this.lblS1Field2);
            this.pnlSection1.Controls.Add(this.txtS1Field6);
            this.pnlSection1.Controls.Add(this.txtS1Field2);
            this.pnlSection1.Controls.Add(this.lblS1Field6);
            this.pnlSection1.Controls.Add(this.lblS1Field3);
            this.pnlSection1.Controls.Add(this.cboS1Field5);
            this.pnlSection1.Controls.Add(this.txtS1Field3);
            this.pnlSection1.Controls.Add(this.lblS1Field5);
            this.pnlSection1.Controls.Add(this.lblS1Field4);
            this.pnlSection1.Controls.Add(this.txtS1Field4);
            this.pnlSection1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSection1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.pnlSection1.Location = new System.Drawing.Point(0, 0);
            this.pnlSection1.Name = "pnlSection1";
            this.pnlSection1.Size = new System.Drawing.Size(689, 199);
            this.pnlSection1.TabIndex = 241;
            // 
            // lblS1Field1
            // 
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field1.Appearance = appearance21;
            this.lblS1Field1.AutoSize = true;
            this.lblS1Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field1.Location = new System.Drawing.Point(13, 37);
            this.lblS1Field1.Name = "lblS1Field1";
            this.lblS1Field1.Size = new System.Drawing.Size(81, 17);
            this.lblS1Field1.TabIndex = 191;
            this.lblS1Field1.Text = "";
            // 
            // txtS1Field1
            // 
            this.txtS1Field1.AutoSize = false;
            this.txtS1Field1.Enabled = false;
            this.txtS1Field1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS1Field1.Location = new System.Drawing.Point(257, 37);
            this.txtS1Field1.Name = "txtS1Field1";
            this.txtS1Field1.Size = new System.Drawing.Size(347, 22);
            this.txtS1Field1.TabIndex = 222;
            // 
            // lblTitle1
            // 
            appearance22.AlphaLevel = ((short)(255));
            appearance22.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.White;
            this.lblTitle1.Appearance = appearance22;
            this.lblTitle1.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle1.ForeColor = System.Drawing.Color.White;
            this.lblTitle1.Location = new System.Drawing.Point(0, 0);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(689, 30);
            this.lblTitle1.TabIndex = 48;
            this.lblTitle1.Text = "";
            this.lblTitle1.UseAppStyling = false;
            // 
            // lblS1Field2
            // 
            appearance23.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field2.Appearance = appearance23;
            this.lblS1Field2.AutoSize = true;
            this.lblS1Field2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field2.Location = new System.Drawing.Point(13, 65);
            this.lblS1Field2.Name = "lblS1Field2";
            this.lblS1Field2.Size = new System.Drawing.Size(69, 17);
            this.lblS1Field2.TabIndex = 214;
            this.lblS1Field2.Text = "";
            // 
            // txtS1Field6
            // 
            this.txtS1Field6.AutoSize = false;
            this.txtS1Field6.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS1Field6.Location = new System.Drawing.Point(257, 153);
            this.txtS1Field6.Multiline = true;
            this.txtS1Field6.Name = "txtS1Field6";
            this.txtS1Field6.Size = new System.Drawing.Size(347, 34);
            this.txtS1Field6.TabIndex = 238;
            // 
            // txtS1Field2
            // 
            this.txtS1Field2.AutoSize = false;
            this.txtS1Field2.Enabled = false;
            this.txtS1Field2.Font = new System.Drawing.Font("", 9.75F);
            this.txtS1Field2.Location = new System.Drawing.Point(257, 65);
            this.txtS1Field2.Name = "txtS1Field2";
            this.txtS1Field2.Size = new System.Drawing.Size(120, 22);
            this.txtS1Field2.TabIndex = 234;
            // 
            // lblS1Field6
            // 
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field6.Appearance = appearance24;
            this.lblS1Field6.AutoSize = true;
            this.lblS1Field6.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field6.Location = new System.Drawing.Point(13, 153);
            this.lblS1Field6.Name = "lblS1Field6";
            this.lblS1Field6.Size = new System.Drawing.Size(63, 17);
            this.lblS1Field6.TabIndex = 240;
            this.lblS1Field6.Text = "";
            // 
            // lblS1Field3
            // 
            appearance25.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field3.Appearance = appearance25;
            this.lblS1Field3.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field3.Location = new System.Drawing.Point(383, 65);
            this.lblS1Field3.Name = "lblS1Field3";
            this.lblS1Field3.Size = new System.Drawing.Size(89, 22);
            this.lblS1Field3.TabIndex = 194;
            this.lblS1Field3.Text = "";
            // 
            // cboS1Field5
            // 
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "";
            valueListItem6.DataValue = "ValueListItem5";
            valueListItem6.DisplayText = "";
            valueListItem7.DataValue = "ValueListItem6";
            valueListItem7.DisplayText = "";
            valueListItem8.DataValue = "ValueListItem7";
            valueListItem8.DisplayText = "";
            valueListItem9.DataValue = "ValueListItem8";
            valueListItem9.DisplayText = "";
            this.cboS1Field5.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cboS1Field5.Location = new System.Drawing.Point(257, 121);
            this.cboS1Field5.Name = "cboS1Field5";
            this.cboS1Field5.Size = new System.Drawing.Size(347, 26);
            this.cboS1Field5.TabIndex = 239;
            // 
            // txtS1Field3
            // 
            this.txtS1Field3.AutoSize = false;
            this.txtS1Field3.Enabled = false;
            this.txtS1Field3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS1Field3.Location = new System.Drawing.Point(478, 65);
            this.txtS1Field3.Name = "txtS1Field3";
            this.txtS1Field3.Size = new System.Drawing.Size(126, 22);
            this.txtS1Field3.TabIndex = 231;
            // 
            // lblS1Field5
            // 
            appearance26.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field5.Appearance = appearance26;
            this.lblS1Field5.AutoSize = true;
            this.lblS1Field5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field5.Location = new System.Drawing.Point(13, 121);
            this.lblS1Field5.Name = "lblS1Field5";
            this.lblS1Field5.Size = new System.Drawing.Size(85, 17);
            this.lblS1Field5.TabIndex = 237;
            this.lblS1Field5.Text = "";
            // 
            // lblS1Field4
            // 
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.lblS1Field4.Appearance = appearance27;
            this.lblS1Field4.AutoSize = true;
            this.lblS1Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblS1Field4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblS1Field4.Location = new System.Drawing.Point(13, 93);
            this.lblS1Field4.Name = "lblS1Field4";
            this.lblS1Field4.Size = new System.Drawing.Size(152, 17);
            this.lblS1Field4.TabIndex = 197;
            this.lblS1Field4.Text = "";
            // 
            // txtS1Field4
            // 
            this.txtS1Field4.AutoSize = false;
            this.txtS1Field4.Enabled = false;
            this.txtS1Field4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtS1Field4.Location = new System.Drawing.Point(257, 93);
            this.txtS1Field4.Name = "txtS1Field4";
            this.txtS1Field4.Size = new System.Drawing.Size(347, 22);
            this.txtS1Field4.TabIndex = 222;
            // 
            // FDangKyNgung_HN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 708);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FDangKyNgung_HN";
            this.Controls.SetChildIndex(this.FrmControlMau_Fill_Panel, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlSection3.ResumeLayout(false);
            this.pnlSection3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS3Field3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS3To)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS3From)).EndInit();
            this.pnlSection2.ResumeLayout(false);
            this.pnlSection2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS2Field3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2From)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtS2To)).EndInit();
            this.pnlSection1.ResumeLayout(false);
            this.pnlSection1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboS1Field5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtS1Field4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlMain;
        private System.Windows.Forms.Panel pnlSection3;
        private Infragistics.Win.Misc.UltraButton btnAccept;
        private Infragistics.Win.Misc.UltraLabel lblS3Field1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS3Field1;
        private Infragistics.Win.Misc.UltraLabel lblTitle3;
        private Infragistics.Win.Misc.UltraButton btnLookup;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS3Field5;
        private Infragistics.Win.Misc.UltraLabel lblS3Field2;
        private Infragistics.Win.Misc.UltraLabel lblS3Field5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS3Field2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS3Field4;
        private Infragistics.Win.Misc.UltraLabel lblS3Field3;
        private Infragistics.Win.Misc.UltraLabel lblS3Field4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS3Field3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtS3To;
        private Infragistics.Win.Misc.UltraLabel lblS3Period;
        private Infragistics.Win.Misc.UltraLabel lblS3To;
        private Infragistics.Win.Misc.UltraLabel lblS3From;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtS3From;
        private System.Windows.Forms.Panel pnlSection2;
        private Infragistics.Win.Misc.UltraLabel lblS2Field1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS2Field1;
        private Infragistics.Win.Misc.UltraLabel lblTitle2;
        private Infragistics.Win.Misc.UltraLabel lblS2Field2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS2Field5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS2Field2;
        private Infragistics.Win.Misc.UltraLabel lblS2Field5;
        private Infragistics.Win.Misc.UltraLabel lblS2Field3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS2Field4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS2Field3;
        private Infragistics.Win.Misc.UltraLabel lblS2Field4;
        private Infragistics.Win.Misc.UltraLabel lblS2Period;
        private Infragistics.Win.Misc.UltraLabel lblS2From;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtS2Date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtS2From;
        private Infragistics.Win.Misc.UltraLabel lblS2Date;
        private Infragistics.Win.Misc.UltraLabel lblS2To;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtS2To;
        private System.Windows.Forms.Panel pnlSection1;
        private Infragistics.Win.Misc.UltraLabel lblS1Field1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS1Field1;
        private Infragistics.Win.Misc.UltraLabel lblTitle1;
        private Infragistics.Win.Misc.UltraLabel lblS1Field2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS1Field6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS1Field2;
        private Infragistics.Win.Misc.UltraLabel lblS1Field6;
        private Infragistics.Win.Misc.UltraLabel lblS1Field3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboS1Field5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS1Field3;
        private Infragistics.Win.Misc.UltraLabel lblS1Field5;
        private Infragistics.Win.Misc.UltraLabel lblS1Field4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtS1Field4;
    }
}
