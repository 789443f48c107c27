using System.Resources;
using System.ComponentModel;
using System;
namespace JALRERO.Frm.ModuleNhanSu
{
    partial class UcPhuLuc595
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPhuLuc595));
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelChung = new System.Windows.Forms.Panel();
            this.uGridNhanVien = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblThongTinCNNVSinh = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorLoaiNiemYet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLoaiNguyen = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboNamKeKhai = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblThongTinCNNVSinh1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonViTrucThuoc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboTinhThanh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelUpdateTimes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorLoaiTiepNhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorThangKeKhai = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.darkLabelUpdateTimes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelThongTinNV = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBoxWarningThongKe = new System.Windows.Forms.PictureBox();
            this.pbLogoBHXHVN = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxThongTinCapCuLaiNVSinh0)).BeginInit();
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.SuspendLayout();
            this.panelChung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridNhanVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxThongTinCapCuLaiNVSinh1)).BeginInit();
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorLoaiNiemYet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNamKeKhai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTinhThanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorLoaiTiepNhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorThangKeKhai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            this.panelThongTinNV.ClientArea.SuspendLayout();
            this.panelThongTinNV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningThongKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBHXHVN)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxThongTinCapCuLaiNVSinh0
            // 
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Appearance = appearance1;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Controls.Add(this.panelChung);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Location = new System.Drawing.Point(0, 151);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Name = "ultraGroupBoxThongTinCapCuLaiNVSinh0";
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Size = new System.Drawing.Size(843, 189);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.TabIndex = 242;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.Text = "";
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // panelChung
            // 
            this.panelChung.AutoScroll = true;
            this.panelChung.Controls.Add(this.uGridNhanVien);
            this.panelChung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChung.Location = new System.Drawing.Point(1, 21);
            this.panelChung.Margin = new System.Windows.Forms.Padding(4);
            this.panelChung.Name = "panelChung";
            this.panelChung.Size = new System.Drawing.Size(841, 167);
            this.panelChung.TabIndex = 0;
            // 
            // uGridNhanVien
            // 
            this.uGridNhanVien.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.uGridNhanVien.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.uGridNhanVien.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uGridNhanVien.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridNhanVien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridNhanVien.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridNhanVien.Location = new System.Drawing.Point(0, 0);
            this.uGridNhanVien.Margin = new System.Windows.Forms.Padding(4);
            this.uGridNhanVien.MinimumSize = new System.Drawing.Size(1050, 0);
            this.uGridNhanVien.Name = "uGridNhanVien";
            this.uGridNhanVien.Size = new System.Drawing.Size(841, 167);
            this.uGridNhanVien.TabIndex = 0;
            this.uGridNhanVien.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.InitializeLayout);
            this.uGridNhanVien.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGridNhanVien_InitializeRow);
            this.uGridNhanVien.AfterExitEditMode += new System.EventHandler(this.UltraGridNhanVien_AfterExitEditMode);
            this.uGridNhanVien.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.uGridNhanVien_Error);
            this.uGridNhanVien.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridNhanVien_CellDataError);
            // 
            // ultraGroupBoxThongTinCapCuLaiNVSinh1
            // 
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Appearance = appearance2;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.lblThongTinCNNVSinh);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraComboEditorLoaiNiemYet);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.lblLoaiNguyen);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.comboNamKeKhai);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.lblThongTinCNNVSinh1);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.lblDonViTrucThuoc);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.comboTinhThanh);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraLabelUpdateTimes);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraComboEditorLoaiTiepNhan);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraComboEditorThangKeKhai);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.darkLabelUpdateTimes);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Controls.Add(this.ultraTextEditor3);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Name = "ultraGroupBoxThongTinCapCuLaiNVSinh1";
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Size = new System.Drawing.Size(843, 151);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.TabIndex = 241;
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.Text = "";
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.Location = new System.Drawing.Point(458, 33);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(28, 18);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "";
            // 
            // lblThongTinCNNVSinh
            // 
            this.lblThongTinCNNVSinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.lblThongTinCNNVSinh.Appearance = appearance4;
            this.lblThongTinCNNVSinh.AutoSize = true;
            this.lblThongTinCNNVSinh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongTinCNNVSinh.Location = new System.Drawing.Point(61, 31);
            this.lblThongTinCNNVSinh.Margin = new System.Windows.Forms.Padding(4);
            this.lblThongTinCNNVSinh.Name = "lblThongTinCNNVSinh";
            this.lblThongTinCNNVSinh.Size = new System.Drawing.Size(82, 18);
            this.lblThongTinCNNVSinh.TabIndex = 0;
            this.lblThongTinCNNVSinh.Text = "";
            this.lblThongTinCNNVSinh.Click += new System.EventHandler(this.lblThongTinCNNVSinh_Click);
            // 
            // ultraComboEditorLoaiNiemYet
            // 
            this.ultraComboEditorLoaiNiemYet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorLoaiNiemYet.Appearance = appearance5;
            this.ultraComboEditorLoaiNiemYet.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorLoaiNiemYet.AutoSize = false;
            this.ultraComboEditorLoaiNiemYet.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.ultraComboEditorLoaiNiemYet.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorLoaiNiemYet.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraComboEditorLoaiNiemYet.Location = new System.Drawing.Point(489, 30);
            this.ultraComboEditorLoaiNiemYet.Margin = new System.Windows.Forms.Padding(4);
            this.ultraComboEditorLoaiNiemYet.Name = "ultraComboEditorLoaiNiemYet";
            this.ultraComboEditorLoaiNiemYet.NullText = "";
            this.ultraComboEditorLoaiNiemYet.Size = new System.Drawing.Size(242, 25);
            this.ultraComboEditorLoaiNiemYet.TabIndex = 4;
            this.ultraComboEditorLoaiNiemYet.ValueChanged += new System.EventHandler(this.ultraComboEditorLoaiNiemYet_ValueChanged);
            // 
            // lblLoaiNguyen
            // 
            this.lblLoaiNguyen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Middle";
            this.lblLoaiNguyen.Appearance = appearance6;
            this.lblLoaiNguyen.AutoSize = true;
            this.lblLoaiNguyen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblLoaiNguyen.Location = new System.Drawing.Point(446, 63);
            this.lblLoaiNguyen.Margin = new System.Windows.Forms.Padding(4);
            this.lblLoaiNguyen.Name = "lblLoaiNguyen";
            this.lblLoaiNguyen.Size = new System.Drawing.Size(40, 18);
            this.lblLoaiNguyen.TabIndex = 9;
            this.lblLoaiNguyen.Text = "";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraTextEditor1.AutoSize = false;
            this.ultraTextEditor1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraTextEditor1.Location = new System.Drawing.Point(146, 28);
            this.ultraTextEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTextEditor1.MaxLength = 255;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(223, 25);
            this.ultraTextEditor1.TabIndex = 0;
            // 
            // comboNamKeKhai
            // 
            this.comboNamKeKhai.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.comboNamKeKhai.Appearance = appearance7;
            this.comboNamKeKhai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboNamKeKhai.AutoSize = false;
            this.comboNamKeKhai.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboNamKeKhai.BackColor = System.Drawing.Color.Transparent;
            this.comboNamKeKhai.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboNamKeKhai.Location = new System.Drawing.Point(489, 59);
            this.comboNamKeKhai.Margin = new System.Windows.Forms.Padding(4);
            this.comboNamKeKhai.Name = "comboNamKeKhai";
            this.comboNamKeKhai.NullText = "";
            this.comboNamKeKhai.Size = new System.Drawing.Size(242, 25);
            this.comboNamKeKhai.TabIndex = 5;
            this.comboNamKeKhai.ValueChanged += new System.EventHandler(this.comboNamKeKhai_ValueChanged);
            // 
            // lblThongTinCNNVSinh1
            // 
            this.lblThongTinCNNVSinh1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.lblThongTinCNNVSinh1.Appearance = appearance8;
            this.lblThongTinCNNVSinh1.AutoSize = true;
            this.lblThongTinCNNVSinh1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblThongTinCNNVSinh1.Location = new System.Drawing.Point(82, 59);
            this.lblThongTinCNNVSinh1.Margin = new System.Windows.Forms.Padding(4);
            this.lblThongTinCNNVSinh1.Name = "lblThongTinCNNVSinh1";
            this.lblThongTinCNNVSinh1.Size = new System.Drawing.Size(61, 18);
            this.lblThongTinCNNVSinh1.TabIndex = 1;
            this.lblThongTinCNNVSinh1.Text = "";
            // 
            // lblDonViTrucThuoc
            // 
            this.lblDonViTrucThuoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.lblDonViTrucThuoc.Appearance = appearance9;
            this.lblDonViTrucThuoc.AutoSize = true;
            this.lblDonViTrucThuoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblDonViTrucThuoc.Location = new System.Drawing.Point(468, 90);
            this.lblDonViTrucThuoc.Margin = new System.Windows.Forms.Padding(4);
            this.lblDonViTrucThuoc.Name = "lblDonViTrucThuoc";
            this.lblDonViTrucThuoc.Size = new System.Drawing.Size(18, 18);
            this.lblDonViTrucThuoc.TabIndex = 10;
            this.lblDonViTrucThuoc.Text = "";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraTextEditor2.AutoSize = false;
            this.ultraTextEditor2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraTextEditor2.Location = new System.Drawing.Point(146, 56);
            this.ultraTextEditor2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTextEditor2.MaxLength = 255;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(223, 25);
            this.ultraTextEditor2.TabIndex = 1;
            // 
            // comboTinhThanh
            // 
            this.comboTinhThanh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.comboTinhThanh.Appearance = appearance10;
            this.comboTinhThanh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboTinhThanh.AutoSize = false;
            this.comboTinhThanh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboTinhThanh.BackColor = System.Drawing.Color.Transparent;
            this.comboTinhThanh.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTinhThanh.Location = new System.Drawing.Point(489, 87);
            this.comboTinhThanh.Margin = new System.Windows.Forms.Padding(4);
            this.comboTinhThanh.Name = "comboTinhThanh";
            this.comboTinhThanh.NullText = "";
            this.comboTinhThanh.Size = new System.Drawing.Size(242, 25);
            this.comboTinhThanh.TabIndex = 6;
            this.comboTinhThanh.ValueChanged += new System.EventHandler(this.comboTinhThanh_ValueChanged);
            // 
            // ultraLabelUpdateTimes
            // 
            this.ultraLabelUpdateTimes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabelUpdateTimes.Appearance = appearance11;
            this.ultraLabelUpdateTimes.AutoSize = true;
            this.ultraLabelUpdateTimes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabelUpdateTimes.Location = new System.Drawing.Point(454, 120);
            this.ultraLabelUpdateTimes.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabelUpdateTimes.Name = "ultraLabelUpdateTimes";
            this.ultraLabelUpdateTimes.Size = new System.Drawing.Size(32, 18);
            this.ultraLabelUpdateTimes.TabIndex = 11;
            this.ultraLabelUpdateTimes.Text = "KK:";
            // 
            // ultraComboEditorLoaiTiepNhan
            // 
            this.ultraComboEditorLoaiTiepNhan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorLoaiTiepNhan.Appearance = appearance12;
            this.ultraComboEditorLoaiTiepNhan.AutoSize = false;
            this.ultraComboEditorLoaiTiepNhan.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorLoaiTiepNhan.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorLoaiTiepNhan.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraComboEditorLoaiTiepNhan.Location = new System.Drawing.Point(146, 113);
            this.ultraComboEditorLoaiTiepNhan.Margin = new System.Windows.Forms.Padding(4);
            this.ultraComboEditorLoaiTiepNhan.Name = "ultraComboEditorLoaiTiepNhan";
            this.ultraComboEditorLoaiTiepNhan.Size = new System.Drawing.Size(223, 25);
            this.ultraComboEditorLoaiTiepNhan.TabIndex = 3;
            // 
            // ultraComboEditorThangKeKhai
            // 
            this.ultraComboEditorThangKeKhai.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorThangKeKhai.Appearance = appearance13;
            this.ultraComboEditorThangKeKhai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorThangKeKhai.AutoSize = false;
            this.ultraComboEditorThangKeKhai.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.ultraComboEditorThangKeKhai.BackColor = System.Drawing.Color.Transparent;
            this.ultraComboEditorThangKeKhai.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraComboEditorThangKeKhai.Location = new System.Drawing.Point(489, 116);
            this.ultraComboEditorThangKeKhai.Margin = new System.Windows.Forms.Padding(4);
            this.ultraComboEditorThangKeKhai.Name = "ultraComboEditorThangKeKhai";
            this.ultraComboEditorThangKeKhai.NullText = "";
            this.ultraComboEditorThangKeKhai.Size = new System.Drawing.Size(242, 25);
            this.ultraComboEditorThangKeKhai.TabIndex = 7;
            // 
            // darkLabelUpdateTimes
            // 
            this.darkLabelUpdateTimes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.darkLabelUpdateTimes.Appearance = appearance14;
            this.darkLabelUpdateTimes.AutoSize = true;
            this.darkLabelUpdateTimes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.darkLabelUpdateTimes.Location = new System.Drawing.Point(84, 89);
            this.darkLabelUpdateTimes.Margin = new System.Windows.Forms.Padding(4);
            this.darkLabelUpdateTimes.Name = "darkLabelUpdateTimes";
            this.darkLabelUpdateTimes.Size = new System.Drawing.Size(59, 18);
            this.darkLabelUpdateTimes.TabIndex = 2;
            this.darkLabelUpdateTimes.Text = "";
            this.darkLabelUpdateTimes.Click += new System.EventHandler(this.darkLabelUpdateTimes_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance15;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel2.Location = new System.Drawing.Point(75, 116);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 18);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "";
            this.ultraLabel2.Click += new System.EventHandler(this.ultraLabel2_Click);
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraTextEditor3.AutoSize = false;
            this.ultraTextEditor3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraTextEditor3.Location = new System.Drawing.Point(146, 85);
            this.ultraTextEditor3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTextEditor3.MaxLength = 255;
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(223, 25);
            this.ultraTextEditor3.TabIndex = 2;
            // 
            // panelThongTinNV
            // 
            this.panelThongTinNV.ClientArea.Controls.Add(this.pictureBoxWarningThongKe);
            this.panelThongTinNV.ClientArea.Controls.Add(this.pbLogoBHXHVN);
            this.panelThongTinNV.ClientArea.Controls.Add(this.linkLabel1);
            this.panelThongTinNV.ClientArea.Controls.Add(this.linkLabel2);
            this.panelThongTinNV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelThongTinNV.Location = new System.Drawing.Point(0, 340);
            this.panelThongTinNV.Margin = new System.Windows.Forms.Padding(4);
            this.panelThongTinNV.Name = "panelThongTinNV";
            this.panelThongTinNV.Size = new System.Drawing.Size(843, 39);
            this.panelThongTinNV.TabIndex = 38;
            // 
            // pictureBoxWarningThongKe
            // 
            this.pictureBoxWarningThongKe.Image = (System.Drawing.Image)resources.GetObject("pictureBoxWarningThongKe.Image");
            this.pictureBoxWarningThongKe.Location = new System.Drawing.Point(125, 12);
            this.pictureBoxWarningThongKe.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxWarningThongKe.Name = "pictureBoxWarningThongKe";
            this.pictureBoxWarningThongKe.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxWarningThongKe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxWarningThongKe.TabIndex = 5;
            this.pictureBoxWarningThongKe.TabStop = false;
            // 
            // pbLogoBHXHVN
            // 
            this.pbLogoBHXHVN.Image = (System.Drawing.Image)(resources.GetObject("pbLogoBHXHVN.Image"));
            this.pbLogoBHXHVN.Location = new System.Drawing.Point(4, 12);
            this.pbLogoBHXHVN.Margin = new System.Windows.Forms.Padding(4);
            this.pbLogoBHXHVN.Name = "pbLogoBHXHVN";
            this.pbLogoBHXHVN.Size = new System.Drawing.Size(16, 16);
            this.pbLogoBHXHVN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogoBHXHVN.TabIndex = 4;
            this.pbLogoBHXHVN.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.linkLabel1.Location = new System.Drawing.Point(147, 12);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(132, 16);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.linkLabel2.Location = new System.Drawing.Point(27, 12);
            this.linkLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(92, 16);
            this.linkLabel2.TabIndex = 2;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // UcPhuLuc595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBoxThongTinCapCuLaiNVSinh0);
            this.Controls.Add(this.ultraGroupBoxThongTinCapCuLaiNVSinh1);
            this.Controls.Add(this.panelThongTinNV);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcPhuLuc595";
            this.Size = new System.Drawing.Size(843, 379);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxThongTinCapCuLaiNVSinh0)).EndInit();
            this.ultraGroupBoxThongTinCapCuLaiNVSinh0.ResumeLayout(false);
            this.panelChung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGridNhanVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxThongTinCapCuLaiNVSinh1)).EndInit();
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.ResumeLayout(false);
            this.ultraGroupBoxThongTinCapCuLaiNVSinh1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorLoaiNiemYet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNamKeKhai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTinhThanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorLoaiTiepNhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorThangKeKhai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            this.panelThongTinNV.ClientArea.ResumeLayout(false);
            this.panelThongTinNV.ClientArea.PerformLayout();
            this.panelThongTinNV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningThongKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBHXHVN)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
