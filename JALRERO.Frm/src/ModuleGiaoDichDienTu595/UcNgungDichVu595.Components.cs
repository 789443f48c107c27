/*
 * Lays out a docked info panel on top, with a read-only result panel filling the space below it.
 */
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungDichVu595 : UcDangKyBase
    {
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcNgungDichVu595));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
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
            this.btnResult = new Infragistics.Win.Misc.UltraButton();
            this.lblResult1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtResult1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblResult3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtResult2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtResult3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblResult2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblResult5 = new Infragistics.Win.Misc.UltraLabel();
            this.dteResult4End = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteResult5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblResult4Separator = new Infragistics.Win.Misc.UltraLabel();
            this.dteResult4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblResult4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo3 = new Infragistics.Win.Misc.UltraLabel();
            this.cboInfo14 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtInfo3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo15 = new Infragistics.Win.Misc.UltraLabel();
            this.flowLayoutPanelInfo5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioInfo5Option1 = new System.Windows.Forms.RadioButton();
            this.radioInfo5Option2 = new System.Windows.Forms.RadioButton();
            this.txtInfo2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtInfo15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo9 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtInfo12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtInfo11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo12 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInfo13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.radioInfo13Option1 = new System.Windows.Forms.RadioButton();
            this.lblInfo10 = new Infragistics.Win.Misc.UltraLabel();
            this.radioInfo13Option2 = new System.Windows.Forms.RadioButton();
            this.lblInfo6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInfo8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtInfo6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblInfo8 = new Infragistics.Win.Misc.UltraLabel();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblInfoHeader = new Infragistics.Win.Misc.UltraLabel();
            this.panelResult = new System.Windows.Forms.Panel();
            this.lblResultHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblResultStatus = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxResult = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtResult1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResult2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResult3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult4End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInfo14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo3)).BeginInit();
            this.flowLayoutPanelInfo5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo6)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResult)).BeginInit();
            this.SuspendLayout();
            // 
            // btnResult
            // 
            appearance1.Image = resources.GetObject(DecodeString(191868));
            this.btnResult.Appearance = appearance1;
            this.btnResult.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnResult.Location = new System.Drawing.Point(576, 91);
            this.btnResult.Name = DecodeString(169042);
            this.btnResult.Size = new System.Drawing.Size(223, 32);
            this.btnResult.TabIndex = 0;
            this.btnResult.Text = DecodeString(221110);
            // 
            // lblResult1
            // 
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.lblResult1.Appearance = appearance2;
            this.lblResult1.AutoSize = true;
            this.lblResult1.BackColorInternal = System.Drawing.Color.White;
            this.lblResult1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResult1.Location = new System.Drawing.Point(7, 37);
            this.lblResult1.Name = DecodeString(169104);
            this.lblResult1.Size = new System.Drawing.Size(82, 19);
            this.lblResult1.TabIndex = 191;
            this.lblResult1.Text = DecodeString(218072);
            // 
            // txtResult1
            // 
            this.txtResult1.AutoSize = false;
            this.txtResult1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtResult1.Location = new System.Drawing.Point(144, 37);
            this.txtResult1.Name = DecodeString(169184);
            this.txtResult1.ReadOnly = true;
            this.txtResult1.Size = new System.Drawing.Size(246, 21);
            this.txtResult1.TabIndex = 222;
            // 
            // lblResult3
            // 
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.lblResult3.Appearance = appearance3;
            this.lblResult3.AutoSize = true;
            this.lblResult3.BackColorInternal = System.Drawing.Color.White;
            this.lblResult3.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResult3.Location = new System.Drawing.Point(7, 64);
            this.lblResult3.Name = DecodeString(184360);
            this.lblResult3.Size = new System.Drawing.Size(63, 19);
            this.lblResult3.TabIndex = 197;
            this.lblResult3.Text = DecodeString(218100);
            // 
            // txtResult2
            // 
            this.txtResult2.AutoSize = false;
            this.txtResult2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtResult2.Location = new System.Drawing.Point(564, 34);
            this.txtResult2.Name = DecodeString(169890);
            this.txtResult2.ReadOnly = true;
            this.txtResult2.Size = new System.Drawing.Size(246, 21);
            this.txtResult2.TabIndex = 227;
            // 
            // txtResult3
            // 
            this.txtResult3.AutoSize = false;
            this.txtResult3.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtResult3.Location = new System.Drawing.Point(144, 64);
            this.txtResult3.Name = DecodeString(169850);
            this.txtResult3.ReadOnly = true;
            this.txtResult3.Size = new System.Drawing.Size(246, 21);
            this.txtResult3.TabIndex = 226;
            // 
            // lblResult2
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.lblResult2.Appearance = appearance4;
            this.lblResult2.AutoSize = true;
            this.lblResult2.BackColorInternal = System.Drawing.Color.White;
            this.lblResult2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResult2.Location = new System.Drawing.Point(422, 37);
            this.lblResult2.Name = DecodeString(184202);
            this.lblResult2.Size = new System.Drawing.Size(119, 19);
            this.lblResult2.TabIndex = 194;
            this.lblResult2.Text = DecodeString(218174);
            // 
            // lblResult5
            // 
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.lblResult5.Appearance = appearance5;
            this.lblResult5.AutoSize = true;
            this.lblResult5.BackColorInternal = System.Drawing.Color.White;
            this.lblResult5.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResult5.Location = new System.Drawing.Point(7, 91);
            this.lblResult5.Name = DecodeString(184276);
            this.lblResult5.Size = new System.Drawing.Size(96, 19);
            this.lblResult5.TabIndex = 236;
            this.lblResult5.Text = DecodeString(185914);
            // 
            // dteResult4End
            // 
            this.dteResult4End.AutoSize = false;
            this.dteResult4End.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dteResult4End.FormatProvider = new System.Globalization.CultureInfo(DecodeString(168660));
            this.dteResult4End.Location = new System.Drawing.Point(705, 61);
            this.dteResult4End.MaskInput = DecodeString(169468);
            this.dteResult4End.Name = DecodeString(169932);
            this.dteResult4End.ReadOnly = true;
            this.dteResult4End.Size = new System.Drawing.Size(105, 21);
            this.dteResult4End.TabIndex = 221;
            this.dteResult4End.Value = null;
            // 
            // dteResult5
            // 
            this.dteResult5.AutoSize = false;
            this.dteResult5.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dteResult5.FormatProvider = new System.Globalization.CultureInfo(DecodeString(168660));
            this.dteResult5.Location = new System.Drawing.Point(144, 91);
            this.dteResult5.MaskInput = DecodeString(169468);
            this.dteResult5.Name = DecodeString(184228);
            this.dteResult5.ReadOnly = true;
            this.dteResult5.Size = new System.Drawing.Size(246, 21);
            this.dteResult5.TabIndex = 237;
            this.dteResult5.Value = null;
            // 
            // lblResult4Separator
            // 
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.lblResult4Separator.Appearance = appearance6;
            this.lblResult4Separator.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult4Separator.Location = new System.Drawing.Point(669, 61);
            this.lblResult4Separator.Name = DecodeString(183944);
            this.lblResult4Separator.Size = new System.Drawing.Size(33, 21);
            this.lblResult4Separator.TabIndex = 211;
            this.lblResult4Separator.Text = DecodeString(209630);
            // 
            // dteResult4
            // 
            this.dteResult4.AutoSize = false;
            this.dteResult4.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dteResult4.FormatProvider = new System.Globalization.CultureInfo(DecodeString(168660));
            this.dteResult4.Location = new System.Drawing.Point(564, 61);
            this.dteResult4.MaskInput = DecodeString(169468);
            this.dteResult4.Name = DecodeString(169502);
            this.dteResult4.ReadOnly = true;
            this.dteResult4.Size = new System.Drawing.Size(101, 21);
            this.dteResult4.TabIndex = 221;
            this.dteResult4.Value = null;
            // 
            // lblResult4
            // 
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.lblResult4.Appearance = appearance7;
            this.lblResult4.AutoSize = true;
            this.lblResult4.BackColorInternal = System.Drawing.Color.White;
            this.lblResult4.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResult4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResult4.Location = new System.Drawing.Point(422, 64);
            this.lblResult4.Name = DecodeString(183818);
            this.lblResult4.Size = new System.Drawing.Size(109, 19);
            this.lblResult4.TabIndex = 201;
            this.lblResult4.Text = DecodeString(218212);
            // 
            // lblInfo1
            // 
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.lblInfo1.Appearance = appearance8;
            this.lblInfo1.AutoSize = true;
            this.lblInfo1.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo1.Location = new System.Drawing.Point(9, 36);
            this.lblInfo1.Name = DecodeString(168188);
            this.lblInfo1.Size = new System.Drawing.Size(82, 19);
            this.lblInfo1.TabIndex = 191;
            this.lblInfo1.Text = DecodeString(168204);
            // 
            // lblInfo14
            // 
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.lblInfo14.Appearance = appearance9;
            this.lblInfo14.AutoSize = true;
            this.lblInfo14.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo14.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo14.Location = new System.Drawing.Point(9, 226);
            this.lblInfo14.Name = DecodeString(185316);
            this.lblInfo14.Size = new System.Drawing.Size(88, 19);
            this.lblInfo14.TabIndex = 237;
            this.lblInfo14.Text = DecodeString(185344);
            // 
            // txtInfo1
            // 
            this.txtInfo1.AutoSize = false;
            this.txtInfo1.Enabled = false;
            this.txtInfo1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo1.Location = new System.Drawing.Point(146, 36);
            this.txtInfo1.Name = DecodeString(168232);
            this.txtInfo1.Size = new System.Drawing.Size(246, 21);
            this.txtInfo1.TabIndex = 222;
            // 
            // lblInfo3
            // 
            appearance10.ForeColor = System.Drawing.Color.Black;
            this.lblInfo3.Appearance = appearance10;
            this.lblInfo3.AutoSize = true;
            this.lblInfo3.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo3.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo3.Location = new System.Drawing.Point(9, 63);
            this.lblInfo3.Name = DecodeString(168698);
            this.lblInfo3.Size = new System.Drawing.Size(102, 19);
            this.lblInfo3.TabIndex = 197;
            this.lblInfo3.Text = DecodeString(221140);
            // 
            // cboInfo14
            // 
            this.cboInfo14.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            valueListItem1.DataValue = DecodeString(184486);
            valueListItem1.DisplayText = DecodeString(184518);
            valueListItem2.DataValue = DecodeString(93828);
            valueListItem2.DisplayText = DecodeString(184584);
            valueListItem3.DataValue = DecodeString(184642);
            valueListItem3.DisplayText = DecodeString(184674);
            valueListItem4.DataValue = DecodeString(184738);
            valueListItem4.DisplayText = DecodeString(184770);
            valueListItem5.DataValue = DecodeString(184848);
            valueListItem5.DisplayText = DecodeString(184880);
            valueListItem6.DataValue = DecodeString(184958);
            valueListItem6.DisplayText = DecodeString(184990);
            valueListItem7.DataValue = DecodeString(185034);
            valueListItem7.DisplayText = DecodeString(185066);
            valueListItem8.DataValue = DecodeString(185160);
            valueListItem8.DisplayText = DecodeString(185192);
            valueListItem9.DataValue = DecodeString(185230);
            valueListItem9.DisplayText = DecodeString(185262);
            this.cboInfo14.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cboInfo14.Location = new System.Drawing.Point(146, 226);
            this.cboInfo14.Name = DecodeString(185290);
            this.cboInfo14.Size = new System.Drawing.Size(666, 26);
            this.cboInfo14.TabIndex = 239;
            // 
            // txtInfo3
            // 
            this.txtInfo3.AutoSize = false;
            this.txtInfo3.Enabled = false;
            this.txtInfo3.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo3.Location = new System.Drawing.Point(146, 63);
            this.txtInfo3.Name = DecodeString(168810);
            this.txtInfo3.Size = new System.Drawing.Size(246, 21);
            this.txtInfo3.TabIndex = 236;
            // 
            // lblInfo2
            // 
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.lblInfo2.Appearance = appearance11;
            this.lblInfo2.AutoSize = true;
            this.lblInfo2.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo2.Location = new System.Drawing.Point(424, 36);
            this.lblInfo2.Name = DecodeString(168542);
            this.lblInfo2.Size = new System.Drawing.Size(79, 19);
            this.lblInfo2.TabIndex = 194;
            this.lblInfo2.Text = DecodeString(168558);
            // 
            // lblInfo5
            // 
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.lblInfo5.Appearance = appearance12;
            this.lblInfo5.AutoSize = true;
            this.lblInfo5.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo5.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo5.Location = new System.Drawing.Point(9, 90);
            this.lblInfo5.Name = DecodeString(184146);
            this.lblInfo5.Size = new System.Drawing.Size(98, 19);
            this.lblInfo5.TabIndex = 260;
            this.lblInfo5.Text = DecodeString(212768);
            // 
            // lblInfo15
            // 
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.lblInfo15.Appearance = appearance13;
            this.lblInfo15.AutoSize = true;
            this.lblInfo15.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo15.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo15.Location = new System.Drawing.Point(9, 258);
            this.lblInfo15.Name = DecodeString(184434);
            this.lblInfo15.Size = new System.Drawing.Size(64, 19);
            this.lblInfo15.TabIndex = 240;
            this.lblInfo15.Text = DecodeString(184462);
            // 
            // flowLayoutPanelInfo5
            // 
            this.flowLayoutPanelInfo5.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelInfo5.Controls.Add(this.radioInfo5Option1);
            this.flowLayoutPanelInfo5.Controls.Add(this.radioInfo5Option2);
            this.flowLayoutPanelInfo5.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.flowLayoutPanelInfo5.Location = new System.Drawing.Point(146, 90);
            this.flowLayoutPanelInfo5.Name = DecodeString(179456);
            this.flowLayoutPanelInfo5.Size = new System.Drawing.Size(246, 25);
            this.flowLayoutPanelInfo5.TabIndex = 236;
            // 
            // radioInfo5Option1
            // 
            this.radioInfo5Option1.Enabled = false;
            this.radioInfo5Option1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.radioInfo5Option1.Location = new System.Drawing.Point(3, 3);
            this.radioInfo5Option1.Name = DecodeString(218312);
            this.radioInfo5Option1.Size = new System.Drawing.Size(100, 21);
            this.radioInfo5Option1.TabIndex = 258;
            this.radioInfo5Option1.Text = DecodeString(218332);
            this.radioInfo5Option1.UseVisualStyleBackColor = true;
            // 
            // radioInfo5Option2
            // 
            this.radioInfo5Option2.Checked = true;
            this.radioInfo5Option2.Enabled = false;
            this.radioInfo5Option2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.radioInfo5Option2.Location = new System.Drawing.Point(109, 3);
            this.radioInfo5Option2.Name = DecodeString(218350);
            this.radioInfo5Option2.Size = new System.Drawing.Size(128, 21);
            this.radioInfo5Option2.TabIndex = 259;
            this.radioInfo5Option2.TabStop = true;
            this.radioInfo5Option2.Text = DecodeString(218370);
            this.radioInfo5Option2.UseVisualStyleBackColor = true;
            // 
            // txtInfo2
            // 
            this.txtInfo2.AutoSize = false;
            this.txtInfo2.Enabled = false;
            this.txtInfo2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo2.Location = new System.Drawing.Point(566, 36);
            this.txtInfo2.Name = DecodeString(168634);
            this.txtInfo2.Size = new System.Drawing.Size(246, 21);
            this.txtInfo2.TabIndex = 231;
            // 
            // lblInfo7
            // 
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.lblInfo7.Appearance = appearance14;
            this.lblInfo7.AutoSize = true;
            this.lblInfo7.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo7.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo7.Location = new System.Drawing.Point(9, 117);
            this.lblInfo7.Name = DecodeString(169354);
            this.lblInfo7.Size = new System.Drawing.Size(43, 19);
            this.lblInfo7.TabIndex = 205;
            this.lblInfo7.Text = DecodeString(218430);
            // 
            // txtInfo7
            // 
            this.txtInfo7.AutoSize = false;
            this.txtInfo7.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo7.Location = new System.Drawing.Point(146, 117);
            this.txtInfo7.Name = DecodeString(184094);
            this.txtInfo7.Size = new System.Drawing.Size(246, 21);
            this.txtInfo7.TabIndex = 225;
            // 
            // txtInfo15
            // 
            this.txtInfo15.AutoSize = false;
            this.txtInfo15.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo15.Location = new System.Drawing.Point(146, 258);
            this.txtInfo15.Multiline = true;
            this.txtInfo15.Name = DecodeString(184408);
            this.txtInfo15.Size = new System.Drawing.Size(666, 46);
            this.txtInfo15.TabIndex = 238;
            // 
            // lblInfo9
            // 
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.lblInfo9.Appearance = appearance15;
            this.lblInfo9.AutoSize = true;
            this.lblInfo9.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo9.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo9.Location = new System.Drawing.Point(9, 144);
            this.lblInfo9.Name = DecodeString(218478);
            this.lblInfo9.Size = new System.Drawing.Size(51, 19);
            this.lblInfo9.TabIndex = 250;
            this.lblInfo9.Text = DecodeString(218510);
            // 
            // lblInfo4
            // 
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.lblInfo4.Appearance = appearance16;
            this.lblInfo4.AutoSize = true;
            this.lblInfo4.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo4.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo4.Location = new System.Drawing.Point(424, 63);
            this.lblInfo4.Name = DecodeString(168312);
            this.lblInfo4.Size = new System.Drawing.Size(72, 19);
            this.lblInfo4.TabIndex = 214;
            this.lblInfo4.Text = DecodeString(168330);
            // 
            // txtInfo9
            // 
            this.txtInfo9.AutoSize = false;
            this.txtInfo9.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo9.Location = new System.Drawing.Point(146, 144);
            this.txtInfo9.Name = DecodeString(218530);
            this.txtInfo9.Size = new System.Drawing.Size(246, 21);
            this.txtInfo9.TabIndex = 251;
            // 
            // txtInfo12
            // 
            this.txtInfo12.AutoSize = false;
            this.txtInfo12.Enabled = false;
            this.txtInfo12.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo12.Location = new System.Drawing.Point(566, 172);
            this.txtInfo12.Name = DecodeString(218276);
            this.txtInfo12.Size = new System.Drawing.Size(246, 21);
            this.txtInfo12.TabIndex = 231;
            // 
            // lblInfo11
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lblInfo11.Appearance = appearance17;
            this.lblInfo11.AutoSize = true;
            this.lblInfo11.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo11.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo11.Location = new System.Drawing.Point(9, 171);
            this.lblInfo11.Name = DecodeString(218596);
            this.lblInfo11.Size = new System.Drawing.Size(97, 19);
            this.lblInfo11.TabIndex = 253;
            this.lblInfo11.Text = DecodeString(218622);
            // 
            // txtInfo4
            // 
            this.txtInfo4.AutoSize = false;
            this.txtInfo4.Enabled = false;
            this.txtInfo4.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo4.Location = new System.Drawing.Point(566, 63);
            this.txtInfo4.Name = DecodeString(168494);
            this.txtInfo4.Size = new System.Drawing.Size(246, 21);
            this.txtInfo4.TabIndex = 232;
            // 
            // txtInfo11
            // 
            this.txtInfo11.AutoSize = false;
            this.txtInfo11.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo11.Location = new System.Drawing.Point(146, 171);
            this.txtInfo11.Name = DecodeString(218658);
            this.txtInfo11.Size = new System.Drawing.Size(246, 21);
            this.txtInfo11.TabIndex = 252;
            // 
            // lblInfo12
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.lblInfo12.Appearance = appearance18;
            this.lblInfo12.AutoSize = true;
            this.lblInfo12.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo12.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo12.Location = new System.Drawing.Point(424, 172);
            this.lblInfo12.Name = DecodeString(169774);
            this.lblInfo12.Size = new System.Drawing.Size(119, 19);
            this.lblInfo12.TabIndex = 208;
            this.lblInfo12.Text = DecodeString(218388);
            // 
            // lblInfo13
            // 
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.lblInfo13.Appearance = appearance19;
            this.lblInfo13.AutoSize = true;
            this.lblInfo13.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo13.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo13.Location = new System.Drawing.Point(9, 198);
            this.lblInfo13.Name = DecodeString(218712);
            this.lblInfo13.Size = new System.Drawing.Size(118, 19);
            this.lblInfo13.TabIndex = 254;
            this.lblInfo13.Text = DecodeString(218736);
            // 
            // txtInfo10
            // 
            this.txtInfo10.AutoSize = false;
            this.txtInfo10.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo10.Location = new System.Drawing.Point(566, 144);
            this.txtInfo10.Name = DecodeString(169022);
            this.txtInfo10.Size = new System.Drawing.Size(246, 22);
            this.txtInfo10.TabIndex = 234;
            // 
            // radioInfo13Option1
            // 
            this.radioInfo13Option1.Checked = true;
            this.radioInfo13Option1.Enabled = false;
            this.radioInfo13Option1.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.radioInfo13Option1.Location = new System.Drawing.Point(146, 198);
            this.radioInfo13Option1.Name = DecodeString(218800);
            this.radioInfo13Option1.Size = new System.Drawing.Size(100, 21);
            this.radioInfo13Option1.TabIndex = 255;
            this.radioInfo13Option1.TabStop = true;
            this.radioInfo13Option1.Text = DecodeString(218820);
            this.radioInfo13Option1.UseVisualStyleBackColor = true;
            // 
            // lblInfo10
            // 
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.lblInfo10.Appearance = appearance20;
            this.lblInfo10.AutoSize = true;
            this.lblInfo10.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo10.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo10.Location = new System.Drawing.Point(424, 144);
            this.lblInfo10.Name = DecodeString(168874);
            this.lblInfo10.Size = new System.Drawing.Size(94, 19);
            this.lblInfo10.TabIndex = 233;
            this.lblInfo10.Text = DecodeString(218446);
            // 
            // radioInfo13Option2
            // 
            this.radioInfo13Option2.Enabled = false;
            this.radioInfo13Option2.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.radioInfo13Option2.Location = new System.Drawing.Point(252, 198);
            this.radioInfo13Option2.Name = DecodeString(218890);
            this.radioInfo13Option2.Size = new System.Drawing.Size(140, 21);
            this.radioInfo13Option2.TabIndex = 256;
            this.radioInfo13Option2.TabStop = true;
            this.radioInfo13Option2.Text = DecodeString(218912);
            this.radioInfo13Option2.UseVisualStyleBackColor = true;
            // 
            // lblInfo6
            // 
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.lblInfo6.Appearance = appearance21;
            this.lblInfo6.AutoSize = true;
            this.lblInfo6.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo6.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo6.Location = new System.Drawing.Point(424, 90);
            this.lblInfo6.Name = DecodeString(184038);
            this.lblInfo6.Size = new System.Drawing.Size(140, 19);
            this.lblInfo6.TabIndex = 262;
            this.lblInfo6.Text = DecodeString(218846);
            // 
            // txtInfo8
            // 
            this.txtInfo8.AutoSize = false;
            this.txtInfo8.Enabled = false;
            this.txtInfo8.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo8.Location = new System.Drawing.Point(566, 117);
            this.txtInfo8.Name = DecodeString(218564);
            this.txtInfo8.Size = new System.Drawing.Size(246, 21);
            this.txtInfo8.TabIndex = 258;
            // 
            // txtInfo6
            // 
            this.txtInfo6.AutoSize = false;
            this.txtInfo6.Enabled = false;
            this.txtInfo6.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtInfo6.Location = new System.Drawing.Point(566, 90);
            this.txtInfo6.Name = DecodeString(218772);
            this.txtInfo6.Size = new System.Drawing.Size(246, 21);
            this.txtInfo6.TabIndex = 261;
            // 
            // lblInfo8
            // 
            appearance22.ForeColor = System.Drawing.Color.Black;
            this.lblInfo8.Appearance = appearance22;
            this.lblInfo8.AutoSize = true;
            this.lblInfo8.BackColorInternal = System.Drawing.Color.White;
            this.lblInfo8.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfo8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo8.Location = new System.Drawing.Point(424, 117);
            this.lblInfo8.Name = DecodeString(184066);
            this.lblInfo8.Size = new System.Drawing.Size(74, 19);
            this.lblInfo8.TabIndex = 257;
            this.lblInfo8.Text = DecodeString(218686);
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.White;
            this.panelInfo.Controls.Add(this.lblInfo1);
            this.panelInfo.Controls.Add(this.lblInfo14);
            this.panelInfo.Controls.Add(this.lblInfoHeader);
            this.panelInfo.Controls.Add(this.txtInfo1);
            this.panelInfo.Controls.Add(this.lblInfo8);
            this.panelInfo.Controls.Add(this.lblInfo3);
            this.panelInfo.Controls.Add(this.txtInfo6);
            this.panelInfo.Controls.Add(this.cboInfo14);
            this.panelInfo.Controls.Add(this.txtInfo8);
            this.panelInfo.Controls.Add(this.txtInfo3);
            this.panelInfo.Controls.Add(this.lblInfo6);
            this.panelInfo.Controls.Add(this.lblInfo2);
            this.panelInfo.Controls.Add(this.radioInfo13Option2);
            this.panelInfo.Controls.Add(this.lblInfo5);
            this.panelInfo.Controls.Add(this.lblInfo10);
            this.panelInfo.Controls.Add(this.lblInfo15);
            this.panelInfo.Controls.Add(this.radioInfo13Option1);
            this.panelInfo.Controls.Add(this.flowLayoutPanelInfo5);
            this.panelInfo.Controls.Add(this.txtInfo10);
            this.panelInfo.Controls.Add(this.txtInfo2);
            this.panelInfo.Controls.Add(this.lblInfo13);
            this.panelInfo.Controls.Add(this.lblInfo7);
            this.panelInfo.Controls.Add(this.lblInfo12);
            this.panelInfo.Controls.Add(this.txtInfo7);
            this.panelInfo.Controls.Add(this.txtInfo11);
            this.panelInfo.Controls.Add(this.txtInfo15);
            this.panelInfo.Controls.Add(this.txtInfo4);
            this.panelInfo.Controls.Add(this.lblInfo9);
            this.panelInfo.Controls.Add(this.lblInfo11);
            this.panelInfo.Controls.Add(this.lblInfo4);
            this.panelInfo.Controls.Add(this.txtInfo12);
            this.panelInfo.Controls.Add(this.txtInfo9);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Name = DecodeString(221170);
            this.panelInfo.Size = new System.Drawing.Size(843, 311);
            this.panelInfo.TabIndex = 238;
            // 
            // lblInfoHeader
            // 
            appearance23.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance23.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance23.ForeColor = System.Drawing.Color.White;
            appearance23.ForeColorDisabled = System.Drawing.Color.White;
            this.lblInfoHeader.Appearance = appearance23;
            this.lblInfoHeader.BackColorInternal = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfoHeader.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblInfoHeader.ForeColor = System.Drawing.Color.White;
            this.lblInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.lblInfoHeader.Name = DecodeString(93546);
            this.lblInfoHeader.Size = new System.Drawing.Size(843, 30);
            this.lblInfoHeader.TabIndex = 48;
            this.lblInfoHeader.Text = DecodeString(221196);
            this.lblInfoHeader.UseAppStyling = false;
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.White;
            this.panelResult.Controls.Add(this.lblResultStatus);
            this.panelResult.Controls.Add(this.pictureBoxResult);
            this.panelResult.Controls.Add(this.btnResult);
            this.panelResult.Controls.Add(this.lblResultHeader);
            this.panelResult.Controls.Add(this.lblResult1);
            this.panelResult.Controls.Add(this.txtResult1);
            this.panelResult.Controls.Add(this.lblResult4);
            this.panelResult.Controls.Add(this.lblResult3);
            this.panelResult.Controls.Add(this.dteResult4);
            this.panelResult.Controls.Add(this.txtResult2);
            this.panelResult.Controls.Add(this.lblResult4Separator);
            this.panelResult.Controls.Add(this.txtResult3);
            this.panelResult.Controls.Add(this.dteResult5);
            this.panelResult.Controls.Add(this.lblResult2);
            this.panelResult.Controls.Add(this.dteResult4End);
            this.panelResult.Controls.Add(this.lblResult5);
            this.panelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResult.Location = new System.Drawing.Point(0, 311);
            this.panelResult.Name = DecodeString(220640);
            this.panelResult.Size = new System.Drawing.Size(843, 263);
            this.panelResult.TabIndex = 238;
            // 
            // lblResultHeader
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance24.BackColor2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance24.BackColorDisabled = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance24.BackColorDisabled2 = System.Drawing.Color.FromArgb(0, 122, 206);
            appearance24.ForeColor = System.Drawing.Color.White;
            appearance24.ForeColorDisabled = System.Drawing.Color.White;
            this.lblResultHeader.Appearance = appearance24;
            this.lblResultHeader.BackColorInternal = System.Drawing.Color.FromArgb(0, 122, 206);
            this.lblResultHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResultHeader.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResultHeader.ForeColor = System.Drawing.Color.White;
            this.lblResultHeader.Location = new System.Drawing.Point(0, 0);
            this.lblResultHeader.Name = DecodeString(8448);
            this.lblResultHeader.Size = new System.Drawing.Size(843, 30);
            this.lblResultHeader.TabIndex = 48;
            this.lblResultHeader.Text = DecodeString(169226);
            this.lblResultHeader.UseAppStyling = false;
            // 
            // lblResultStatus
            // 
            appearance25.ForeColor = System.Drawing.Color.Black;
            this.lblResultStatus.Appearance = appearance25;
            this.lblResultStatus.BackColorInternal = System.Drawing.Color.White;
            this.lblResultStatus.Font = new System.Drawing.Font(DecodeString(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblResultStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResultStatus.Location = new System.Drawing.Point(357, 127);
            this.lblResultStatus.Name = DecodeString(184174);
            this.lblResultStatus.Size = new System.Drawing.Size(224, 21);
            this.lblResultStatus.TabIndex = 240;
            this.lblResultStatus.Text = DecodeString(218940);
            // 
            // pictureBoxResult
            // 
            this.pictureBoxResult.Image = ((System.Drawing.Image)(resources.GetObject(DecodeString(94116))));
            this.pictureBoxResult.Location = new System.Drawing.Point(190, 154);
            this.pictureBoxResult.Name = DecodeString(94154);
            this.pictureBoxResult.Size = new System.Drawing.Size(475, 82);
            this.pictureBoxResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxResult.TabIndex = 239;
            this.pictureBoxResult.TabStop = false;
            // 
            // UcNgungDichVu595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(843, 481);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.panelInfo);
            this.Name = DecodeString(221284);
            this.Size = new System.Drawing.Size(843, 574);
            ((System.ComponentModel.ISupportInitialize)(this.txtResult1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResult2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResult3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult4End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteResult4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInfo14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo3)).EndInit();
            this.flowLayoutPanelInfo5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo6)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResult)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
