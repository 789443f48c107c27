/*
 * Lays out a borderless form with a search bar, a paged left grid, a right grid, and bottom
 * OK/close buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class frmChonNhanSu595: Form
    {
        #region Define and init form parts
        /// <summary>
        /// Layout stays suspended until every property is set, so docking is resolved once; the
        /// close picture reuses btnClose_Click.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChonNhanSu595));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            pnlTop = new Panel();
            cboFilter = new UltraComboEditor();
            btnRefresh = new Button();
            btnSearch = new Button();
            txtSearch = new UltraTextEditor();
            pnlBottom = new Panel();
            chkOption = new CheckBox();
            btnClose = new Button();
            btnOk = new Button();
            pnlContent = new Panel();
            pnlSelected = new Panel();
            grdSelected = new DataGridView();
            colSelectedIcon = new DataGridViewImageColumn();
            colSelectedField1 = new DataGridViewTextBoxColumn();
            colSelectedField2 = new DataGridViewTextBoxColumn();
            colSelectedField3 = new DataGridViewTextBoxColumn();
            colSelectedField4 = new DataGridViewTextBoxColumn();
            pnlSelectedFooter = new Panel();
            lblSelectedCount = new Label();
            lblSelectedTotalCaption = new Label();
            lblSelectedHeader = new Label();
            pnlAvailable = new Panel();
            btnAddAll = new Button();
            grdAvailable = new DataGridView();
            colAvailableIcon = new DataGridViewImageColumn();
            colAvailableField1 = new DataGridViewTextBoxColumn();
            colAvailableField2 = new DataGridViewTextBoxColumn();
            colAvailableField3 = new DataGridViewTextBoxColumn();
            colAvailableField4 = new DataGridViewTextBoxColumn();
            pnlAvailableFooter = new Panel();
            lblPage = new Label();
            lblAvailableCount = new Label();
            lblAvailableTotalCaption = new Label();
            btnLast = new Button();
            btnPrevious = new Button();
            btnNext = new Button();
            btnFirst = new Button();
            lblAvailableHeader = new Label();
            lblTitle = new Label();
            picClose = new PictureBox();
            pnlTop.SuspendLayout();
            ((ISupportInitialize)(cboFilter)).BeginInit();
            ((ISupportInitialize)(txtSearch)).BeginInit();
            pnlBottom.SuspendLayout();
            pnlContent.SuspendLayout();
            pnlSelected.SuspendLayout();
            ((ISupportInitialize)(grdSelected)).BeginInit();
            pnlSelectedFooter.SuspendLayout();
            pnlAvailable.SuspendLayout();
            ((ISupportInitialize)(grdAvailable)).BeginInit();
            pnlAvailableFooter.SuspendLayout();
            ((ISupportInitialize)(picClose)).BeginInit();
            this.SuspendLayout();

            pnlTop.BackColor = Color.White;
            pnlTop.Controls.Add(cboFilter);
            pnlTop.Controls.Add(btnRefresh);
            pnlTop.Controls.Add(btnSearch);
            pnlTop.Controls.Add(txtSearch);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(3, 33);
            pnlTop.Margin = new Padding(4);
            pnlTop.Name = "";
            pnlTop.Size = new Size(834, 35);
            pnlTop.TabIndex = 0;

            cboFilter.Anchor = AnchorStyles.Top;
            appearance1.Image = global::JALRERO.Frm.Properties.Resources.search;
            editorButton1.Appearance = appearance1;
            editorButton1.Visible = false;
            cboFilter.ButtonsRight.Add(editorButton1);
            cboFilter.DropDownStyle = DropDownStyle.DropDown;
            cboFilter.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            cboFilter.Location = new Point(4, 4);
            cboFilter.Name = "";
            cboFilter.Size = new Size(413, 26);
            cboFilter.TabIndex = 47;
            cboFilter.ValueChanged += new EventHandler(cboFilter_ValueChanged);

            btnRefresh.BackColor = Color.Transparent;
            btnRefresh.FlatAppearance.BorderSize = 0;
            btnRefresh.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnRefresh.ForeColor = Color.White;
            btnRefresh.Image = (Image)resources.GetObject("");
            btnRefresh.Location = new Point(790, 5);
            btnRefresh.Margin = new Padding(0);
            btnRefresh.Name = "";
            btnRefresh.Size = new Size(38, 25);
            btnRefresh.TabIndex = 17;
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            btnSearch.BackColor = Color.Transparent;
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnSearch.ForeColor = Color.White;
            btnSearch.Image = (Image)resources.GetObject("");
            btnSearch.Location = new Point(746, 5);
            btnSearch.Margin = new Padding(0);
            btnSearch.Name = "";
            btnSearch.Size = new Size(38, 25);
            btnSearch.TabIndex = 16;
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new EventHandler(btnSearch_Click);

            txtSearch.Font = new Font("", 10.75F);
            txtSearch.Location = new Point(421, 4);
            txtSearch.Margin = new Padding(4);
            txtSearch.Name = "";
            txtSearch.NullText = "";
            appearance2.ForeColor = Color.Silver;
            txtSearch.NullTextAppearance = appearance2;
            txtSearch.Size = new Size(321, 26);
            txtSearch.TabIndex = 15;
            txtSearch.KeyPress += new KeyPressEventHandler(txtSearch_KeyPress);

            pnlBottom.BackColor = Color.White;
            pnlBottom.Controls.Add(chkOption);
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Controls.Add(btnOk);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(3, 467);
            pnlBottom.Margin = new Padding(4);
            pnlBottom.Name = "";
            pnlBottom.Size = new Size(834, 40);
            pnlBottom.TabIndex = 0;

            chkOption.AutoSize = true;
            chkOption.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            chkOption.ForeColor = Color.FromArgb(0, 79, 158);
            chkOption.Location = new Point(12, 11);
            chkOption.Name = "";
            chkOption.Size = new Size(345, 22);
            chkOption.TabIndex = 7;
            chkOption.Text = "";
            chkOption.UseVisualStyleBackColor = true;

            btnClose.BackColor = Color.FromArgb(192, 64, 0);
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("", 10.25F);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(701, 5);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "";
            btnClose.Size = new Size(129, 30);
            btnClose.TabIndex = 6;
            btnClose.Text = "";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);

            btnOk.BackColor = Color.SteelBlue;
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatAppearance.MouseOverBackColor = Color.FromArgb(12, 79, 147);
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Font = new Font("", 10.25F);
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(567, 5);
            btnOk.Margin = new Padding(0);
            btnOk.Name = "";
            btnOk.Size = new Size(129, 30);
            btnOk.TabIndex = 5;
            btnOk.Text = "";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);

            pnlContent.Controls.Add(pnlSelected);
            pnlContent.Controls.Add(pnlAvailable);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(3, 68);
            pnlContent.Margin = new Padding(4);
            pnlContent.Name = "";
            pnlContent.Size = new Size(834, 399);
            pnlContent.TabIndex = 1;

            pnlSelected.BorderStyle = BorderStyle.FixedSingle;
            pnlSelected.Controls.Add(grdSelected);
            pnlSelected.Controls.Add(pnlSelectedFooter);
            pnlSelected.Controls.Add(lblSelectedHeader);
            pnlSelected.Dock = DockStyle.Fill;
            pnlSelected.Location = new Point(418, 0);
            pnlSelected.Margin = new Padding(4);
            pnlSelected.Name = "";
            pnlSelected.Size = new Size(416, 399);
            pnlSelected.TabIndex = 2;

            grdSelected.AllowUserToAddRows = false;
            grdSelected.AllowUserToDeleteRows = false;
            grdSelected.AllowUserToResizeColumns = false;
            grdSelected.AllowUserToResizeRows = false;
            grdSelected.BackgroundColor = SystemColors.Window;
            grdSelected.BorderStyle = BorderStyle.None;
            grdSelected.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdSelected.Columns.AddRange(new DataGridViewColumn[] {
                colSelectedIcon,
                colSelectedField1,
                colSelectedField2,
                colSelectedField3,
                colSelectedField4});
            grdSelected.Dock = DockStyle.Fill;
            grdSelected.Location = new Point(0, 30);
            grdSelected.Margin = new Padding(4);
            grdSelected.MultiSelect = false;
            grdSelected.Name = "";
            grdSelected.RowHeadersVisible = false;
            grdSelected.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grdSelected.Size = new Size(414, 335);
            grdSelected.TabIndex = 4;
            grdSelected.CellClick += new DataGridViewCellEventHandler(grdSelected_CellClick);

            colSelectedIcon.HeaderText = "";
            colSelectedIcon.Image = (Image)resources.GetObject("");
            colSelectedIcon.Name = "";
            colSelectedIcon.Resizable = DataGridViewTriState.False;
            colSelectedIcon.ToolTipText = "";
            colSelectedIcon.Width = 50;

            colSelectedField1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colSelectedField1.DataPropertyName = "";
            colSelectedField1.HeaderText = "";
            colSelectedField1.Name = "";
            colSelectedField1.ReadOnly = true;
            colSelectedField1.Width = 80;

            colSelectedField2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colSelectedField2.DataPropertyName = "";
            colSelectedField2.HeaderText = "";
            colSelectedField2.Name = "";
            colSelectedField2.ReadOnly = true;
            colSelectedField2.Width = 113;

            colSelectedField3.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colSelectedField3.DataPropertyName = "";
            colSelectedField3.HeaderText = "";
            colSelectedField3.Name = "";
            colSelectedField3.Width = 98;

            colSelectedField4.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colSelectedField4.DataPropertyName = "";
            colSelectedField4.HeaderText = "";
            colSelectedField4.Name = "";
            colSelectedField4.ReadOnly = true;
            colSelectedField4.Width = 73;

            pnlSelectedFooter.BackColor = Color.White;
            pnlSelectedFooter.Controls.Add(lblSelectedCount);
            pnlSelectedFooter.Controls.Add(lblSelectedTotalCaption);
            pnlSelectedFooter.Dock = DockStyle.Bottom;
            pnlSelectedFooter.Location = new Point(0, 365);
            pnlSelectedFooter.Margin = new Padding(4);
            pnlSelectedFooter.Name = "";
            pnlSelectedFooter.Size = new Size(414, 32);
            pnlSelectedFooter.TabIndex = 1;

            lblSelectedCount.Dock = DockStyle.Left;
            lblSelectedCount.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblSelectedCount.ForeColor = Color.FromArgb(0, 79, 158);
            lblSelectedCount.Location = new Point(74, 0);
            lblSelectedCount.Margin = new Padding(4, 0, 4, 0);
            lblSelectedCount.Name = "";
            lblSelectedCount.Size = new Size(123, 32);
            lblSelectedCount.TabIndex = 14;
            lblSelectedCount.Text = "";
            lblSelectedCount.TextAlign = ContentAlignment.MiddleLeft;

            lblSelectedTotalCaption.Dock = DockStyle.Left;
            lblSelectedTotalCaption.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblSelectedTotalCaption.ForeColor = Color.FromArgb(0, 79, 158);
            lblSelectedTotalCaption.Location = new Point(0, 0);
            lblSelectedTotalCaption.Margin = new Padding(4, 0, 4, 0);
            lblSelectedTotalCaption.Name = "";
            lblSelectedTotalCaption.Size = new Size(74, 32);
            lblSelectedTotalCaption.TabIndex = 13;
            lblSelectedTotalCaption.Text = "";
            lblSelectedTotalCaption.TextAlign = ContentAlignment.MiddleLeft;

            lblSelectedHeader.BackColor = Color.Silver;
            lblSelectedHeader.Dock = DockStyle.Top;
            lblSelectedHeader.Location = new Point(0, 0);
            lblSelectedHeader.Margin = new Padding(4, 0, 4, 0);
            lblSelectedHeader.Name = "";
            lblSelectedHeader.Size = new Size(414, 30);
            lblSelectedHeader.TabIndex = 0;
            lblSelectedHeader.Text = "";
            lblSelectedHeader.TextAlign = ContentAlignment.MiddleLeft;

            pnlAvailable.BorderStyle = BorderStyle.FixedSingle;
            pnlAvailable.Controls.Add(btnAddAll);
            pnlAvailable.Controls.Add(grdAvailable);
            pnlAvailable.Controls.Add(pnlAvailableFooter);
            pnlAvailable.Controls.Add(lblAvailableHeader);
            pnlAvailable.Dock = DockStyle.Left;
            pnlAvailable.Location = new Point(0, 0);
            pnlAvailable.Margin = new Padding(4);
            pnlAvailable.Name = "";
            pnlAvailable.Size = new Size(418, 399);
            pnlAvailable.TabIndex = 1;

            btnAddAll.BackColor = Color.SteelBlue;
            btnAddAll.FlatAppearance.BorderSize = 0;
            btnAddAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(12, 79, 147);
            btnAddAll.FlatStyle = FlatStyle.Flat;
            btnAddAll.Font = new Font("", 10.25F);
            btnAddAll.ForeColor = Color.White;
            btnAddAll.Location = new Point(300, 2);
            btnAddAll.Margin = new Padding(0);
            btnAddAll.Name = "";
            btnAddAll.Size = new Size(111, 25);
            btnAddAll.TabIndex = 17;
            btnAddAll.Text = "";
            btnAddAll.UseVisualStyleBackColor = false;
            btnAddAll.Click += new EventHandler(btnAddAll_Click);

            grdAvailable.AllowUserToAddRows = false;
            grdAvailable.AllowUserToDeleteRows = false;
            grdAvailable.AllowUserToResizeColumns = false;
            grdAvailable.AllowUserToResizeRows = false;
            grdAvailable.BackgroundColor = SystemColors.Window;
            grdAvailable.BorderStyle = BorderStyle.None;
            grdAvailable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdAvailable.Columns.AddRange(new DataGridViewColumn[] {
                colAvailableIcon,
                colAvailableField1,
                colAvailableField2,
                colAvailableField3,
                colAvailableField4});
            grdAvailable.Dock = DockStyle.Fill;
            grdAvailable.Location = new Point(0, 30);
            grdAvailable.Margin = new Padding(4);
            grdAvailable.MultiSelect = false;
            grdAvailable.Name = "";
            grdAvailable.RowHeadersVisible = false;
            grdAvailable.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grdAvailable.Size = new Size(416, 335);
            grdAvailable.TabIndex = 3;
            grdAvailable.CellClick += new DataGridViewCellEventHandler(grdAvailable_CellClick);

            colAvailableIcon.HeaderText = "";
            colAvailableIcon.Image = (Image)resources.GetObject("");
            colAvailableIcon.Name = "";
            colAvailableIcon.Width = 50;

            colAvailableField1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colAvailableField1.DataPropertyName = "";
            colAvailableField1.HeaderText = "";
            colAvailableField1.Name = "";
            colAvailableField1.ReadOnly = true;
            colAvailableField1.Width = 80;

            colAvailableField2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colAvailableField2.DataPropertyName = "";
            colAvailableField2.HeaderText = "";
            colAvailableField2.Name = "";
            colAvailableField2.ReadOnly = true;
            colAvailableField2.Width = 113;

            colAvailableField3.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colAvailableField3.DataPropertyName = "";
            colAvailableField3.HeaderText = "";
            colAvailableField3.Name = "";
            colAvailableField3.Width = 98;

            colAvailableField4.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colAvailableField4.DataPropertyName = "";
            colAvailableField4.HeaderText = "";
            colAvailableField4.Name = "";
            colAvailableField4.ReadOnly = true;
            colAvailableField4.Width = 73;

            pnlAvailableFooter.BackColor = Color.White;
            pnlAvailableFooter.Controls.Add(lblPage);
            pnlAvailableFooter.Controls.Add(lblAvailableCount);
            pnlAvailableFooter.Controls.Add(lblAvailableTotalCaption);
            pnlAvailableFooter.Controls.Add(btnLast);
            pnlAvailableFooter.Controls.Add(btnPrevious);
            pnlAvailableFooter.Controls.Add(btnNext);
            pnlAvailableFooter.Controls.Add(btnFirst);
            pnlAvailableFooter.Dock = DockStyle.Bottom;
            pnlAvailableFooter.Location = new Point(0, 365);
            pnlAvailableFooter.Margin = new Padding(4);
            pnlAvailableFooter.Name = "";
            pnlAvailableFooter.Size = new Size(416, 32);
            pnlAvailableFooter.TabIndex = 2;

            lblPage.Font = new Font("", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblPage.ForeColor = Color.FromArgb(0, 79, 158);
            lblPage.Location = new Point(252, 5);
            lblPage.Margin = new Padding(4, 0, 4, 0);
            lblPage.Name = "";
            lblPage.Size = new Size(57, 23);
            lblPage.TabIndex = 13;
            lblPage.Text = "";
            lblPage.TextAlign = ContentAlignment.MiddleCenter;

            lblAvailableCount.Dock = DockStyle.Left;
            lblAvailableCount.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblAvailableCount.ForeColor = Color.FromArgb(0, 79, 158);
            lblAvailableCount.Location = new Point(74, 0);
            lblAvailableCount.Margin = new Padding(4, 0, 4, 0);
            lblAvailableCount.Name = "";
            lblAvailableCount.Size = new Size(50, 32);
            lblAvailableCount.TabIndex = 12;
            lblAvailableCount.Text = "";
            lblAvailableCount.TextAlign = ContentAlignment.MiddleLeft;

            lblAvailableTotalCaption.Dock = DockStyle.Left;
            lblAvailableTotalCaption.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblAvailableTotalCaption.ForeColor = Color.FromArgb(0, 79, 158);
            lblAvailableTotalCaption.Location = new Point(0, 0);
            lblAvailableTotalCaption.Margin = new Padding(4, 0, 4, 0);
            lblAvailableTotalCaption.Name = "";
            lblAvailableTotalCaption.Size = new Size(74, 32);
            lblAvailableTotalCaption.TabIndex = 11;
            lblAvailableTotalCaption.Text = "";
            lblAvailableTotalCaption.TextAlign = ContentAlignment.MiddleLeft;

            btnLast.BackColor = Color.FromArgb(192, 64, 0);
            btnLast.FlatAppearance.BorderSize = 0;
            btnLast.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnLast.FlatStyle = FlatStyle.Flat;
            btnLast.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnLast.ForeColor = Color.White;
            btnLast.Image = (Image)resources.GetObject("");
            btnLast.Location = new Point(365, 4);
            btnLast.Margin = new Padding(0);
            btnLast.Name = "";
            btnLast.Size = new Size(47, 25);
            btnLast.TabIndex = 10;
            btnLast.UseVisualStyleBackColor = false;
            btnLast.Click += new EventHandler(btnLast_Click);

            btnPrevious.BackColor = Color.FromArgb(192, 64, 0);
            btnPrevious.FlatAppearance.BorderSize = 0;
            btnPrevious.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnPrevious.FlatStyle = FlatStyle.Flat;
            btnPrevious.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnPrevious.ForeColor = Color.White;
            btnPrevious.Image = (Image)resources.GetObject("");
            btnPrevious.Location = new Point(198, 4);
            btnPrevious.Margin = new Padding(0);
            btnPrevious.Name = "";
            btnPrevious.Size = new Size(47, 25);
            btnPrevious.TabIndex = 9;
            btnPrevious.UseVisualStyleBackColor = false;
            btnPrevious.Click += new EventHandler(btnPrevious_Click);

            btnNext.BackColor = Color.FromArgb(192, 64, 0);
            btnNext.FlatAppearance.BorderSize = 0;
            btnNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnNext.FlatStyle = FlatStyle.Flat;
            btnNext.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnNext.ForeColor = Color.White;
            btnNext.Image = (Image)resources.GetObject("");
            btnNext.Location = new Point(314, 4);
            btnNext.Margin = new Padding(0);
            btnNext.Name = "";
            btnNext.Size = new Size(47, 25);
            btnNext.TabIndex = 8;
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += new EventHandler(btnNext_Click);

            btnFirst.BackColor = Color.FromArgb(192, 64, 0);
            btnFirst.FlatAppearance.BorderSize = 0;
            btnFirst.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
            btnFirst.FlatStyle = FlatStyle.Flat;
            btnFirst.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            btnFirst.ForeColor = Color.White;
            btnFirst.Image = (Image)resources.GetObject("");
            btnFirst.Location = new Point(147, 4);
            btnFirst.Margin = new Padding(0);
            btnFirst.Name = "";
            btnFirst.Size = new Size(47, 25);
            btnFirst.TabIndex = 7;
            btnFirst.UseVisualStyleBackColor = false;
            btnFirst.Click += new EventHandler(btnFirst_Click);

            lblAvailableHeader.BackColor = Color.Silver;
            lblAvailableHeader.Dock = DockStyle.Top;
            lblAvailableHeader.Font = new Font("", 10.25F, FontStyle.Bold);
            lblAvailableHeader.Location = new Point(0, 0);
            lblAvailableHeader.Margin = new Padding(4, 0, 4, 0);
            lblAvailableHeader.Name = "";
            lblAvailableHeader.Size = new Size(416, 30);
            lblAvailableHeader.TabIndex = 1;
            lblAvailableHeader.Text = "";
            lblAvailableHeader.TextAlign = ContentAlignment.MiddleLeft;

            lblTitle.BackColor = Color.FromArgb(0, 79, 158);
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(3, 3);
            lblTitle.Name = "";
            lblTitle.Size = new Size(834, 30);
            lblTitle.TabIndex = 2;
            lblTitle.Text = "";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;

            picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picClose.BackColor = Color.FromArgb(255, 192, 128);
            picClose.BackgroundImage = global::JALRERO.Frm.Properties.Resources.close;
            picClose.BackgroundImageLayout = ImageLayout.Stretch;
            picClose.Cursor = Cursors.Hand;
            picClose.InitialImage = null;
            picClose.Location = new Point(810, 5);
            picClose.Name = "";
            picClose.Size = new Size(25, 24);
            picClose.TabIndex = 26;
            picClose.TabStop = false;
            picClose.Click += new EventHandler(btnClose_Click);

            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 79, 158);
            this.ClientSize = new Size(840, 510);
            this.Controls.Add(picClose);
            this.Controls.Add(pnlContent);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.Controls.Add(lblTitle);
            this.Font = new Font("", 10.25F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("");
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            ((ISupportInitialize)(cboFilter)).EndInit();
            ((ISupportInitialize)(txtSearch)).EndInit();
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            pnlContent.ResumeLayout(false);
            pnlSelected.ResumeLayout(false);
            ((ISupportInitialize)(grdSelected)).EndInit();
            pnlSelectedFooter.ResumeLayout(false);
            pnlAvailable.ResumeLayout(false);
            ((ISupportInitialize)(grdAvailable)).EndInit();
            pnlAvailableFooter.ResumeLayout(false);
            ((ISupportInitialize)(picClose)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
