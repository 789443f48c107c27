/*
 * Shows a borderless, screen-centred dialog with two clickable option labels, a close button and
 * four links. Clicking lblGiaoDienHN sets ChonGiaoDienHN to true and clicking lblGiaoDienCu sets
 * it to false, and each then closes the form, so the caller reads the public field after the
 * dialog returns. All text, control names and resource keys come through GetString.
 */
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace JALRERO.Frm
{
	public partial class FChonGiaoDienCuHN : Form
	{
		/// <summary>
		/// Only the two option-label handlers assign this; the close button leaves it as it was,
		/// which is false unless it was set earlier.
		/// </summary>
		public bool ChonGiaoDienHN;
		private IContainer components;
		private Button btnClose;
		private Label lblTitle;
		private UltraPanel pnlMain;
		private Panel pnlContent;
		private Label lblGiaoDienCu;
		private Label lblGiaoDienHN;
		private UltraPanel pnlHeader;
		private Label lblMoTaCu;
		private Label lblMoTaHN;
		private LinkLabel lnkLink3;
		private LinkLabel lnkLink2;
		private LinkLabel lnkLink1;
		private LinkLabel lnkLink4;
		private PictureBox picLink3;
		private PictureBox picLink2;
		private PictureBox picLink1;
		private PictureBox picLink4;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FChonGiaoDienCuHN()
		{
			InitializeComponent();
			// Runs after InitializeComponent, because lblTitle is null until then.
			UIControls.MoveObj(lblTitle, this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lnkLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The looked-up string goes straight to Process.Start; if it cannot be started, the
			// exception escapes this handler.
			Process.Start(GetString(94262));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lnkLink2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(GetString(94410));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lnkLink3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(GetString(94526));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnClose_Click(object sender, EventArgs e)
		{
			// btnClose also carries DialogResult.Cancel, so a ShowDialog caller sees Cancel here.
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblGiaoDienHN_Click(object sender, EventArgs e)
		{
			ChonGiaoDienHN = true;
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblGiaoDienCu_Click(object sender, EventArgs e)
		{
			ChonGiaoDienHN = false;
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lnkLink4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(GetString(99254));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The null check covers the case where components was never assigned.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FChonGiaoDienCuHN));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			btnClose = new Button();
			lblTitle = new Label();
			pnlMain = new UltraPanel();
			pnlContent = new Panel();
			picLink3 = new PictureBox();
			picLink2 = new PictureBox();
			picLink1 = new PictureBox();
			picLink4 = new PictureBox();
			lnkLink4 = new LinkLabel();
			lnkLink3 = new LinkLabel();
			lnkLink2 = new LinkLabel();
			lnkLink1 = new LinkLabel();
			lblMoTaCu = new Label();
			lblMoTaHN = new Label();
			lblGiaoDienCu = new Label();
			lblGiaoDienHN = new Label();
			pnlHeader = new UltraPanel();
			pnlMain.ClientArea.SuspendLayout();
			pnlMain.SuspendLayout();
			pnlContent.SuspendLayout();
			((ISupportInitialize)picLink3).BeginInit();
			((ISupportInitialize)picLink2).BeginInit();
			((ISupportInitialize)picLink1).BeginInit();
			((ISupportInitialize)picLink4).BeginInit();
			pnlHeader.ClientArea.SuspendLayout();
			pnlHeader.SuspendLayout();
			SuspendLayout();

			btnClose.BackColor = Color.Transparent;
			btnClose.BackgroundImage = (Image)resources.GetObject(GetString(9304));
			btnClose.BackgroundImageLayout = ImageLayout.Zoom;
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.FlatStyle = FlatStyle.Flat;
			btnClose.Location = new Point(364, 5);
			btnClose.Margin = new Padding(0);
			btnClose.Name = GetString(9356);
			btnClose.Size = new Size(20, 20);
			btnClose.TabIndex = 25;
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += btnClose_Click;

			lblTitle.BackColor = Color.FromArgb(0, 79, 158);
			lblTitle.Dock = DockStyle.Fill;
			lblTitle.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lblTitle.ForeColor = Color.White;
			lblTitle.Location = new Point(0, 0);
			lblTitle.Name = GetString(99356);
			lblTitle.Padding = new Padding(10, 0, 0, 0);
			lblTitle.Size = new Size(390, 31);
			lblTitle.TabIndex = 0;
			lblTitle.Text = GetString(99380);
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;

			appearance.BorderColor = SystemColors.HotTrack;
			appearance.ForeColor = Color.Black;
			pnlMain.Appearance = appearance;
			pnlMain.BorderStyle = (UIElementBorderStyle)4;
			pnlMain.ClientArea.Controls.Add(pnlContent);
			pnlMain.Dock = DockStyle.Fill;
			pnlMain.Location = new Point(3, 34);
			pnlMain.Name = GetString(99428);
			pnlMain.Size = new Size(390, 299);
			pnlMain.TabIndex = 4;

			pnlContent.BackColor = Color.White;
			pnlContent.Controls.Add(picLink3);
			pnlContent.Controls.Add(picLink2);
			pnlContent.Controls.Add(picLink1);
			pnlContent.Controls.Add(picLink4);
			pnlContent.Controls.Add(lnkLink4);
			pnlContent.Controls.Add(lnkLink3);
			pnlContent.Controls.Add(lnkLink2);
			pnlContent.Controls.Add(lnkLink1);
			pnlContent.Controls.Add(lblMoTaCu);
			pnlContent.Controls.Add(lblMoTaHN);
			pnlContent.Controls.Add(lblGiaoDienCu);
			pnlContent.Controls.Add(lblGiaoDienHN);
			pnlContent.Dock = DockStyle.Fill;
			pnlContent.Location = new Point(0, 0);
			pnlContent.Name = GetString(8504);
			pnlContent.Size = new Size(388, 297);
			pnlContent.TabIndex = 11;

			picLink3.Image = (Image)resources.GetObject(GetString(99454));
			picLink3.Location = new Point(30, 264);
			picLink3.Name = GetString(99492);
			picLink3.Size = new Size(16, 16);
			picLink3.SizeMode = PictureBoxSizeMode.AutoSize;
			picLink3.TabIndex = 22;
			picLink3.TabStop = false;

			picLink2.Image = (Image)resources.GetObject(GetString(99518));
			picLink2.Location = new Point(109, 237);
			picLink2.Name = GetString(99556);
			picLink2.Size = new Size(16, 16);
			picLink2.SizeMode = PictureBoxSizeMode.AutoSize;
			picLink2.TabIndex = 21;
			picLink2.TabStop = false;

			picLink1.Image = (Image)resources.GetObject(GetString(97922));
			picLink1.Location = new Point(48, 209);
			picLink1.Name = GetString(97960);
			picLink1.Size = new Size(16, 16);
			picLink1.SizeMode = PictureBoxSizeMode.AutoSize;
			picLink1.TabIndex = 20;
			picLink1.TabStop = false;

			picLink4.Image = (Image)resources.GetObject(GetString(94116));
			picLink4.Location = new Point(62, 178);
			picLink4.Name = GetString(94154);
			picLink4.Size = new Size(16, 16);
			picLink4.SizeMode = PictureBoxSizeMode.AutoSize;
			picLink4.TabIndex = 19;
			picLink4.TabStop = false;

			lnkLink4.AutoSize = true;
			lnkLink4.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			lnkLink4.Location = new Point(80, 178);
			lnkLink4.Name = GetString(99582);
			lnkLink4.Size = new Size(241, 16);
			lnkLink4.TabIndex = 18;
			lnkLink4.TabStop = true;
			lnkLink4.Text = GetString(99606);
			lnkLink4.LinkClicked += lnkLink4_LinkClicked;

			lnkLink3.AutoSize = true;
			lnkLink3.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			lnkLink3.Location = new Point(45, 264);
			lnkLink3.Name = GetString(95028);
			lnkLink3.Size = new Size(316, 16);
			lnkLink3.TabIndex = 17;
			lnkLink3.TabStop = true;
			lnkLink3.Text = GetString(99682);
			lnkLink3.LinkClicked += lnkLink3_LinkClicked;

			lnkLink2.AutoSize = true;
			lnkLink2.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			lnkLink2.Location = new Point(125, 237);
			lnkLink2.Name = GetString(94954);
			lnkLink2.Size = new Size(156, 16);
			lnkLink2.TabIndex = 16;
			lnkLink2.TabStop = true;
			lnkLink2.Text = GetString(94978);
			lnkLink2.LinkClicked += lnkLink2_LinkClicked;

			lnkLink1.AutoSize = true;
			lnkLink1.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
			lnkLink1.Location = new Point(64, 209);
			lnkLink1.Name = GetString(94838);
			lnkLink1.Size = new Size(279, 16);
			lnkLink1.TabIndex = 15;
			lnkLink1.TabStop = true;
			lnkLink1.Text = GetString(94862);
			lnkLink1.LinkClicked += lnkLink1_LinkClicked;

			lblMoTaCu.Location = new Point(217, 109);
			lblMoTaCu.Name = GetString(99792);
			lblMoTaCu.Size = new Size(153, 52);
			lblMoTaCu.TabIndex = 14;
			lblMoTaCu.Text = GetString(99808);
			lblMoTaCu.TextAlign = ContentAlignment.MiddleCenter;

			lblMoTaHN.Location = new Point(17, 109);
			lblMoTaHN.Name = GetString(99922);
			lblMoTaHN.Size = new Size(153, 52);
			lblMoTaHN.TabIndex = 13;
			lblMoTaHN.Text = GetString(99938);
			lblMoTaHN.TextAlign = ContentAlignment.MiddleCenter;

			lblGiaoDienCu.BackColor = Color.FromArgb(0, 79, 158);
			lblGiaoDienCu.BorderStyle = BorderStyle.FixedSingle;
			lblGiaoDienCu.Cursor = Cursors.Hand;
			lblGiaoDienCu.Font = new Font(GetString(8772), 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
			lblGiaoDienCu.ForeColor = Color.White;
			lblGiaoDienCu.Location = new Point(215, 17);
			lblGiaoDienCu.Name = GetString(100040);
			lblGiaoDienCu.Size = new Size(155, 92);
			lblGiaoDienCu.TabIndex = 12;
			lblGiaoDienCu.Text = GetString(100058);
			lblGiaoDienCu.TextAlign = ContentAlignment.MiddleCenter;
			lblGiaoDienCu.Click += lblGiaoDienCu_Click;

			lblGiaoDienHN.BackColor = Color.FromArgb(224, 224, 224);
			lblGiaoDienHN.BorderStyle = BorderStyle.FixedSingle;
			lblGiaoDienHN.Cursor = Cursors.Hand;
			lblGiaoDienHN.Font = new Font(GetString(8772), 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
			lblGiaoDienHN.Location = new Point(15, 17);
			lblGiaoDienHN.Name = GetString(100148);
			lblGiaoDienHN.Size = new Size(155, 92);
			lblGiaoDienHN.TabIndex = 11;
			lblGiaoDienHN.Text = GetString(100166);
			lblGiaoDienHN.TextAlign = ContentAlignment.MiddleCenter;
			lblGiaoDienHN.Click += lblGiaoDienHN_Click;

			pnlHeader.ClientArea.Controls.Add(btnClose);
			pnlHeader.ClientArea.Controls.Add(lblTitle);
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Location = new Point(3, 3);
			pnlHeader.Name = GetString(100226);
			pnlHeader.Size = new Size(390, 31);
			pnlHeader.TabIndex = 3;

			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(0, 79, 158);
			ClientSize = new Size(396, 336);
			Controls.Add(pnlMain);
			Controls.Add(pnlHeader);
			FormBorderStyle = FormBorderStyle.None;
			Name = GetString(100252);
			Padding = new Padding(3);
			StartPosition = FormStartPosition.CenterScreen;
			Text = GetString(100290);
			pnlMain.ClientArea.ResumeLayout(false);
			pnlMain.ResumeLayout(false);
			pnlContent.ResumeLayout(false);
			pnlContent.PerformLayout();
			((ISupportInitialize)picLink3).EndInit();
			((ISupportInitialize)picLink2).EndInit();
			((ISupportInitialize)picLink1).EndInit();
			((ISupportInitialize)picLink4).EndInit();
			pnlHeader.ClientArea.ResumeLayout(false);
			pnlHeader.ResumeLayout(false);
			ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetString(int id)
		{
			return RuntimeSupport.HiddenStrings.Get(id);
		}
	}
}
