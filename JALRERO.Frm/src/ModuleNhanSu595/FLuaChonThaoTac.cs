/*
 * A borderless yes/no dialog that shows a message passed in by the caller. Its checkbox state can
 * be read through DoNotShowAgain after the dialog closes. Yes returns DialogResult.Yes, while No
 * and the close button both return DialogResult.No.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu595
{
	public class FLuaChonThaoTac : FGiaoDienMau
	{
		private bool doNotShowAgain;

		private IContainer components;

		private UltraGroupBox groupBox;

		private UltraButton btnNo;

		private UltraPanel mainPanel;

		private Panel bottomPanel;

		private Label lblMessage;

		private Panel contentPanel;

		private CheckBox chkDoNotShowAgain;

		private UltraButton btnYes;

		private PictureBox picIcon;

		private Button btnClose;

		/// <summary>
		/// Follows the checkbox and stays false unless the user ticks it.
		/// </summary>
		public bool DoNotShowAgain
		{
			get
			{
				return this.doNotShowAgain;
			}
			set
			{
				this.doNotShowAgain = value;
			}
		}

		public FLuaChonThaoTac(string message)
		{
			this.InitializeComponent();
			// This must run after InitializeComponent, which puts its own text into the label.
			this.lblMessage.Text = message;
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void btnNo_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		private void chkDoNotShowAgain_CheckedChanged(object sender, EventArgs e)
		{
			this.DoNotShowAgain = this.chkDoNotShowAgain.Checked;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult.Cancel, but this handler replaces it
			// with No, so closing the dialog counts as declining.
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Looks up a string by its numeric id. The id picks control names, captions and resource
		/// keys.
		/// </summary>
		private static string GetString(int id)
		{
			return (string)RuntimeSupport.HiddenStrings.Get(id);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance groupBoxAppearance = new Infragistics.Win.Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FLuaChonThaoTac));
			Infragistics.Win.Appearance btnYesAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance btnNoAppearance = new Infragistics.Win.Appearance();
			this.groupBox = new UltraGroupBox();
			this.btnClose = new Button();
			this.contentPanel = new Panel();
			this.picIcon = new PictureBox();
			this.lblMessage = new Label();
			this.bottomPanel = new Panel();
			this.chkDoNotShowAgain = new CheckBox();
			this.btnYes = new UltraButton();
			this.btnNo = new UltraButton();
			this.mainPanel = new UltraPanel();
			((ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			this.contentPanel.SuspendLayout();
			((ISupportInitialize)this.picIcon).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.mainPanel.ClientArea.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			groupBoxAppearance.FontData.SizeInPoints = 14f;
			this.groupBox.Appearance = groupBoxAppearance;
			this.groupBox.Controls.Add(this.btnClose);
			this.groupBox.Controls.Add(this.contentPanel);
			this.groupBox.Controls.Add(this.bottomPanel);
			this.groupBox.Dock = DockStyle.Fill;
			this.groupBox.Location = new Point(0, 0);
			this.groupBox.Margin = new Padding(3, 5, 3, 5);
			this.groupBox.Name = GetString(93680);
			this.groupBox.Size = new Size(481, 251);
			this.groupBox.TabIndex = 17;
			this.groupBox.Text = GetString(262028);
			this.groupBox.ViewStyle = (GroupBoxViewStyle)2;
			this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.BackgroundImage = (Image)resources.GetObject(GetString(9304));
			this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnClose.Cursor = Cursors.Hand;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.Location = new Point(456, 6);
			this.btnClose.Margin = new Padding(0);
			this.btnClose.Name = GetString(9356);
			this.btnClose.Size = new Size(20, 20);
			this.btnClose.TabIndex = 27;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.contentPanel.BackColor = Color.White;
			this.contentPanel.Controls.Add(this.picIcon);
			this.contentPanel.Controls.Add(this.lblMessage);
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Location = new Point(2, 32);
			this.contentPanel.Name = GetString(98722);
			this.contentPanel.Size = new Size(477, 175);
			this.contentPanel.TabIndex = 16;
			this.picIcon.Image = (Image)resources.GetObject(GetString(94116));
			this.picIcon.Location = new Point(10, 12);
			this.picIcon.Name = GetString(94154);
			this.picIcon.Size = new Size(50, 58);
			this.picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picIcon.TabIndex = 238;
			this.picIcon.TabStop = false;
			this.lblMessage.BackColor = Color.White;
			this.lblMessage.Font = new Font(GetString(7632), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			this.lblMessage.Location = new Point(68, 12);
			this.lblMessage.Name = GetString(94058);
			this.lblMessage.Size = new Size(401, 152);
			this.lblMessage.TabIndex = 14;
			this.lblMessage.Text = GetString(7760);
			this.bottomPanel.BackColor = Color.FromArgb(224, 224, 224);
			this.bottomPanel.Controls.Add(this.chkDoNotShowAgain);
			this.bottomPanel.Controls.Add(this.btnYes);
			this.bottomPanel.Controls.Add(this.btnNo);
			this.bottomPanel.Dock = DockStyle.Bottom;
			this.bottomPanel.Location = new Point(2, 207);
			this.bottomPanel.Name = GetString(8504);
			this.bottomPanel.Size = new Size(477, 42);
			this.bottomPanel.TabIndex = 15;
			this.chkDoNotShowAgain.AutoSize = true;
			this.chkDoNotShowAgain.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
			this.chkDoNotShowAgain.ForeColor = Color.FromArgb(192, 0, 0);
			this.chkDoNotShowAgain.Location = new Point(7, 10);
			this.chkDoNotShowAgain.Name = GetString(262094);
			this.chkDoNotShowAgain.Size = new Size(211, 21);
			this.chkDoNotShowAgain.TabIndex = 15;
			this.chkDoNotShowAgain.Text = GetString(262156);
			this.chkDoNotShowAgain.UseVisualStyleBackColor = true;
			this.chkDoNotShowAgain.CheckedChanged += new EventHandler(this.chkDoNotShowAgain_CheckedChanged);
			btnYesAppearance.BackColor = Color.FromArgb(255, 128, 0);
			btnYesAppearance.Image = resources.GetObject(GetString(93316));
			this.btnYes.Appearance = btnYesAppearance;
			this.btnYes.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
			this.btnYes.Location = new Point(257, 5);
			this.btnYes.Margin = new Padding(3, 4, 3, 4);
			this.btnYes.Name = GetString(262216);
			this.btnYes.Size = new Size(133, 31);
			this.btnYes.TabIndex = 12;
			this.btnYes.Text = GetString(262238);
			this.btnYes.Click += new EventHandler(this.btnYes_Click);
			btnNoAppearance.Image = resources.GetObject(GetString(93422));
			this.btnNo.Appearance = btnNoAppearance;
			this.btnNo.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			this.btnNo.Location = new Point(394, 5);
			this.btnNo.Margin = new Padding(3, 4, 3, 4);
			this.btnNo.Name = GetString(262270);
			this.btnNo.Size = new Size(77, 31);
			this.btnNo.TabIndex = 12;
			this.btnNo.Text = GetString(229036);
			this.btnNo.Click += new EventHandler(this.btnNo_Click);
			this.mainPanel.ClientArea.Controls.Add(this.groupBox);
			this.mainPanel.Cursor = Cursors.Default;
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.Font = new Font(GetString(7632), 9.75f);
			this.mainPanel.Location = new Point(0, 0);
			this.mainPanel.Margin = new Padding(3, 4, 3, 4);
			this.mainPanel.Name = GetString(93630);
			this.mainPanel.Size = new Size(481, 251);
			this.mainPanel.TabIndex = 26;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(481, 251);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = GetString(262292);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = GetString(105598);
			((ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.contentPanel.PerformLayout();
			((ISupportInitialize)this.picIcon).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.mainPanel.ClientArea.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
