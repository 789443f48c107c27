/*
 * A borderless dialog that shows one RegistrationInfo record. The constructor builds the controls,
 * passes the title label and the form to UIControls.MoveObj, and then calls LoadData, which copies
 * five of the record's fields into value labels on a white panel. Clicking the close picture sets
 * the Cancel result and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Utils.Core;

namespace JALRERO.Frm.ModuleGiaoDichDienTu
{
	public class FDangKyLichSu_ChiTiet : Form
	{
		private IContainer components = null;
		private Label lblTitle;
		private PictureBox picClose;
		private Panel pnlContent;
		private Label lblTenLoi;
		private Label lblCaptionTenLoi;
		private Label lblEmail;
		private Label lblCaptionEmail;
		private Label lblTenChuThe;
		private Label lblCaptionTenChuThe;
		private Label lblCoQuanQuanLy;
		private Label lblCaptionCoQuanQuanLy;
		private Label lblThoiGianGui;
		private Label lblCaptionThoiGianGui;

		public FDangKyLichSu_ChiTiet(RegistrationInfo info)
		{
			// This must run first, because MoveObj and LoadData both use controls that are created
			// here.
			InitializeComponent();
			UIControls.MoveObj(lblTitle, this);
			LoadData(info);
		}

		public void LoadData(RegistrationInfo info)
		{
			// A null record leaves the value labels showing their designer text.
			if (info == null)
			{
				return;
			}
			lblCoQuanQuanLy.Text = info.ten_co_quan_ql;
			lblEmail.Text = info.email;
			lblTenLoi.Text = info.ten_loi;
			lblTenChuThe.Text = info.ten_chu_the_cts;
			lblThoiGianGui.Text = info.thoi_gian_gui_jalrero;
		}

		private void picClose_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			catch (Exception exception)
			{
				LogFile.LogExceptionToFile(exception, LogFileType.Error, "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDangKyLichSu_ChiTiet));
			lblTitle = new Label();
			picClose = new PictureBox();
			pnlContent = new Panel();
			lblCaptionThoiGianGui = new Label();
			lblThoiGianGui = new Label();
			lblCaptionCoQuanQuanLy = new Label();
			lblCoQuanQuanLy = new Label();
			lblCaptionTenChuThe = new Label();
			lblTenChuThe = new Label();
			lblCaptionEmail = new Label();
			lblEmail = new Label();
			lblCaptionTenLoi = new Label();
			lblTenLoi = new Label();
			((ISupportInitialize)picClose).BeginInit();
			pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.BackColor = Color.FromArgb(0, 79, 158);
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			lblTitle.ForeColor = Color.White;
			lblTitle.Location = new Point(4, 4);
			lblTitle.Margin = new Padding(4, 0, 4, 0);
			lblTitle.Name = "lblTitle";
			lblTitle.Padding = new Padding(10, 0, 0, 0);
			lblTitle.Size = new Size(562, 31);
			lblTitle.TabIndex = 27;
			lblTitle.Text = "Gửi thành công";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// picClose
			// 
			picClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			picClose.BackColor = Color.FromArgb(255, 192, 128);
			picClose.BackgroundImage = (Image)resources.GetObject("picClose.BackgroundImage");
			picClose.BackgroundImageLayout = ImageLayout.Stretch;
			picClose.Cursor = Cursors.Hand;
			picClose.InitialImage = null;
			picClose.Location = new Point(534, 4);
			picClose.Margin = new Padding(4);
			picClose.Name = "picClose";
			picClose.Size = new Size(28, 26);
			picClose.TabIndex = 32;
			picClose.TabStop = false;
			picClose.Click += new EventHandler(picClose_Click);
			// 
			// pnlContent
			// 
			pnlContent.BackColor = Color.White;
			pnlContent.Controls.Add(lblTenLoi);
			pnlContent.Controls.Add(lblCaptionTenLoi);
			pnlContent.Controls.Add(lblEmail);
			pnlContent.Controls.Add(lblCaptionEmail);
			pnlContent.Controls.Add(lblTenChuThe);
			pnlContent.Controls.Add(lblCaptionTenChuThe);
			pnlContent.Controls.Add(lblCoQuanQuanLy);
			pnlContent.Controls.Add(lblCaptionCoQuanQuanLy);
			pnlContent.Controls.Add(lblThoiGianGui);
			pnlContent.Controls.Add(lblCaptionThoiGianGui);
			pnlContent.Dock = DockStyle.Fill;
			pnlContent.Location = new Point(4, 35);
			pnlContent.Name = "pnlContent";
			pnlContent.Size = new Size(562, 277);
			pnlContent.TabIndex = 33;
			// 
			// lblCaptionThoiGianGui
			// 
			lblCaptionThoiGianGui.AutoSize = true;
			lblCaptionThoiGianGui.Location = new Point(13, 13);
			lblCaptionThoiGianGui.Name = "lblCaptionThoiGianGui";
			lblCaptionThoiGianGui.Size = new Size(71, 17);
			lblCaptionThoiGianGui.TabIndex = 0;
			lblCaptionThoiGianGui.Text = "Thời gian gửi:";
			// 
			// lblThoiGianGui
			// 
			lblThoiGianGui.AutoSize = true;
			lblThoiGianGui.BackColor = Color.Transparent;
			lblThoiGianGui.Font = new Font("Tahoma", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblThoiGianGui.ForeColor = Color.FromArgb(0, 79, 158);
			lblThoiGianGui.Location = new Point(13, 31);
			lblThoiGianGui.MaximumSize = new Size(540, 0);
			lblThoiGianGui.Name = "lblThoiGianGui";
			lblThoiGianGui.Size = new Size(52, 17);
			lblThoiGianGui.TabIndex = 1;
			lblThoiGianGui.Text = "-";
			// 
			// lblCaptionCoQuanQuanLy
			// 
			lblCaptionCoQuanQuanLy.AutoSize = true;
			lblCaptionCoQuanQuanLy.Location = new Point(284, 13);
			lblCaptionCoQuanQuanLy.Name = "lblCaptionCoQuanQuanLy";
			lblCaptionCoQuanQuanLy.Size = new Size(107, 17);
			lblCaptionCoQuanQuanLy.TabIndex = 2;
			lblCaptionCoQuanQuanLy.Text = "Thời gian chấp nhận:";
			// 
			// lblCoQuanQuanLy
			// 
			lblCoQuanQuanLy.AutoSize = true;
			lblCoQuanQuanLy.BackColor = Color.Transparent;
			lblCoQuanQuanLy.Font = new Font("Tahoma", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCoQuanQuanLy.ForeColor = Color.FromArgb(0, 79, 158);
			lblCoQuanQuanLy.Location = new Point(284, 31);
			lblCoQuanQuanLy.MaximumSize = new Size(540, 0);
			lblCoQuanQuanLy.Name = "lblCoQuanQuanLy";
			lblCoQuanQuanLy.Size = new Size(52, 17);
			lblCoQuanQuanLy.TabIndex = 3;
			lblCoQuanQuanLy.Text = "";
			// 
			// lblCaptionTenChuThe
			// 
			lblCaptionTenChuThe.AutoSize = true;
			lblCaptionTenChuThe.Location = new Point(13, 61);
			lblCaptionTenChuThe.Name = "lblCaptionTenChuThe";
			lblCaptionTenChuThe.Size = new Size(176, 17);
			lblCaptionTenChuThe.TabIndex = 4;
			lblCaptionTenChuThe.Text = "Ngày giờ mong muốn nhận CTS:";
			// 
			// lblTenChuThe
			// 
			lblTenChuThe.AutoSize = true;
			lblTenChuThe.BackColor = Color.Transparent;
			lblTenChuThe.Font = new Font("Tahoma", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblTenChuThe.ForeColor = Color.FromArgb(0, 79, 158);
			lblTenChuThe.Location = new Point(13, 79);
			lblTenChuThe.MaximumSize = new Size(540, 0);
			lblTenChuThe.Name = "lblTenChuThe";
			lblTenChuThe.Size = new Size(535, 34);
			lblTenChuThe.TabIndex = 5;
			lblTenChuThe.Text = "-";
			// 
			// lblCaptionEmail
			// 
			lblCaptionEmail.AutoSize = true;
			lblCaptionEmail.Location = new Point(13, 127);
			lblCaptionEmail.Name = "lblCaptionEmail";
			lblCaptionEmail.Size = new Size(46, 17);
			lblCaptionEmail.TabIndex = 6;
			lblCaptionEmail.Text = "Hình thức:";
			// 
			// lblEmail
			// 
			lblEmail.AutoSize = true;
			lblEmail.BackColor = Color.Transparent;
			lblEmail.Font = new Font("Tahoma", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblEmail.ForeColor = Color.FromArgb(0, 79, 158);
			lblEmail.Location = new Point(13, 145);
			lblEmail.MaximumSize = new Size(540, 0);
			lblEmail.Name = "lblEmail";
			lblEmail.Size = new Size(52, 17);
			lblEmail.TabIndex = 7;
			lblEmail.Text = "-";
			// 
			// lblCaptionTenLoi
			// 
			lblCaptionTenLoi.AutoSize = true;
			lblCaptionTenLoi.Location = new Point(13, 178);
			lblCaptionTenLoi.Name = "lblCaptionTenLoi";
			lblCaptionTenLoi.Size = new Size(77, 17);
			lblCaptionTenLoi.TabIndex = 8;
			lblCaptionTenLoi.Text = "Trạng thái:";
			// 
			// lblTenLoi
			// 
			lblTenLoi.AutoSize = true;
			lblTenLoi.BackColor = Color.Transparent;
			lblTenLoi.Font = new Font("Tahoma", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblTenLoi.ForeColor = Color.FromArgb(0, 79, 158);
			lblTenLoi.Location = new Point(13, 196);
			lblTenLoi.MaximumSize = new Size(540, 0);
			lblTenLoi.Name = "lblTenLoi";
			lblTenLoi.Size = new Size(52, 17);
			lblTenLoi.TabIndex = 9;
			lblTenLoi.Text = "-";
			// 
			// FDangKyLichSu_ChiTiet
			// 
			this.AutoScaleDimensions = new SizeF(120f, 120f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(0, 79, 158);
			this.ClientSize = new Size(570, 316);
			this.ControlBox = false;
			this.Controls.Add(pnlContent);
			this.Controls.Add(picClose);
			this.Controls.Add(lblTitle);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(2);
			this.Name = "FDangKyLichSu_ChiTiet";
			this.Padding = new Padding(4);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Tên chữ ký số";
			((ISupportInitialize)picClose).EndInit();
			pnlContent.ResumeLayout(false);
			pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
