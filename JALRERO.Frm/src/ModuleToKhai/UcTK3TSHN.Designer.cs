namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcTK3TSHN : UcBase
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
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            this.pnlScroll = new Infragistics.Win.Misc.UltraPanel();
            this.pnlContent = new Infragistics.Win.Misc.UltraPanel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.grpSection3 = new System.Windows.Forms.GroupBox();
            this.txtField19 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField19 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField20 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboField21 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblField21 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField22 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField22 = new Infragistics.Win.Misc.UltraLabel();
            this.grpSection2 = new System.Windows.Forms.GroupBox();
            this.dteField15 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cboField14 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboField16 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtField17 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField18 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField18 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField16 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField13 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtField13 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField15 = new Infragistics.Win.Misc.UltraLabel();
            this.grpSection1 = new System.Windows.Forms.GroupBox();
            this.txtField12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField12 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.mskField09 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtField08 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField08 = new Infragistics.Win.Misc.UltraLabel();
            this.cboField01 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtField10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField04 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField05 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField03 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField07 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtField02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblField10 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField09 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField06 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField07 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField05 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField04 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField01 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField03 = new Infragistics.Win.Misc.UltraLabel();
            this.lblField02 = new Infragistics.Win.Misc.UltraLabel();
            this.cboField06 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.pnlScroll.ClientArea.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            this.pnlContent.ClientArea.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.grpSection3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtField19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField22)).BeginInit();
            this.grpSection2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteField15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField13)).BeginInit();
            this.grpSection1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtField12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField06)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            // 
            // pnlScroll.ClientArea
            // 
            this.pnlScroll.ClientArea.Controls.Add(this.pnlContent);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroll.Location = new System.Drawing.Point(0, 0);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(849, 523);
            this.pnlScroll.TabIndex = 47;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            // 
            // pnlContent.ClientArea
            // 
            this.pnlContent.ClientArea.Controls.Add(this.btnClose);
            this.pnlContent.ClientArea.Controls.Add(this.btnSave);
            this.pnlContent.ClientArea.Controls.Add(this.grpSection3);
            this.pnlContent.ClientArea.Controls.Add(this.grpSection2);
            this.pnlContent.ClientArea.Controls.Add(this.grpSection1);
            this.pnlContent.ClientArea.Controls.Add(this.lblTitle);
            this.pnlContent.ClientArea.Controls.Add(this.mskField09);
            this.pnlContent.ClientArea.Controls.Add(this.txtField08);
            this.pnlContent.ClientArea.Controls.Add(this.lblField08);
            this.pnlContent.ClientArea.Controls.Add(this.cboField06);
            this.pnlContent.ClientArea.Controls.Add(this.cboField01);
            this.pnlContent.ClientArea.Controls.Add(this.txtField10);
            this.pnlContent.ClientArea.Controls.Add(this.txtField04);
            this.pnlContent.ClientArea.Controls.Add(this.txtField05);
            this.pnlContent.ClientArea.Controls.Add(this.txtField03);
            this.pnlContent.ClientArea.Controls.Add(this.txtField07);
            this.pnlContent.ClientArea.Controls.Add(this.txtField02);
            this.pnlContent.ClientArea.Controls.Add(this.lblField10);
            this.pnlContent.ClientArea.Controls.Add(this.lblField09);
            this.pnlContent.ClientArea.Controls.Add(this.lblField06);
            this.pnlContent.ClientArea.Controls.Add(this.lblField07);
            this.pnlContent.ClientArea.Controls.Add(this.lblField05);
            this.pnlContent.ClientArea.Controls.Add(this.lblField04);
            this.pnlContent.ClientArea.Controls.Add(this.lblField01);
            this.pnlContent.ClientArea.Controls.Add(this.lblField03);
            this.pnlContent.ClientArea.Controls.Add(this.lblField02);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(849, 523);
            this.pnlContent.TabIndex = 74;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(432, 486);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(153, 32);
            this.btnClose.TabIndex = 72;
            this.btnClose.Text = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(271, 486);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(153, 32);
            this.btnSave.TabIndex = 73;
            this.btnSave.Text = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpSection3
            // 
            this.grpSection3.Controls.Add(this.txtField19);
            this.grpSection3.Controls.Add(this.lblField19);
            this.grpSection3.Controls.Add(this.lblField20);
            this.grpSection3.Controls.Add(this.txtField20);
            this.grpSection3.Controls.Add(this.cboField21);
            this.grpSection3.Controls.Add(this.lblField21);
            this.grpSection3.Controls.Add(this.txtField22);
            this.grpSection3.Controls.Add(this.lblField22);
            this.grpSection3.Location = new System.Drawing.Point(30, 385);
            this.grpSection3.Name = "grpSection3";
            this.grpSection3.Size = new System.Drawing.Size(806, 96);
            this.grpSection3.TabIndex = 92;
            this.grpSection3.TabStop = false;
            this.grpSection3.Text = "Kết quả công tác A-BỘ MÁY ĐẢNG";
            // 
            // txtField19
            // 
            appearance1.TextHAlignAsString = "";
            appearance1.TextVAlignAsString = "";
            this.txtField19.Appearance = appearance1;
            this.txtField19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField19.Location = new System.Drawing.Point(184, 22);
            this.txtField19.MaxLength = 300;
            this.txtField19.Name = "txtField19";
            this.txtField19.Size = new System.Drawing.Size(151, 26);
            this.txtField19.TabIndex = 78;
            // 
            // lblField19
            // 
            appearance2.TextHAlignAsString = "";
            appearance2.TextVAlignAsString = "";
            this.lblField19.Appearance = appearance2;
            this.lblField19.AutoSize = true;
            this.lblField19.Location = new System.Drawing.Point(124, 27);
            this.lblField19.Name = "lblField19";
            this.lblField19.Size = new System.Drawing.Size(57, 18);
            this.lblField19.TabIndex = 79;
            this.lblField19.Text = "Số Đảng";
            // 
            // lblField20
            // 
            appearance3.TextHAlignAsString = "";
            appearance3.TextVAlignAsString = "";
            this.lblField20.Appearance = appearance3;
            this.lblField20.AutoSize = true;
            this.lblField20.Location = new System.Drawing.Point(351, 26);
            this.lblField20.Name = "lblField20";
            this.lblField20.Size = new System.Drawing.Size(29, 18);
            this.lblField20.TabIndex = 85;
            this.lblField20.Text = "Tỉnh";
            // 
            // txtField20
            // 
            appearance4.TextHAlignAsString = "";
            appearance4.TextVAlignAsString = "";
            this.txtField20.Appearance = appearance4;
            this.txtField20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField20.Location = new System.Drawing.Point(383, 22);
            this.txtField20.MaxLength = 15;
            this.txtField20.Name = "txtField20";
            this.txtField20.Size = new System.Drawing.Size(113, 26);
            this.txtField20.TabIndex = 84;
            // 
            // cboField21
            // 
            appearance5.TextHAlignAsString = "";
            appearance5.TextVAlignAsString = "";
            this.cboField21.Appearance = appearance5;
            this.cboField21.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboField21.Location = new System.Drawing.Point(184, 57);
            this.cboField21.Name = "cboField21";
            this.cboField21.Size = new System.Drawing.Size(312, 26);
            this.cboField21.TabIndex = 45;
            // 
            // lblField21
            // 
            appearance6.TextHAlignAsString = "";
            appearance6.TextVAlignAsString = "";
            this.lblField21.Appearance = appearance6;
            this.lblField21.AutoSize = true;
            this.lblField21.Location = new System.Drawing.Point(43, 61);
            this.lblField21.Name = "lblField21";
            this.lblField21.Size = new System.Drawing.Size(138, 18);
            this.lblField21.TabIndex = 66;
            this.lblField21.Text = "Tỷ lệ tuyên truyền miệng";
            // 
            // txtField22
            // 
            appearance7.TextHAlignAsString = "";
            appearance7.TextVAlignAsString = "";
            this.txtField22.Appearance = appearance7;
            this.txtField22.AutoSize = false;
            this.txtField22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField22.Location = new System.Drawing.Point(502, 48);
            this.txtField22.Name = "txtField22";
            this.txtField22.Size = new System.Drawing.Size(285, 35);
            this.txtField22.TabIndex = 42;
            // 
            // lblField22
            // 
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance8.TextHAlignAsString = "";
            appearance8.TextVAlignAsString = "";
            this.lblField22.Appearance = appearance8;
            this.lblField22.AutoSize = true;
            this.lblField22.Location = new System.Drawing.Point(504, 24);
            this.lblField22.Name = "lblField22";
            this.lblField22.Size = new System.Drawing.Size(154, 18);
            this.lblField22.TabIndex = 67;
            this.lblField22.Text = "Số Quý";
            // 
            // grpSection2
            // 
            this.grpSection2.Controls.Add(this.dteField15);
            this.grpSection2.Controls.Add(this.cboField14);
            this.grpSection2.Controls.Add(this.cboField16);
            this.grpSection2.Controls.Add(this.txtField17);
            this.grpSection2.Controls.Add(this.lblField18);
            this.grpSection2.Controls.Add(this.lblField17);
            this.grpSection2.Controls.Add(this.txtField18);
            this.grpSection2.Controls.Add(this.lblField16);
            this.grpSection2.Controls.Add(this.lblField13);
            this.grpSection2.Controls.Add(this.lblField14);
            this.grpSection2.Controls.Add(this.txtField13);
            this.grpSection2.Controls.Add(this.lblField15);
            this.grpSection2.Location = new System.Drawing.Point(30, 289);
            this.grpSection2.Name = "grpSection2";
            this.grpSection2.Size = new System.Drawing.Size(806, 91);
            this.grpSection2.TabIndex = 91;
            this.grpSection2.TabStop = false;
            this.grpSection2.Text = "Thông tin liên hệ";
            // 
            // dteField15
            // 
            this.dteField15.DateTime = new System.DateTime(1980, 12, 27, 0, 0, 0, 0);
            this.dteField15.FormatProvider = new System.Globalization.CultureInfo("");
            this.dteField15.FormatString = "";
            this.dteField15.Location = new System.Drawing.Point(542, 23);
            this.dteField15.Name = "dteField15";
            this.dteField15.Size = new System.Drawing.Size(85, 25);
            this.dteField15.TabIndex = 70;
            this.dteField15.Value = new System.DateTime(1980, 12, 27, 0, 0, 0, 0);
            // 
            // cboField14
            // 
            appearance9.TextHAlignAsString = "";
            appearance9.TextVAlignAsString = "";
            this.cboField14.Appearance = appearance9;
            this.cboField14.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboField14.Location = new System.Drawing.Point(399, 21);
            this.cboField14.Name = "cboField14";
            this.cboField14.Size = new System.Drawing.Size(67, 26);
            this.cboField14.TabIndex = 46;
            // 
            // cboField16
            // 
            this.cboField16.Location = new System.Drawing.Point(703, 22);
            this.cboField16.Name = "cboField16";
            this.cboField16.Size = new System.Drawing.Size(84, 25);
            this.cboField16.TabIndex = 69;
            // 
            // txtField17
            // 
            appearance10.TextHAlignAsString = "";
            appearance10.TextVAlignAsString = "";
            this.txtField17.Appearance = appearance10;
            this.txtField17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField17.Location = new System.Drawing.Point(184, 54);
            this.txtField17.Name = "txtField17";
            this.txtField17.Size = new System.Drawing.Size(297, 26);
            this.txtField17.TabIndex = 36;
            // 
            // lblField18
            // 
            appearance11.TextHAlignAsString = "";
            appearance11.TextVAlignAsString = "";
            this.lblField18.Appearance = appearance11;
            this.lblField18.AutoSize = true;
            this.lblField18.Location = new System.Drawing.Point(504, 57);
            this.lblField18.Name = "lblField18";
            this.lblField18.Size = new System.Drawing.Size(48, 18);
            this.lblField18.TabIndex = 67;
            this.lblField18.Text = "*";
            // 
            // lblField17
            // 
            appearance12.TextHAlignAsString = "";
            appearance12.TextVAlignAsString = "";
            this.lblField17.Appearance = appearance12;
            this.lblField17.AutoSize = true;
            this.lblField17.Location = new System.Drawing.Point(76, 56);
            this.lblField17.Name = "lblField17";
            this.lblField17.Size = new System.Drawing.Size(105, 18);
            this.lblField17.TabIndex = 65;
            this.lblField17.Text = "Tỷ lệ tin, bài báo chí";
            // 
            // txtField18
            // 
            appearance13.TextHAlignAsString = "";
            appearance13.TextVAlignAsString = "";
            this.txtField18.Appearance = appearance13;
            this.txtField18.AutoSize = false;
            this.txtField18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField18.Location = new System.Drawing.Point(555, 54);
            this.txtField18.MaxLength = 200;
            this.txtField18.Name = "txtField18";
            this.txtField18.Size = new System.Drawing.Size(232, 26);
            this.txtField18.TabIndex = 66;
            // 
            // lblField16
            // 
            appearance14.TextHAlignAsString = "";
            appearance14.TextVAlignAsString = "";
            this.lblField16.Appearance = appearance14;
            this.lblField16.AutoSize = true;
            this.lblField16.Location = new System.Drawing.Point(639, 26);
            this.lblField16.Name = "lblField16";
            this.lblField16.Size = new System.Drawing.Size(60, 18);
            this.lblField16.TabIndex = 64;
            this.lblField16.Text = "Năm 2012";
            // 
            // lblField13
            // 
            appearance15.TextHAlignAsString = "";
            appearance15.TextVAlignAsString = "";
            this.lblField13.Appearance = appearance15;
            this.lblField13.AutoSize = true;
            this.lblField13.Location = new System.Drawing.Point(107, 25);
            this.lblField13.Name = "lblField13";
            this.lblField13.Size = new System.Drawing.Size(76, 18);
            this.lblField13.TabIndex = 61;
            this.lblField13.Text = "Mã tỉnh";
            // 
            // lblField14
            // 
            appearance16.TextHAlignAsString = "";
            appearance16.TextVAlignAsString = "";
            this.lblField14.Appearance = appearance16;
            this.lblField14.AutoSize = true;
            this.lblField14.Location = new System.Drawing.Point(341, 26);
            this.lblField14.Name = "lblField14";
            this.lblField14.Size = new System.Drawing.Size(54, 18);
            this.lblField14.TabIndex = 63;
            this.lblField14.Text = "Quận/Huyện";
            // 
            // txtField13
            // 
            appearance17.TextHAlignAsString = "";
            appearance17.TextVAlignAsString = "";
            this.txtField13.Appearance = appearance17;
            this.txtField13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField13.Location = new System.Drawing.Point(184, 22);
            this.txtField13.MaxLength = 200;
            this.txtField13.Name = "txtField13";
            this.txtField13.Size = new System.Drawing.Size(151, 26);
            this.txtField13.TabIndex = 28;
            // 
            // lblField15
            // 
            appearance18.TextHAlignAsString = "";
            appearance18.TextVAlignAsString = "";
            this.lblField15.Appearance = appearance18;
            this.lblField15.AutoSize = true;
            this.lblField15.Location = new System.Drawing.Point(477, 26);
            this.lblField15.Name = "lblField15";
            this.lblField15.Size = new System.Drawing.Size(62, 18);
            this.lblField15.TabIndex = 62;
            this.lblField15.Text = "*";
            // 
            // grpSection1
            // 
            this.grpSection1.Controls.Add(this.txtField12);
            this.grpSection1.Controls.Add(this.txtField11);
            this.grpSection1.Controls.Add(this.lblField11);
            this.grpSection1.Controls.Add(this.lblField12);
            this.grpSection1.Location = new System.Drawing.Point(30, 231);
            this.grpSection1.Name = "grpSection1";
            this.grpSection1.Size = new System.Drawing.Size(806, 56);
            this.grpSection1.TabIndex = 90;
            this.grpSection1.TabStop = false;
            this.grpSection1.Text = "";
            // 
            // txtField12
            // 
            appearance19.TextHAlignAsString = "";
            appearance19.TextVAlignAsString = "";
            this.txtField12.Appearance = appearance19;
            this.txtField12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField12.Location = new System.Drawing.Point(448, 22);
            this.txtField12.Name = "txtField12";
            this.txtField12.Size = new System.Drawing.Size(339, 26);
            this.txtField12.TabIndex = 25;
            // 
            // txtField11
            // 
            appearance20.TextHAlignAsString = "";
            appearance20.TextVAlignAsString = "";
            this.txtField11.Appearance = appearance20;
            this.txtField11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField11.Location = new System.Drawing.Point(184, 22);
            this.txtField11.Name = "txtField11";
            this.txtField11.Size = new System.Drawing.Size(191, 26);
            this.txtField11.TabIndex = 23;
            // 
            // lblField11
            // 
            appearance21.TextHAlignAsString = "";
            appearance21.TextVAlignAsString = "";
            this.lblField11.Appearance = appearance21;
            this.lblField11.AutoSize = true;
            this.lblField11.Location = new System.Drawing.Point(150, 25);
            this.lblField11.Name = "lblField11";
            this.lblField11.Size = new System.Drawing.Size(21, 18);
            this.lblField11.TabIndex = 58;
            this.lblField11.Text = "CQ";
            // 
            // lblField12
            // 
            appearance22.TextHAlignAsString = "";
            appearance22.TextVAlignAsString = "";
            this.lblField12.Appearance = appearance22;
            this.lblField12.AutoSize = true;
            this.lblField12.Location = new System.Drawing.Point(395, 26);
            this.lblField12.Name = "lblField12";
            this.lblField12.Size = new System.Drawing.Size(49, 18);
            this.lblField12.TabIndex = 59;
            this.lblField12.Text = "Số Phòng";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(138)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(849, 31);
            this.lblTitle.TabIndex = 87;
            this.lblTitle.Text = "THÔNG TIN NHẬP LIỆU KẾT QUẢ CÔNG TÁC TUYÊN TRUYỀN, GDPL";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mskField09
            // 
            appearance23.TextHAlignAsString = "";
            appearance23.TextVAlignAsString = "";
            this.mskField09.Appearance = appearance23;
            this.mskField09.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskField09.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.mskField09.InputMask = "{LOC}dd/mm/yyyy";
            this.mskField09.Location = new System.Drawing.Point(214, 204);
            this.mskField09.Name = "mskField09";
            this.mskField09.NonAutoSizeHeight = 0;
            this.mskField09.PromptChar = ' ';
            this.mskField09.Size = new System.Drawing.Size(191, 21);
            this.mskField09.TabIndex = 86;
            this.mskField09.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.mskField09.Text = "//";
            // 
            // txtField08
            // 
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance24.TextHAlignAsString = "";
            appearance24.TextVAlignAsString = "";
            this.txtField08.Appearance = appearance24;
            this.txtField08.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField08.Location = new System.Drawing.Point(214, 171);
            this.txtField08.Name = "txtField08";
            this.txtField08.Size = new System.Drawing.Size(603, 26);
            this.txtField08.TabIndex = 75;
            // 
            // lblField08
            // 
            appearance25.TextHAlignAsString = "";
            appearance25.TextVAlignAsString = "";
            this.lblField08.Appearance = appearance25;
            this.lblField08.AutoSize = true;
            this.lblField08.Location = new System.Drawing.Point(55, 174);
            this.lblField08.Name = "lblField08";
            this.lblField08.Size = new System.Drawing.Size(156, 18);
            this.lblField08.TabIndex = 76;
            this.lblField08.Text = "Số lớp, số lượt tuyên truyền";
            // 
            // cboField01
            // 
            appearance26.TextVAlignAsString = "";
            this.cboField01.Appearance = appearance26;
            this.cboField01.AutoSize = false;
            this.cboField01.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField01.Location = new System.Drawing.Point(214, 41);
            this.cboField01.Name = "cboField01";
            this.cboField01.Size = new System.Drawing.Size(241, 26);
            this.cboField01.TabIndex = 73;
            // 
            // txtField10
            // 
            appearance27.TextHAlignAsString = "";
            appearance27.TextVAlignAsString = "";
            this.txtField10.Appearance = appearance27;
            this.txtField10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField10.Location = new System.Drawing.Point(634, 201);
            this.txtField10.MaxLength = 200;
            this.txtField10.Name = "txtField10";
            this.txtField10.Size = new System.Drawing.Size(183, 26);
            this.txtField10.TabIndex = 20;
            // 
            // txtField04
            // 
            appearance28.TextHAlignAsString = "";
            appearance28.TextVAlignAsString = "";
            this.txtField04.Appearance = appearance28;
            this.txtField04.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField04.Location = new System.Drawing.Point(214, 107);
            this.txtField04.MaxLength = 500;
            this.txtField04.Name = "txtField04";
            this.txtField04.Size = new System.Drawing.Size(92, 26);
            this.txtField04.TabIndex = 10;
            // 
            // txtField05
            // 
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance29.TextHAlignAsString = "";
            appearance29.TextVAlignAsString = "";
            this.txtField05.Appearance = appearance29;
            this.txtField05.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField05.Location = new System.Drawing.Point(398, 107);
            this.txtField05.MaxLength = 15;
            this.txtField05.Name = "txtField05";
            this.txtField05.Size = new System.Drawing.Size(157, 26);
            this.txtField05.TabIndex = 12;
            // 
            // txtField03
            // 
            appearance30.TextHAlignAsString = "";
            appearance30.TextVAlignAsString = "";
            this.txtField03.Appearance = appearance30;
            this.txtField03.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField03.Location = new System.Drawing.Point(214, 73);
            this.txtField03.MaxLength = 500;
            this.txtField03.Name = "txtField03";
            this.txtField03.Size = new System.Drawing.Size(603, 26);
            this.txtField03.TabIndex = 8;
            // 
            // txtField07
            // 
            appearance31.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance31.TextHAlignAsString = "";
            appearance31.TextVAlignAsString = "";
            this.txtField07.Appearance = appearance31;
            this.txtField07.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField07.Location = new System.Drawing.Point(214, 139);
            this.txtField07.MaxLength = 1000;
            this.txtField07.Name = "txtField07";
            this.txtField07.Size = new System.Drawing.Size(603, 26);
            this.txtField07.TabIndex = 14;
            // 
            // txtField02
            // 
            appearance32.TextHAlignAsString = "";
            appearance32.TextVAlignAsString = "";
            this.txtField02.Appearance = appearance32;
            this.txtField02.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField02.Location = new System.Drawing.Point(556, 41);
            this.txtField02.MaxLength = 20;
            this.txtField02.Name = "txtField02";
            this.txtField02.Size = new System.Drawing.Size(261, 26);
            this.txtField02.TabIndex = 6;
            this.txtField02.Visible = false;
            // 
            // lblField10
            // 
            appearance33.TextHAlignAsString = "";
            appearance33.TextVAlignAsString = "";
            this.lblField10.Appearance = appearance33;
            this.lblField10.AutoSize = true;
            this.lblField10.Location = new System.Drawing.Point(436, 205);
            this.lblField10.Name = "lblField10";
            this.lblField10.Size = new System.Drawing.Size(195, 18);
            this.lblField10.TabIndex = 56;
            this.lblField10.Text = "Tỷ lệ số người nghe, xem phát thanh, TH";
            // 
            // lblField09
            // 
            appearance34.TextHAlignAsString = "";
            appearance34.TextVAlignAsString = "";
            this.lblField09.Appearance = appearance34;
            this.lblField09.AutoSize = true;
            this.lblField09.Location = new System.Drawing.Point(132, 205);
            this.lblField09.Name = "lblField09";
            this.lblField09.Size = new System.Drawing.Size(79, 18);
            this.lblField09.TabIndex = 55;
            this.lblField09.Text = "Ngày ban hành";
            // 
            // lblField06
            // 
            appearance35.TextHAlignAsString = "";
            appearance35.TextVAlignAsString = "";
            this.lblField06.Appearance = appearance35;
            this.lblField06.AutoSize = true;
            this.lblField06.Location = new System.Drawing.Point(574, 111);
            this.lblField06.Name = "lblField06";
            this.lblField06.Size = new System.Drawing.Size(94, 18);
            this.lblField06.TabIndex = 54;
            this.lblField06.Text = "Số xã, phường";
            // 
            // lblField07
            // 
            appearance36.TextHAlignAsString = "";
            appearance36.TextVAlignAsString = "";
            this.lblField07.Appearance = appearance36;
            this.lblField07.AutoSize = true;
            this.lblField07.Location = new System.Drawing.Point(44, 142);
            this.lblField07.Name = "lblField07";
            this.lblField07.Size = new System.Drawing.Size(167, 18);
            this.lblField07.TabIndex = 53;
            this.lblField07.Text = "Tỷ lệ thông tin trên loa truyền thanh";
            // 
            // lblField05
            // 
            appearance37.TextHAlignAsString = "";
            appearance37.TextVAlignAsString = "";
            this.lblField05.Appearance = appearance37;
            this.lblField05.AutoSize = true;
            this.lblField05.Location = new System.Drawing.Point(327, 111);
            this.lblField05.Name = "lblField05";
            this.lblField05.Size = new System.Drawing.Size(68, 18);
            this.lblField05.TabIndex = 52;
            this.lblField05.Text = "Họ và tên";
            // 
            // lblField04
            // 
            appearance38.TextHAlignAsString = "";
            appearance38.TextVAlignAsString = "";
            this.lblField04.Appearance = appearance38;
            this.lblField04.AutoSize = true;
            this.lblField04.Location = new System.Drawing.Point(152, 110);
            this.lblField04.Name = "lblField04";
            this.lblField04.Size = new System.Drawing.Size(59, 18);
            this.lblField04.TabIndex = 51;
            this.lblField04.Text = "Điện thoại";
            // 
            // lblField01
            // 
            appearance39.TextHAlignAsString = "";
            appearance39.TextVAlignAsString = "";
            this.lblField01.Appearance = appearance39;
            this.lblField01.AutoSize = true;
            this.lblField01.Location = new System.Drawing.Point(123, 44);
            this.lblField01.Name = "lblField01";
            this.lblField01.Size = new System.Drawing.Size(88, 18);
            this.lblField01.TabIndex = 48;
            this.lblField01.Text = "Quý trong kỳ";
            // 
            // lblField03
            // 
            appearance40.TextHAlignAsString = "";
            appearance40.TextVAlignAsString = "";
            this.lblField03.Appearance = appearance40;
            this.lblField03.AutoSize = true;
            this.lblField03.Location = new System.Drawing.Point(147, 76);
            this.lblField03.Name = "lblField03";
            this.lblField03.Size = new System.Drawing.Size(64, 18);
            this.lblField03.TabIndex = 50;
            this.lblField03.Text = "Người lập";
            // 
            // lblField02
            // 
            appearance41.TextHAlignAsString = "";
            appearance41.TextVAlignAsString = "";
            this.lblField02.Appearance = appearance41;
            this.lblField02.AutoSize = true;
            this.lblField02.Location = new System.Drawing.Point(472, 44);
            this.lblField02.Name = "lblField02";
            this.lblField02.Size = new System.Drawing.Size(80, 18);
            this.lblField02.TabIndex = 49;
            this.lblField02.Text = "Số biên nhận";
            this.lblField02.Visible = false;
            // 
            // cboField06
            // 
            appearance42.TextVAlignAsString = "";
            this.cboField06.Appearance = appearance42;
            this.cboField06.AutoSize = false;
            this.cboField06.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboField06.Location = new System.Drawing.Point(671, 108);
            this.cboField06.Name = "cboField06";
            this.cboField06.Size = new System.Drawing.Size(146, 26);
            this.cboField06.TabIndex = 74;
            // 
            // UcTK3TSHN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlScroll);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "UcTK3TSHN";
            this.Size = new System.Drawing.Size(849, 523);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.pnlScroll.ClientArea.ResumeLayout(false);
            this.pnlScroll.ResumeLayout(false);
            this.pnlContent.ClientArea.ResumeLayout(false);
            this.pnlContent.ClientArea.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.grpSection3.ResumeLayout(false);
            this.grpSection3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtField19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField22)).EndInit();
            this.grpSection2.ResumeLayout(false);
            this.grpSection2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteField15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField13)).EndInit();
            this.grpSection1.ResumeLayout(false);
            this.grpSection1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtField12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboField06)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlScroll;
        private Infragistics.Win.Misc.UltraPanel pnlContent;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnSave;
        private System.Windows.Forms.GroupBox grpSection1;
        private System.Windows.Forms.GroupBox grpSection2;
        private System.Windows.Forms.GroupBox grpSection3;
        private System.Windows.Forms.Label lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblField01;
        private Infragistics.Win.Misc.UltraLabel lblField02;
        private Infragistics.Win.Misc.UltraLabel lblField03;
        private Infragistics.Win.Misc.UltraLabel lblField04;
        private Infragistics.Win.Misc.UltraLabel lblField05;
        private Infragistics.Win.Misc.UltraLabel lblField06;
        private Infragistics.Win.Misc.UltraLabel lblField07;
        private Infragistics.Win.Misc.UltraLabel lblField08;
        private Infragistics.Win.Misc.UltraLabel lblField09;
        private Infragistics.Win.Misc.UltraLabel lblField10;
        private Infragistics.Win.Misc.UltraLabel lblField11;
        private Infragistics.Win.Misc.UltraLabel lblField12;
        private Infragistics.Win.Misc.UltraLabel lblField13;
        private Infragistics.Win.Misc.UltraLabel lblField14;
        private Infragistics.Win.Misc.UltraLabel lblField15;
        private Infragistics.Win.Misc.UltraLabel lblField16;
        private Infragistics.Win.Misc.UltraLabel lblField17;
        private Infragistics.Win.Misc.UltraLabel lblField18;
        private Infragistics.Win.Misc.UltraLabel lblField19;
        private Infragistics.Win.Misc.UltraLabel lblField20;
        private Infragistics.Win.Misc.UltraLabel lblField21;
        private Infragistics.Win.Misc.UltraLabel lblField22;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField01;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField02;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField03;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField04;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField05;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField06;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField07;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField08;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskField09;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField14;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteField15;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField20;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboField21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtField22;
    }
}
