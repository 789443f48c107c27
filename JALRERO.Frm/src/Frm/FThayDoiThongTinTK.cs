/*
 * Lets the signed-in user change their password. On load, the form shows the login name from
 * CurrentContext in a disabled editor and clears the three password editors. When OK is pressed,
 * ValidateData checks those editors through ValidateHighlight. ChangePassword then compares the
 * two new entries, MD5-hashes the old and new passwords and sends one update request to the
 * services client. Its integer result picks the message box, and only a successful change sets
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.Frm
{
	public class FThayDoiThongTinTK : Form
	{
		private string txtTenDN;
		private string txtMatKhau;
		private string txtHoTen;
		private string txtEmail;
		private string txtCongTyID;
		private string txtTaiKhoanID;

		/// <summary>
		/// Created in both constructors after InitializeComponent and bound to this form. Load
		/// clears its highlights and ValidateData checks the password editors with it.
		/// </summary>
		private ValidateHighlight vldHighlight;

		private IContainer components;
		private UltraLabel ulbTaiKhoan;
		private UltraLabel ulbHoTen;
		private UltraTextEditor txtMatKhauCu;
		private UltraTextEditor txtTaiKhoan;
		private UltraTextEditor txtNhapLaiMatKhauMoi;
		private UltraTextEditor txtMatKhauMoi;
		private UltraLabel ulbNhapLaiMatKhauMoi;
		private UltraLabel ulbMatKhauMoi;
		private Button btnOk;
		private PictureBox picHeader;

		public FThayDoiThongTinTK()
		{
			// The fields are set before the try, so if InitializeComponent throws they hold ""
			// rather than null.
			txtTenDN = "";
			txtMatKhau = "";
			txtHoTen = "";
			txtEmail = "";
			txtCongTyID = "";
			txtTaiKhoanID = "";

			try
			{
				InitializeComponent();
				vldHighlight = new ValidateHighlight(this, null);
				// Only the parameterless constructor converts the caption with UnicodeConverter
				// for the caption font.
				Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(Text, SystemFonts.CaptionFont.SystemFontName);
			}
			catch (Exception ex)
			{
				// The exception is shown and swallowed, so construction still returns a form,
				// possibly one that was only partly built.
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		public FThayDoiThongTinTK(string TenDN, string MatKhau, string HoTen, string Email, string CongTyID, string TaiKhoanID)
		{
			txtTenDN = "";
			txtMatKhau = "";
			txtHoTen = "";
			txtEmail = "";
			txtCongTyID = "";
			txtTaiKhoanID = "";

			try
			{
				InitializeComponent();
				vldHighlight = new ValidateHighlight(this, null);
				txtTenDN = TenDN;
				txtMatKhau = MatKhau;
				txtHoTen = HoTen;
				txtEmail = Email;
				txtCongTyID = CongTyID;
				txtTaiKhoanID = TaiKhoanID;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void FThayDoiThongTinTK_Load(object sender, EventArgs e)
		{
			try
			{
				if (vldHighlight != null)
				{
					// Highlights are cleared before the editors are reset, so a reopened form
					// starts unmarked.
					vldHighlight.ClearAllHighlight();
				}
				LoadThongTinTK();
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}


		/// <summary>
		/// Returns false when vldHighlight.TextBox returns true for the three password editors, or
		/// when the check throws.
		/// </summary>
		public bool ValidateData()
		{
			try
			{
				bool result = true;
				IDictionary<Control, InputType> dictionary = new Dictionary<Control, InputType>
				{
					{
						txtMatKhauCu,
						InputType.Password_b12
					},
					{
						txtMatKhauMoi,
						InputType.Password_b12
					},
					{
						txtNhapLaiMatKhauMoi,
						InputType.Password_b12
					}
				};
				if (vldHighlight.TextBox(dictionary, true))
				{
					result = false;
				}
				return result;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				return false;
			}
		}

		public void LoadThongTinTK()
		{
			try
			{
				txtTaiKhoan.Text = CurrentContext.ThongTinChung.TenDangNhap;
				txtMatKhauCu.Text = "";
				txtMatKhauMoi.Text = "";
				txtNhapLaiMatKhauMoi.Text = "";
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				if (ValidateData())
				{
					// Returns 1 when the new entries differ and 2 on a Success reply. Otherwise it
					// returns 0, for example when TaiKhoan is empty or the reply lacks Success,
					// and 0 falls to the default message.
					int num = ChangePassword();
					switch (num)
					{
					case 1:
						ZMessageNotify.OkError("Đổi mật khẩu không thành công !", "Lỗi");
						break;
					case 2:
						ZMessageNotify.OkInformation("Đổi mật khẩu thành công !", "Thông báo");
						// Setting DialogResult closes the form when it is shown modally.
						DialogResult = DialogResult.OK;
						break;
					default:
						ZMessageNotify.OkError("Xảy ra lỗi : ", "Lỗi");
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		public int ChangePassword()
		{
			int result = 0;
			object[] args = null;
			// Both entries are trimmed before comparing, so "abc " matches "abc". The trimmed text
			// is also what gets hashed.
			if (txtMatKhauMoi.Text.Trim() != txtNhapLaiMatKhauMoi.Text.Trim())
			{
				result = 1;
			}
			else if (!string.IsNullOrEmpty(CurrentContext.ThongTinChung.TaiKhoan))
			{
				string matKhauCu = CreateMD5(txtMatKhauCu.Text.Trim());
				global::ServicesClient.GetServicesClient().SendRequest("QLT_InsUpdDel", txtTaiKhoan.Text.Trim(), matKhauCu, "update", "QLT_MATKHAU", CreateMD5(txtMatKhauMoi.Text.Trim()), new byte[0], ref args);
				// Success needs a non-null reply whose first element contains "Success", matched
				// case-sensitively. Any other reply leaves result at 0.
				if (args != null && args[0].ToString().IndexOf("Success", StringComparison.Ordinal) != -1)
				{
					result = 2;
				}
			}
			return result;
		}

		private void FThayDoiThongTinTK_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				Dispose();
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		/// <summary>
		/// Hashes the ASCII bytes of input, so each non-ASCII character is first encoded as '?'.
		/// The 16-byte digest is written as 32 lowercase hex digits; for example, byte 0x0A becomes
		/// "0a".
		/// </summary>
		public static string CreateMD5(string input)
		{
			using (MD5 mD = MD5.Create())
			{
				byte[] bytes = Encoding.ASCII.GetBytes(input);
				byte[] array = mD.ComputeHash(bytes);
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < array.Length; i++)
				{
					stringBuilder.Append(array[i].ToString("x2"));
				}
				return stringBuilder.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true and it exists, while base.Dispose
			// runs on both paths.
			if (!disposing || components == null)
			{
				base.Dispose(disposing);
				return;
			}
			components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The account editor is disabled, and the tab order runs old password, new password,
		/// repeat, then OK. The Click, Load and FormClosing handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FThayDoiThongTinTK));
			ulbNhapLaiMatKhauMoi = new UltraLabel();
			ulbMatKhauMoi = new UltraLabel();
			txtNhapLaiMatKhauMoi = new UltraTextEditor();
			txtMatKhauMoi = new UltraTextEditor();
			txtMatKhauCu = new UltraTextEditor();
			txtTaiKhoan = new UltraTextEditor();
			ulbTaiKhoan = new UltraLabel();
			ulbHoTen = new UltraLabel();
			btnOk = new Button();
			picHeader = new PictureBox();
			((ISupportInitialize)txtNhapLaiMatKhauMoi).BeginInit();
			((ISupportInitialize)txtMatKhauMoi).BeginInit();
			((ISupportInitialize)txtMatKhauCu).BeginInit();
			((ISupportInitialize)txtTaiKhoan).BeginInit();
			((ISupportInitialize)picHeader).BeginInit();
			SuspendLayout();
			ulbNhapLaiMatKhauMoi.AutoSize = true;
			ulbNhapLaiMatKhauMoi.Font = new Font(SystemFonts.CaptionFont.SystemFontName, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			ulbNhapLaiMatKhauMoi.Location = new Point(13, 343);
			ulbNhapLaiMatKhauMoi.Margin = new Padding(4);
			ulbNhapLaiMatKhauMoi.Name = "ulbNhapLaiMatKhauMoi";
			ulbNhapLaiMatKhauMoi.Size = new Size(150, 17);
			ulbNhapLaiMatKhauMoi.TabIndex = 12;
			ulbNhapLaiMatKhauMoi.Text = "Nhập mật khẩu mới:";
			ulbMatKhauMoi.AutoSize = true;
			ulbMatKhauMoi.Font = new Font(SystemFonts.CaptionFont.SystemFontName, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			ulbMatKhauMoi.Location = new Point(13, 286);
			ulbMatKhauMoi.Margin = new Padding(4);
			ulbMatKhauMoi.Name = "ulbMatKhauMoi";
			ulbMatKhauMoi.Size = new Size(95, 17);
			ulbMatKhauMoi.TabIndex = 11;
			ulbMatKhauMoi.Text = "Mật khẩu mới:";
			txtNhapLaiMatKhauMoi.Location = new Point(13, 363);
			txtNhapLaiMatKhauMoi.Margin = new Padding(4);
			txtNhapLaiMatKhauMoi.Name = "txtNhapLaiMatKhauMoi";
			txtNhapLaiMatKhauMoi.PasswordChar = '*';
			txtNhapLaiMatKhauMoi.Size = new Size(260, 25);
			txtNhapLaiMatKhauMoi.TabIndex = 3;
			txtMatKhauMoi.Location = new Point(13, 305);
			txtMatKhauMoi.Margin = new Padding(4);
			txtMatKhauMoi.Name = "txtMatKhauMoi";
			txtMatKhauMoi.PasswordChar = '*';
			txtMatKhauMoi.Size = new Size(260, 25);
			txtMatKhauMoi.TabIndex = 2;
			txtMatKhauCu.Location = new Point(13, 250);
			txtMatKhauCu.Margin = new Padding(4);
			txtMatKhauCu.Name = "txtMatKhauCu";
			txtMatKhauCu.PasswordChar = '*';
			txtMatKhauCu.Size = new Size(260, 25);
			txtMatKhauCu.TabIndex = 1;
			txtTaiKhoan.Enabled = false;
			txtTaiKhoan.Location = new Point(13, 194);
			txtTaiKhoan.Margin = new Padding(4);
			txtTaiKhoan.Name = "txtTaiKhoan";
			txtTaiKhoan.Size = new Size(260, 25);
			txtTaiKhoan.TabIndex = 0;
			ulbTaiKhoan.AutoSize = true;
			ulbTaiKhoan.Font = new Font(SystemFonts.CaptionFont.SystemFontName, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			ulbTaiKhoan.Location = new Point(13, 230);
			ulbTaiKhoan.Margin = new Padding(4);
			ulbTaiKhoan.Name = "ulbTaiKhoan";
			ulbTaiKhoan.Size = new Size(87, 17);
			ulbTaiKhoan.TabIndex = 1;
			ulbTaiKhoan.Text = "Tài khoản:";
			ulbHoTen.AutoSize = true;
			ulbHoTen.Font = new Font(SystemFonts.CaptionFont.SystemFontName, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			ulbHoTen.Location = new Point(13, 174);
			ulbHoTen.Margin = new Padding(4);
			ulbHoTen.Name = "ulbHoTen";
			ulbHoTen.Size = new Size(105, 17);
			ulbHoTen.TabIndex = 0;
			ulbHoTen.Text = "Họ và tên:";
			btnOk.BackColor = Color.Green;
			btnOk.FlatAppearance.BorderSize = 0;
			btnOk.FlatAppearance.MouseOverBackColor = Color.FromArgb(12, 79, 147);
			btnOk.FlatStyle = FlatStyle.Flat;
			btnOk.Font = new Font(SystemFonts.CaptionFont.SystemFontName, 10.25f);
			btnOk.ForeColor = Color.White;
			btnOk.Location = new Point(68, 394);
			btnOk.Margin = new Padding(0);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(168, 30);
			btnOk.TabIndex = 4;
			btnOk.Text = "Đồng ý";
			btnOk.UseVisualStyleBackColor = false;
			btnOk.Click += btnOk_Click;
			picHeader.BackColor = Color.Transparent;
			picHeader.Dock = DockStyle.Top;
			picHeader.ErrorImage = null;
			picHeader.Image = (Image)resources.GetObject("HeaderPictureLogin.jpg");
			picHeader.Location = new Point(0, 0);
			picHeader.Name = "picHeader";
			picHeader.Size = new Size(302, 170);
			picHeader.SizeMode = PictureBoxSizeMode.StretchImage;
			picHeader.TabIndex = 25;
			picHeader.TabStop = false;
			AutoScaleDimensions = new SizeF(8f, 17f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(302, 433);
			Controls.Add(picHeader);
			Controls.Add(btnOk);
			Controls.Add(ulbNhapLaiMatKhauMoi);
			Controls.Add(ulbMatKhauMoi);
			Controls.Add(txtNhapLaiMatKhauMoi);
			Controls.Add(txtMatKhauMoi);
			Controls.Add(txtTaiKhoan);
			Controls.Add(ulbHoTen);
			Controls.Add(txtMatKhauCu);
			Controls.Add(ulbTaiKhoan);
			Font = new Font(SystemFonts.CaptionFont.SystemFontName, 10.25f);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FThayDoiThongTinTK";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Thay đổi thông tin";
			FormClosing += FThayDoiThongTinTK_FormClosing;
			Load += FThayDoiThongTinTK_Load;
			((ISupportInitialize)txtNhapLaiMatKhauMoi).EndInit();
			((ISupportInitialize)txtMatKhauMoi).EndInit();
			((ISupportInitialize)txtMatKhauCu).EndInit();
			((ISupportInitialize)txtTaiKhoan).EndInit();
			((ISupportInitialize)picHeader).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
