/*
 * Builds the control's three docked panels: a file picker and sign button on top, a data grid
 * filling the middle, and a progress bar with two initially disabled buttons below.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        /// <summary>
        /// Layout stays suspended until every child is added, so the grid panel fills only the
        /// space left between the top and bottom panels.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnlMain = new UltraPanel();
            this.grdData = new UltraGrid();
            this.pnlBottom = new UltraPanel();
            this.btnAction1 = new UltraButton();
            this.btnAction2 = new UltraButton();
            this.progressBar = new UltraProgressBar();
            this.pnlTop = new UltraPanel();
            this.lblTitle = new UltraLabel();
            this.lblFile = new UltraLabel();
            this.txtFilePath = new UltraTextEditor();
            this.btnBrowse = new UltraButton();
            this.btnSign = new UltraButton();
            this.openFileDialog = new OpenFileDialog();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.pnlBottom.ClientArea.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.ClientArea.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.ClientArea.Controls.Add(this.grdData);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 83);
            this.pnlMain.Name = "";
            this.pnlMain.Size = new Size(1008, 274);
            this.pnlMain.TabIndex = 2;
            // 
            // grdData
            // 
            this.grdData.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.grdData.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.grdData.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.grdData.DisplayLayout.GroupByBox.Hidden = true;
            this.grdData.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.grdData.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.grdData.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grdData.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.grdData.Dock = DockStyle.Fill;
            this.grdData.Location = new Point(0, 0);
            this.grdData.Margin = new Padding(3, 4, 3, 4);
            this.grdData.Name = "";
            this.grdData.Size = new Size(1008, 274);
            this.grdData.TabIndex = 19;
            this.grdData.InitializeLayout += new InitializeLayoutEventHandler(this.grdData_InitializeLayout);
            this.grdData.InitializeRow += new InitializeRowEventHandler(this.grdData_InitializeRow);
            this.grdData.CellChange += new CellEventHandler(this.grdData_CellChange);
            this.grdData.AfterCellUpdate += new CellEventHandler(this.grdData_AfterCellUpdate);
            this.grdData.ClickCell += new ClickCellEventHandler(this.grdData_ClickCell);
            // 
            // pnlBottom
            // 
            this.pnlBottom.ClientArea.Controls.Add(this.btnAction1);
            this.pnlBottom.ClientArea.Controls.Add(this.btnAction2);
            this.pnlBottom.ClientArea.Controls.Add(this.progressBar);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 357);
            this.pnlBottom.Name = "";
            this.pnlBottom.Size = new Size(1008, 94);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnAction1
            // 
            this.btnAction1.Anchor = AnchorStyles.Bottom;
            this.btnAction1.Enabled = false;
            this.btnAction1.Location = new Point(402, 46);
            this.btnAction1.Margin = new Padding(3, 4, 3, 4);
            this.btnAction1.Name = "";
            this.btnAction1.Size = new Size(113, 33);
            this.btnAction1.TabIndex = 23;
            this.btnAction1.Text = "";
            this.btnAction1.Click += new EventHandler(this.btnAction1_Click);
            // 
            // btnAction2
            // 
            this.btnAction2.Anchor = AnchorStyles.Bottom;
            this.btnAction2.Enabled = false;
            this.btnAction2.Location = new Point(521, 46);
            this.btnAction2.Margin = new Padding(3, 4, 3, 4);
            this.btnAction2.Name = "";
            this.btnAction2.Size = new Size(113, 33);
            this.btnAction2.TabIndex = 24;
            this.btnAction2.Text = "";
            this.btnAction2.Click += new EventHandler(this.btnAction2_Click);
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new Point(0, 0);
            this.progressBar.Margin = new Padding(3, 4, 3, 4);
            this.progressBar.Name = "";
            this.progressBar.Size = new Size(1008, 30);
            this.progressBar.TabIndex = 22;
            this.progressBar.Text = "";
            // 
            // pnlTop
            // 
            this.pnlTop.ClientArea.Controls.Add(this.lblTitle);
            this.pnlTop.ClientArea.Controls.Add(this.lblFile);
            this.pnlTop.ClientArea.Controls.Add(this.txtFilePath);
            this.pnlTop.ClientArea.Controls.Add(this.btnBrowse);
            this.pnlTop.ClientArea.Controls.Add(this.btnSign);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "";
            this.pnlTop.Size = new Size(1008, 83);
            this.pnlTop.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top;
            this.lblTitle.Font = new Font("", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(408, 4);
            this.lblTitle.Margin = new Padding(3, 4, 3, 4);
            this.lblTitle.Name = "";
            this.lblTitle.Size = new Size(222, 41);
            this.lblTitle.TabIndex = 19;
            this.lblTitle.Text = "";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFile.Location = new Point(13, 54);
            this.lblFile.Name = "";
            this.lblFile.Size = new Size(69, 16);
            this.lblFile.TabIndex = 18;
            this.lblFile.Text = "";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            appearance1.TextHAlign = HAlign.Left;
            appearance1.TextVAlign = VAlign.Middle;
            this.txtFilePath.Appearance = appearance1;
            this.txtFilePath.AutoSize = false;
            this.txtFilePath.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFilePath.Location = new Point(115, 49);
            this.txtFilePath.Name = "";
            this.txtFilePath.NullText = "";
            appearance2.BorderColor = Color.FromArgb(167, 167, 167);
            this.txtFilePath.NullTextAppearance = appearance2;
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new Size(405, 28);
            this.txtFilePath.TabIndex = 17;
            this.txtFilePath.UseAppStyling = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance3.Image = global::JALRERO.SignOffline.Properties.Resources.BrowseImage;
            this.btnBrowse.Appearance = appearance3;
            this.btnBrowse.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new Point(521, 49);
            this.btnBrowse.Name = "";
            this.btnBrowse.Size = new Size(63, 28);
            this.btnBrowse.TabIndex = 15;
            this.btnBrowse.Text = "";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance4.Image = global::JALRERO.SignOffline.Properties.Resources.SignImage;
            this.btnSign.Appearance = appearance4;
            this.btnSign.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSign.Location = new Point(596, 49);
            this.btnSign.Name = "";
            this.btnSign.Size = new Size(95, 28);
            this.btnSign.TabIndex = 16;
            this.btnSign.Text = "";
            this.btnSign.Click += new EventHandler(this.btnSign_Click);
            // 
            // FrmSignOffline
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Name = "";
            this.Size = new Size(1008, 451);
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.pnlBottom.ClientArea.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ClientArea.ResumeLayout(false);
            this.pnlTop.ClientArea.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
