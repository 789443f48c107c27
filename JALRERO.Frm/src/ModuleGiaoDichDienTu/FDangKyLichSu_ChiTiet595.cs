/*
 * Shows a borderless, centred dialog with the details of one service registration record. The
 * constructor builds the labels, passes the title label and the form to UIControls.MoveObj, then
 * copies the record's fields into the value labels through LoadData; the picture box at the top
 * right closes the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using DataObject;
using System.ComponentModel;


namespace JALRERO.Frm.ModuleGiaoDichDienTu
{
	public class FDangKyLichSu_ChiTiet595 : Form
	{
		public FDangKyLichSu_ChiTiet595(DangKyDichVuBaseModel info)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because lb_title is still null until the designer
			// code creates it.
			UIControls.MoveObj(this.lb_title, this);
			LoadData(info);
		}

		#region KHAI BÁO BIẾN TOÀN CỤC
		private IContainer components = null;
		private Label lb_title;
		private PictureBox pb_close;
		private Panel panel_main;
		private Label lb_loi_value;
		private Label lb_loi;
		private Label lb_email;
		private Label lb_email_title;
		private Label lbNguoi_nop;
		private Label lb_nguoi_nop;
		private Label lb_ten_don_vi_in_value;
		private Label lb_ten_don_vi_in;
		private Label lb_Und;
		private Label lb_thoi_gian;
		private Label lb_so_giao_dich_value;
		private Label lb_so_giao_dich;
		private Label lb_so_serial_value;
		private Label lb_so_serial;
		private Label lb_chu_thich_;
		private Label lb_chu_thich;
		#endregion

		#region CÁC HÀM XỬ LÝ TRÊN LƯỚI
		public void LoadData(DangKyDichVuBaseModel info)
		{
			// A null record leaves every value label with the empty text set at design time.
			if (info != null)
			{
				lb_ten_don_vi_in_value.Text = info.ten_co_quan_ql;
				lbNguoi_nop.Text = info.ten_chu_the_cts;
				this.lb_Und.Text = info.thoi_gian_gui_jalrero;
				this.lb_so_serial_value.Text = info.so_serial;
				this.lb_so_giao_dich_value.Text = info.so_ho_so;
				this.lb_chu_thich_.Text = info.mo_ta_ket_qua;
				this.lb_email.Text = info.email;
				this.lb_loi_value.Text = info.ten_loi;
			}
		}

		#endregion

		/// <summary>
		/// Setting Cancel tells a ShowDialog caller the dialog was dismissed; any failure while
		/// closing is logged to file instead of being thrown.
		/// </summary>
		private void pb_close_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDangKyLichSu_ChiTiet595));
			this.lb_title = new Label();
			this.pb_close = new PictureBox();
			this.panel_main = new Panel();
			this.lb_chu_thich_ = new Label();
			this.lb_chu_thich = new Label();
			this.lb_so_giao_dich_value = new Label();
			this.lb_so_giao_dich = new Label();
			this.lb_so_serial_value = new Label();
			this.lb_so_serial = new Label();
			this.lb_loi_value = new Label();
			this.lb_loi = new Label();
			this.lb_email = new Label();
			this.lb_email_title = new Label();
			this.lbNguoi_nop = new Label();
			this.lb_nguoi_nop = new Label();
			this.lb_ten_don_vi_in_value = new Label();
			this.lb_ten_don_vi_in = new Label();
			this.lb_Und = new Label();
			this.lb_thoi_gian = new Label();
			((ISupportInitialize)(this.pb_close)).BeginInit();
			this.panel_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_title
			// 
			this.lb_title.BackColor = Color.FromArgb(0, 79, 158);
			this.lb_title.Dock = DockStyle.Top;
			this.lb_title.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
			this.lb_title.ForeColor = Color.White;
			this.lb_title.Location = new Point(4, 4);
			this.lb_title.Margin = new Padding(4, 0, 4, 0);
			this.lb_title.Name = "lb_title";
			this.lb_title.Padding = new Padding(10, 0, 0, 0);
			this.lb_title.Size = new Size(562, 31);
			this.lb_title.TabIndex = 27;
			this.lb_title.Text = "";
			this.lb_title.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pb_close
			// 
			this.pb_close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pb_close.BackColor = Color.FromArgb(255, 192, 128);
			this.pb_close.BackgroundImage = ((Image)(resources.GetObject("pb_close.BackgroundImage")));
			this.pb_close.BackgroundImageLayout = ImageLayout.Stretch;
			this.pb_close.Cursor = Cursors.Hand;
			this.pb_close.InitialImage = null;
			this.pb_close.Location = new Point(534, 4);
			this.pb_close.Margin = new Padding(4);
			this.pb_close.Name = "pb_close";
			this.pb_close.Size = new Size(28, 26);
			this.pb_close.TabIndex = 32;
			this.pb_close.TabStop = false;
			this.pb_close.Click += new EventHandler(this.pb_close_Click);
			// 
			// panel_main
			// 
			this.panel_main.BackColor = Color.White;
			this.panel_main.Controls.Add(this.lb_chu_thich_);
			this.panel_main.Controls.Add(this.lb_chu_thich);
			this.panel_main.Controls.Add(this.lb_so_giao_dich_value);
			this.panel_main.Controls.Add(this.lb_so_giao_dich);
			this.panel_main.Controls.Add(this.lb_so_serial_value);
			this.panel_main.Controls.Add(this.lb_so_serial);
			this.panel_main.Controls.Add(this.lb_loi_value);
			this.panel_main.Controls.Add(this.lb_loi);
			this.panel_main.Controls.Add(this.lb_email);
			this.panel_main.Controls.Add(this.lb_email_title);
			this.panel_main.Controls.Add(this.lbNguoi_nop);
			this.panel_main.Controls.Add(this.lb_nguoi_nop);
			this.panel_main.Controls.Add(this.lb_ten_don_vi_in_value);
			this.panel_main.Controls.Add(this.lb_ten_don_vi_in);
			this.panel_main.Controls.Add(this.lb_Und);
			this.panel_main.Controls.Add(this.lb_thoi_gian);
			this.panel_main.Dock = DockStyle.Fill;
			this.panel_main.Location = new Point(4, 35);
			this.panel_main.Name = "panel_main";
			this.panel_main.Size = new Size(562, 373);
			this.panel_main.TabIndex = 33;
			// 
			// lb_chu_thich_
			// 
			this.lb_chu_thich_.AutoSize = true;
			this.lb_chu_thich_.BackColor = Color.Transparent;
			this.lb_chu_thich_.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_chu_thich_.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_chu_thich_.Location = new Point(14, 307);
			this.lb_chu_thich_.MaximumSize = new Size(540, 0);
			this.lb_chu_thich_.Name = "lb_chu_thich_";
			this.lb_chu_thich_.Size = new Size(61, 17);
			this.lb_chu_thich_.TabIndex = 15;
			this.lb_chu_thich_.Text = "";
			// 
			// lb_chu_thich
			// 
			this.lb_chu_thich.AutoSize = true;
			this.lb_chu_thich.Location = new Point(14, 290);
			this.lb_chu_thich.Name = "lb_chu_thich";
			this.lb_chu_thich.Size = new Size(98, 17);
			this.lb_chu_thich.TabIndex = 14;
			this.lb_chu_thich.Text = "";
			// 
			// lb_so_giao_dich_value
			// 
			this.lb_so_giao_dich_value.AutoSize = true;
			this.lb_so_giao_dich_value.BackColor = Color.Transparent;
			this.lb_so_giao_dich_value.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_so_giao_dich_value.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_so_giao_dich_value.Location = new Point(14, 80);
			this.lb_so_giao_dich_value.MaximumSize = new Size(250, 0);
			this.lb_so_giao_dich_value.Name = "lb_so_giao_dich_value";
			this.lb_so_giao_dich_value.Size = new Size(43, 17);
			this.lb_so_giao_dich_value.TabIndex = 13;
			this.lb_so_giao_dich_value.Text = "";
			// 
			// lb_so_giao_dich
			// 
			this.lb_so_giao_dich.AutoSize = true;
			this.lb_so_giao_dich.Location = new Point(14, 63);
			this.lb_so_giao_dich.Name = "lb_so_giao_dich";
			this.lb_so_giao_dich.Size = new Size(68, 17);
			this.lb_so_giao_dich.TabIndex = 12;
			this.lb_so_giao_dich.Text = "";
			// 
			// lb_so_serial_value
			// 
			this.lb_so_serial_value.AutoSize = true;
			this.lb_so_serial_value.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_so_serial_value.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_so_serial_value.Location = new Point(242, 80);
			this.lb_so_serial_value.MaximumSize = new Size(300, 0);
			this.lb_so_serial_value.Name = "lb_so_serial_value";
			this.lb_so_serial_value.Size = new Size(43, 17);
			this.lb_so_serial_value.TabIndex = 11;
			this.lb_so_serial_value.Text = "";
			// 
			// lb_so_serial
			// 
			this.lb_so_serial.AutoSize = true;
			this.lb_so_serial.Location = new Point(242, 63);
			this.lb_so_serial.Name = "lb_so_serial";
			this.lb_so_serial.Size = new Size(134, 17);
			this.lb_so_serial.TabIndex = 10;
			this.lb_so_serial.Text = "";
			// 
			// lb_loi_value
			// 
			this.lb_loi_value.AutoSize = true;
			this.lb_loi_value.BackColor = Color.Transparent;
			this.lb_loi_value.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_loi_value.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_loi_value.Location = new Point(14, 241);
			this.lb_loi_value.MaximumSize = new Size(540, 0);
			this.lb_loi_value.Name = "lb_loi_value";
			this.lb_loi_value.Size = new Size(535, 34);
			this.lb_loi_value.TabIndex = 9;
			this.lb_loi_value.Text = "";
			// 
			// lb_loi
			// 
			this.lb_loi.AutoSize = true;
			this.lb_loi.Location = new Point(14, 224);
			this.lb_loi.Name = "lb_loi";
			this.lb_loi.Size = new Size(77, 17);
			this.lb_loi.TabIndex = 8;
			this.lb_loi.Text = "";
			// 
			// lb_email
			// 
			this.lb_email.AutoSize = true;
			this.lb_email.BackColor = Color.Transparent;
			this.lb_email.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_email.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_email.Location = new Point(14, 194);
			this.lb_email.MaximumSize = new Size(540, 0);
			this.lb_email.Name = "lb_email";
			this.lb_email.Size = new Size(52, 17);
			this.lb_email.TabIndex = 7;
			this.lb_email.Text = "";
			// 
			// lb_email_title
			// 
			this.lb_email_title.AutoSize = true;
			this.lb_email_title.Location = new Point(14, 177);
			this.lb_email_title.Name = "lb_email_title";
			this.lb_email_title.Size = new Size(46, 17);
			this.lb_email_title.TabIndex = 6;
			this.lb_email_title.Text = "";
			// 
			// lbNguoi_nop
			// 
			this.lbNguoi_nop.AutoSize = true;
			this.lbNguoi_nop.BackColor = Color.Transparent;
			this.lbNguoi_nop.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNguoi_nop.ForeColor = Color.FromArgb(0, 79, 158);
			this.lbNguoi_nop.Location = new Point(14, 130);
			this.lbNguoi_nop.MaximumSize = new Size(540, 0);
			this.lbNguoi_nop.Name = "lbNguoi_nop";
			this.lbNguoi_nop.Size = new Size(535, 34);
			this.lbNguoi_nop.TabIndex = 5;
			this.lbNguoi_nop.Text = "";
			// 
			// lb_nguoi_nop
			// 
			this.lb_nguoi_nop.AutoSize = true;
			this.lb_nguoi_nop.Location = new Point(14, 112);
			this.lb_nguoi_nop.Name = "lb_nguoi_nop";
			this.lb_nguoi_nop.Size = new Size(176, 17);
			this.lb_nguoi_nop.TabIndex = 4;
			this.lb_nguoi_nop.Text = "";
			// 
			// lb_ten_don_vi_in_value
			// 
			this.lb_ten_don_vi_in_value.AutoSize = true;
			this.lb_ten_don_vi_in_value.BackColor = Color.Transparent;
			this.lb_ten_don_vi_in_value.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_ten_don_vi_in_value.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_ten_don_vi_in_value.Location = new Point(242, 30);
			this.lb_ten_don_vi_in_value.MaximumSize = new Size(300, 0);
			this.lb_ten_don_vi_in_value.Name = "lb_ten_don_vi_in_value";
			this.lb_ten_don_vi_in_value.Size = new Size(43, 17);
			this.lb_ten_don_vi_in_value.TabIndex = 3;
			this.lb_ten_don_vi_in_value.Text = "";
			// 
			// lb_ten_don_vi_in
			// 
			this.lb_ten_don_vi_in.AutoSize = true;
			this.lb_ten_don_vi_in.Location = new Point(242, 13);
			this.lb_ten_don_vi_in.Name = "lb_ten_don_vi_in";
			this.lb_ten_don_vi_in.Size = new Size(107, 17);
			this.lb_ten_don_vi_in.TabIndex = 2;
			this.lb_ten_don_vi_in.Text = "";
			// 
			// lb_Und
			// 
			this.lb_Und.AutoSize = true;
			this.lb_Und.BackColor = Color.Transparent;
			this.lb_Und.Font = new Font(FontFamily.GenericSansSerif, 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lb_Und.ForeColor = Color.FromArgb(0, 79, 158);
			this.lb_Und.Location = new Point(14, 30);
			this.lb_Und.MaximumSize = new Size(250, 0);
			this.lb_Und.Name = "lb_Und";
			this.lb_Und.Size = new Size(52, 17);
			this.lb_Und.TabIndex = 1;
			this.lb_Und.Text = "";
			// 
			// lb_thoi_gian
			// 
			this.lb_thoi_gian.AutoSize = true;
			this.lb_thoi_gian.Location = new Point(14, 13);
			this.lb_thoi_gian.Name = "lb_thoi_gian";
			this.lb_thoi_gian.Size = new Size(71, 17);
			this.lb_thoi_gian.TabIndex = 0;
			this.lb_thoi_gian.Text = "";
			// 
			// FDangKyLichSu_ChiTiet595
			// 
			this.AutoScaleDimensions = new SizeF(120F, 120F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(0, 79, 158);
			this.ClientSize = new Size(570, 412);
			this.ControlBox = false;
			this.Controls.Add(this.panel_main);
			this.Controls.Add(this.pb_close);
			this.Controls.Add(this.lb_title);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(2);
			this.Name = "FDangKyLichSu_ChiTiet595";
			this.Padding = new Padding(4);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			((ISupportInitialize)(this.pb_close)).EndInit();
			this.panel_main.ResumeLayout(false);
			this.panel_main.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
