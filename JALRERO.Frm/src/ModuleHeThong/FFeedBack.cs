/*
 * Collects a customer's feedback (name, phone, email, a 0–5 star rating and a comment) and sends
 * it through ConnectGateway. Load fills the contact fields from CurrentContext.ThongTinChung. Send
 * checks the rating, the contact fields and the comment, then calls the gateway on a worker thread
 * while a modal loading form blocks the UI. The worker's finally block marshals back to the UI
 * thread to close the loading form, report the result and close this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Utils;

namespace JALRERO.Frm.ModuleHeThong {
	public class FFeedBack : Form {
		private ValidateHighlight vhHighlight;
		public FFeedBack() {
			InitializeComponent();

			UIControls.MoveObj(lblTitle, this);
		}

		private void FFeedBack_Load(object sender, EventArgs e) {
			try {
				vhHighlight = new ValidateHighlight(this);

				this.lblInfo.Text = null;
				// ReSharper disable once StringLiteralTypo
				this.txtName.Text = CurrentContext.ThongTinChung.NguoiKy;
				// Only a null DiDong falls back to DienThoai; an empty DiDong string is still used
				// as the mobile value.
				this.txtPhone.Text = CurrentContext.ThongTinChung.DiDong != null ? ControlUtils.ConvertPhoneNumber(CurrentContext.ThongTinChung.DiDong) : ControlUtils.ConvertPhoneNumber(CurrentContext.ThongTinChung.DienThoai);
				this.txtEmail.Text = CurrentContext.ThongTinChung.Email;
			} catch (Exception ex) {
				// A failure here is only logged, so the form still opens with whatever fields were
				// filled before the exception.
				LogFile.LogExceptionToFile(ex);
			}
		}

		private bool HasInvalidInput() {
			IDictionary<Control, InputType> list = new Dictionary<Control, InputType> {
				{ txtName, InputType.HoTen },
				{ txtPhone, InputType.SoDienThoai },
				{ txtEmail, InputType.Email }
			};

			// The result is passed through unchanged; btnSend_Click treats true as invalid input
			// and stops the send.
			return vhHighlight.TextBox(list, true);
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
			this.Dispose();
		}

		private void btnSend_Click(object sender, EventArgs e) {
			try {
				string sdt = null;
				string hoTen = null;
				string email = null;
				int star = 0;
				string yKien = null;

				// rdoNoStar is an accepted choice, so only a form with no radio button checked is
				// rejected here.
				if (!rdoFiveStars.Checked && !rdoFourStars.Checked && !rdoThreeStars.Checked && !rdoTwoStars.Checked && !rdoOneStar.Checked && !rdoNoStar.Checked) {
					MessageBox.Show(@"Vui lòng đánh giá chất lượng dịch vụ.", @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				if (this.HasInvalidInput())
					return;

				// Whitespace-only text passes this check.
				if (string.IsNullOrEmpty(this.txtComment.Text)) {
					MessageBox.Show(@"Vui lòng nhập ý kiến.", @"Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.txtComment.Focus();
					return;
				}

				// Maps the checked button to a score, for example rdoThreeStars gives 3. rdoNoStar
				// reaches the final else and gives 0.
				if (rdoFiveStars.Checked)
					star = 5;
				else if (rdoFourStars.Checked)
					star = 4;
				else if (rdoThreeStars.Checked)
					star = 3;
				else if (rdoTwoStars.Checked)
					star = 2;
				else if (rdoOneStar.Checked)
					star = 1;
				else
					star = 0;

				sdt = ControlUtils.ConvertPhoneNumber(txtPhone.Text);
				hoTen = txtName.Text;
				email = txtEmail.Text;
				yKien = txtComment.Text;

				// The worker writes success and the UI-thread callback reads it; both capture the
				// same local.
				FLoading1 waitingForm = new FLoading1();
				bool success = false;
				Thread t = new Thread(() => {
					try {
						if (ConnectGateway.CreateNewFeedbackFromCustomer(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.MaDonVi, CurrentContext.ThongTinChung.TenDangNhap, hoTen, sdt, email, star, yKien)) {
							success = true;
						} else {
							success = false;
						}
					} catch (Exception ex) {
						LogFile.LogExceptionToFile(ex);
						success = false;
					} finally {
						// Running this in finally means the loading dialog is closed even when the
						// gateway throws; otherwise ShowDialog below would never return.
						ThreadProcess.MyInvoke(this, () => {
							waitingForm.Close();

							if (success) {
								// The ini key is cleared only after a successful send.
								Utils.IniFile.Instance.Write("DangNhap", "PhanAnhKienNghi", null);
								ZMessageNotify.OkInformation(@"Gửi phiên bản mới vào Server thành công.", @"Thông báo");
							} else {
								ZMessageNotify.OkInformation(@"Gửi phiên bản mới vào Server không thành công.", @"Thông báo");
							}

							this.Close();
						});
					}
				});

				// The thread starts before ShowDialog blocks this handler. When the callback
				// closes waitingForm, ShowDialog returns, and Join then waits for the worker to
				// finish.
				t.Start();
				waitingForm.ShowDialog(this);
				t.Join();
			} catch (Exception ex) {
				// Worker exceptions are caught inside the thread, so this catch only sees failures
				// on the UI thread.
				LogFile.LogExceptionToFile(ex);
				ZMessageNotify.OkError(@"Vui lòng liên hệ hỗ trợ kỹ thuật.", @"Lỗi");
			}
		}

		private void btnExit_Click(object sender, EventArgs e) {
			this.Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All six radio buttons share pnlMain's client area, so they form one mutually exclusive
		/// group. AcceptButton makes Enter trigger Send, and CancelButton makes Esc trigger
		/// btnClose.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFeedBack));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.pnlTitle = new Infragistics.Win.Misc.UltraPanel();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
			this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblEmail = new System.Windows.Forms.Label();
			this.rdoNoStar = new System.Windows.Forms.RadioButton();
			this.picOne1 = new System.Windows.Forms.PictureBox();
			this.picTwo1 = new System.Windows.Forms.PictureBox();
			this.picTwo2 = new System.Windows.Forms.PictureBox();
			this.picThree1 = new System.Windows.Forms.PictureBox();
			this.picThree2 = new System.Windows.Forms.PictureBox();
			this.picThree3 = new System.Windows.Forms.PictureBox();
			this.picFour1 = new System.Windows.Forms.PictureBox();
			this.picFour2 = new System.Windows.Forms.PictureBox();
			this.picFour3 = new System.Windows.Forms.PictureBox();
			this.picFour4 = new System.Windows.Forms.PictureBox();
			this.picFive1 = new System.Windows.Forms.PictureBox();
			this.picFive2 = new System.Windows.Forms.PictureBox();
			this.picFive3 = new System.Windows.Forms.PictureBox();
			this.picFive4 = new System.Windows.Forms.PictureBox();
			this.picFive5 = new System.Windows.Forms.PictureBox();
			this.rdoTwoStars = new System.Windows.Forms.RadioButton();
			this.rdoOneStar = new System.Windows.Forms.RadioButton();
			this.rdoThreeStars = new System.Windows.Forms.RadioButton();
			this.rdoFourStars = new System.Windows.Forms.RadioButton();
			this.rdoFiveStars = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.txtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblComment = new Infragistics.Win.Misc.UltraLabel();
			this.txtComment = new System.Windows.Forms.RichTextBox();
			this.lblRating = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlTitle.ClientArea.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.pnlMain.ClientArea.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOne1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTwo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTwo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			// 
			// pnlTitle.ClientArea
			// 
			this.pnlTitle.ClientArea.Controls.Add(this.btnExit);
			this.pnlTitle.ClientArea.Controls.Add(this.lblTitle);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(553, 31);
			this.pnlTitle.TabIndex = 1;
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnExit.BackgroundImage");
			this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(524, 6);
			this.btnExit.Margin = new System.Windows.Forms.Padding(0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(20, 20);
			this.btnExit.TabIndex = 25;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(0, 79, 158);
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(553, 31);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlMain
			// 
			appearance1.BorderColor = System.Drawing.SystemColors.HotTrack;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.pnlMain.Appearance = appearance1;
			this.pnlMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// pnlMain.ClientArea
			// 
			this.pnlMain.ClientArea.Controls.Add(this.txtEmail);
			this.pnlMain.ClientArea.Controls.Add(this.lblEmail);
			this.pnlMain.ClientArea.Controls.Add(this.rdoNoStar);
			this.pnlMain.ClientArea.Controls.Add(this.picOne1);
			this.pnlMain.ClientArea.Controls.Add(this.picTwo1);
			this.pnlMain.ClientArea.Controls.Add(this.picTwo2);
			this.pnlMain.ClientArea.Controls.Add(this.picThree1);
			this.pnlMain.ClientArea.Controls.Add(this.picThree2);
			this.pnlMain.ClientArea.Controls.Add(this.picThree3);
			this.pnlMain.ClientArea.Controls.Add(this.picFour1);
			this.pnlMain.ClientArea.Controls.Add(this.picFour2);
			this.pnlMain.ClientArea.Controls.Add(this.picFour3);
			this.pnlMain.ClientArea.Controls.Add(this.picFour4);
			this.pnlMain.ClientArea.Controls.Add(this.picFive1);
			this.pnlMain.ClientArea.Controls.Add(this.picFive2);
			this.pnlMain.ClientArea.Controls.Add(this.picFive3);
			this.pnlMain.ClientArea.Controls.Add(this.picFive4);
			this.pnlMain.ClientArea.Controls.Add(this.picFive5);
			this.pnlMain.ClientArea.Controls.Add(this.rdoTwoStars);
			this.pnlMain.ClientArea.Controls.Add(this.rdoOneStar);
			this.pnlMain.ClientArea.Controls.Add(this.rdoThreeStars);
			this.pnlMain.ClientArea.Controls.Add(this.rdoFourStars);
			this.pnlMain.ClientArea.Controls.Add(this.rdoFiveStars);
			this.pnlMain.ClientArea.Controls.Add(this.btnClose);
			this.pnlMain.ClientArea.Controls.Add(this.btnSend);
			this.pnlMain.ClientArea.Controls.Add(this.txtPhone);
			this.pnlMain.ClientArea.Controls.Add(this.txtName);
			this.pnlMain.ClientArea.Controls.Add(this.lblPhone);
			this.pnlMain.ClientArea.Controls.Add(this.lblName);
			this.pnlMain.ClientArea.Controls.Add(this.lblComment);
			this.pnlMain.ClientArea.Controls.Add(this.txtComment);
			this.pnlMain.ClientArea.Controls.Add(this.lblRating);
			this.pnlMain.ClientArea.Controls.Add(this.lblInfo);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 31);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(553, 426);
			this.pnlMain.TabIndex = 2;
			// 
			// txtEmail
			// 
			this.txtEmail.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtEmail.Location = new System.Drawing.Point(325, 38);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(208, 26);
			this.txtEmail.TabIndex = 52;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblEmail.ForeColor = System.Drawing.Color.Black;
			this.lblEmail.Location = new System.Drawing.Point(273, 42);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(46, 17);
			this.lblEmail.TabIndex = 53;
			this.lblEmail.Text = "";
			// 
			// rdoNoStar
			// 
			this.rdoNoStar.AutoSize = true;
			this.rdoNoStar.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoNoStar.ForeColor = System.Drawing.Color.Black;
			this.rdoNoStar.Location = new System.Drawing.Point(14, 219);
			this.rdoNoStar.Name = "rdoNoStar";
			this.rdoNoStar.Size = new System.Drawing.Size(95, 20);
			this.rdoNoStar.TabIndex = 7;
			this.rdoNoStar.Text = "";
			this.rdoNoStar.UseVisualStyleBackColor = true;
			// 
			// picOne1
			// 
			this.picOne1.Image = (System.Drawing.Image)resources.GetObject("picOne1.Image");
			this.picOne1.Location = new System.Drawing.Point(517, 198);
			this.picOne1.Name = "picOne1";
			this.picOne1.Size = new System.Drawing.Size(16, 16);
			this.picOne1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picOne1.TabIndex = 51;
			this.picOne1.TabStop = false;
			// 
			// picTwo1
			// 
			this.picTwo1.Image = (System.Drawing.Image)resources.GetObject("picTwo1.Image");
			this.picTwo1.Location = new System.Drawing.Point(500, 172);
			this.picTwo1.Name = "picTwo1";
			this.picTwo1.Size = new System.Drawing.Size(16, 16);
			this.picTwo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTwo1.TabIndex = 47;
			this.picTwo1.TabStop = false;
			// 
			// picTwo2
			// 
			this.picTwo2.Image = (System.Drawing.Image)resources.GetObject("picTwo2.Image");
			this.picTwo2.Location = new System.Drawing.Point(517, 172);
			this.picTwo2.Name = "picTwo2";
			this.picTwo2.Size = new System.Drawing.Size(16, 16);
			this.picTwo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTwo2.TabIndex = 46;
			this.picTwo2.TabStop = false;
			// 
			// picThree1
			// 
			this.picThree1.Image = (System.Drawing.Image)resources.GetObject("picThree1.Image");
			this.picThree1.Location = new System.Drawing.Point(482, 147);
			this.picThree1.Name = "picThree1";
			this.picThree1.Size = new System.Drawing.Size(16, 16);
			this.picThree1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picThree1.TabIndex = 43;
			this.picThree1.TabStop = false;
			// 
			// picThree2
			// 
			this.picThree2.Image = (System.Drawing.Image)resources.GetObject("picThree2.Image");
			this.picThree2.Location = new System.Drawing.Point(500, 147);
			this.picThree2.Name = "picThree2";
			this.picThree2.Size = new System.Drawing.Size(16, 16);
			this.picThree2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picThree2.TabIndex = 42;
			this.picThree2.TabStop = false;
			// 
			// picThree3
			// 
			this.picThree3.Image = (System.Drawing.Image)resources.GetObject("picThree3.Image");
			this.picThree3.Location = new System.Drawing.Point(517, 147);
			this.picThree3.Name = "picThree3";
			this.picThree3.Size = new System.Drawing.Size(16, 16);
			this.picThree3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picThree3.TabIndex = 41;
			this.picThree3.TabStop = false;
			// 
			// picFour1
			// 
			this.picFour1.Image = (System.Drawing.Image)resources.GetObject("picFour1.Image");
			this.picFour1.Location = new System.Drawing.Point(465, 121);
			this.picFour1.Name = "picFour1";
			this.picFour1.Size = new System.Drawing.Size(16, 16);
			this.picFour1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFour1.TabIndex = 39;
			this.picFour1.TabStop = false;
			// 
			// picFour2
			// 
			this.picFour2.Image = (System.Drawing.Image)resources.GetObject("picFour2.Image");
			this.picFour2.Location = new System.Drawing.Point(482, 121);
			this.picFour2.Name = "picFour2";
			this.picFour2.Size = new System.Drawing.Size(16, 16);
			this.picFour2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFour2.TabIndex = 38;
			this.picFour2.TabStop = false;
			// 
			// picFour3
			// 
			this.picFour3.Image = (System.Drawing.Image)resources.GetObject("picFour3.Image");
			this.picFour3.Location = new System.Drawing.Point(500, 121);
			this.picFour3.Name = "picFour3";
			this.picFour3.Size = new System.Drawing.Size(16, 16);
			this.picFour3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFour3.TabIndex = 37;
			this.picFour3.TabStop = false;
			// 
			// picFour4
			// 
			this.picFour4.Image = (System.Drawing.Image)resources.GetObject("picFour4.Image");
			this.picFour4.Location = new System.Drawing.Point(517, 121);
			this.picFour4.Name = "picFour4";
			this.picFour4.Size = new System.Drawing.Size(16, 16);
			this.picFour4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFour4.TabIndex = 36;
			this.picFour4.TabStop = false;
			// 
			// picFive1
			// 
			this.picFive1.Image = (System.Drawing.Image)resources.GetObject("picFive1.Image");
			this.picFive1.Location = new System.Drawing.Point(447, 97);
			this.picFive1.Name = "picFive1";
			this.picFive1.Size = new System.Drawing.Size(16, 16);
			this.picFive1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFive1.TabIndex = 35;
			this.picFive1.TabStop = false;
			// 
			// picFive2
			// 
			this.picFive2.Image = (System.Drawing.Image)resources.GetObject("picFive2.Image");
			this.picFive2.Location = new System.Drawing.Point(465, 97);
			this.picFive2.Name = "picFive2";
			this.picFive2.Size = new System.Drawing.Size(16, 16);
			this.picFive2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFive2.TabIndex = 34;
			this.picFive2.TabStop = false;
			// 
			// picFive3
			// 
			this.picFive3.Image = (System.Drawing.Image)resources.GetObject("picFive3.Image");
			this.picFive3.Location = new System.Drawing.Point(482, 97);
			this.picFive3.Name = "picFive3";
			this.picFive3.Size = new System.Drawing.Size(16, 16);
			this.picFive3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFive3.TabIndex = 33;
			this.picFive3.TabStop = false;
			// 
			// picFive4
			// 
			this.picFive4.Image = (System.Drawing.Image)resources.GetObject("picFive4.Image");
			this.picFive4.Location = new System.Drawing.Point(500, 97);
			this.picFive4.Name = "picFive4";
			this.picFive4.Size = new System.Drawing.Size(16, 16);
			this.picFive4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFive4.TabIndex = 32;
			this.picFive4.TabStop = false;
			// 
			// picFive5
			// 
			this.picFive5.Image = (System.Drawing.Image)resources.GetObject("picFive5.Image");
			this.picFive5.Location = new System.Drawing.Point(517, 97);
			this.picFive5.Name = "picFive5";
			this.picFive5.Size = new System.Drawing.Size(16, 16);
			this.picFive5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFive5.TabIndex = 31;
			this.picFive5.TabStop = false;
			// 
			// rdoTwoStars
			// 
			this.rdoTwoStars.AutoSize = true;
			this.rdoTwoStars.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoTwoStars.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.rdoTwoStars.Location = new System.Drawing.Point(14, 172);
			this.rdoTwoStars.Name = "rdoTwoStars";
			this.rdoTwoStars.Size = new System.Drawing.Size(295, 20);
			this.rdoTwoStars.TabIndex = 5;
			this.rdoTwoStars.Text = "";
			this.rdoTwoStars.UseVisualStyleBackColor = true;
			// 
			// rdoOneStar
			// 
			this.rdoOneStar.AutoSize = true;
			this.rdoOneStar.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoOneStar.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.rdoOneStar.Location = new System.Drawing.Point(14, 196);
			this.rdoOneStar.Name = "rdoOneStar";
			this.rdoOneStar.Size = new System.Drawing.Size(306, 20);
			this.rdoOneStar.TabIndex = 6;
			this.rdoOneStar.Text = "";
			this.rdoOneStar.UseVisualStyleBackColor = true;
			// 
			// rdoThreeStars
			// 
			this.rdoThreeStars.AutoSize = true;
			this.rdoThreeStars.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoThreeStars.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.rdoThreeStars.Location = new System.Drawing.Point(14, 147);
			this.rdoThreeStars.Name = "rdoThreeStars";
			this.rdoThreeStars.Size = new System.Drawing.Size(165, 20);
			this.rdoThreeStars.TabIndex = 4;
			this.rdoThreeStars.Text = "";
			this.rdoThreeStars.UseVisualStyleBackColor = true;
			// 
			// rdoFourStars
			// 
			this.rdoFourStars.AutoSize = true;
			this.rdoFourStars.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoFourStars.ForeColor = System.Drawing.Color.Green;
			this.rdoFourStars.Location = new System.Drawing.Point(14, 121);
			this.rdoFourStars.Name = "rdoFourStars";
			this.rdoFourStars.Size = new System.Drawing.Size(423, 20);
			this.rdoFourStars.TabIndex = 3;
			this.rdoFourStars.Text = "";
			this.rdoFourStars.UseVisualStyleBackColor = true;
			// 
			// rdoFiveStars
			// 
			this.rdoFiveStars.AutoSize = true;
			this.rdoFiveStars.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
			this.rdoFiveStars.ForeColor = System.Drawing.Color.Green;
			this.rdoFiveStars.Location = new System.Drawing.Point(14, 97);
			this.rdoFiveStars.Name = "rdoFiveStars";
			this.rdoFiveStars.Size = new System.Drawing.Size(336, 20);
			this.rdoFiveStars.TabIndex = 2;
			this.rdoFiveStars.Text = "";
			this.rdoFiveStars.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.OrangeRed;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Image = JALRERO.Frm.Properties.Resources.FwikYV9bli();
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(273, 388);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(118, 30);
			this.btnClose.TabIndex = 10;
			this.btnClose.Text = "";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSend
			// 
			this.btnSend.BackColor = System.Drawing.SystemColors.HotTrack;
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSend.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnSend.ForeColor = System.Drawing.Color.White;
			this.btnSend.Image = JALRERO.Frm.Properties.Resources.RIBbsUyl2c();
			this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSend.Location = new System.Drawing.Point(149, 388);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(118, 30);
			this.btnSend.TabIndex = 9;
			this.btnSend.Text = "";
			this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// txtPhone
			// 
			this.txtPhone.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtPhone.Location = new System.Drawing.Point(111, 38);
			this.txtPhone.MaxLength = 11;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(156, 26);
			this.txtPhone.TabIndex = 1;
			// 
			// txtName
			// 
			this.txtName.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtName.Location = new System.Drawing.Point(111, 4);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(422, 26);
			this.txtName.TabIndex = 0;
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPhone.ForeColor = System.Drawing.Color.Black;
			this.lblPhone.Location = new System.Drawing.Point(11, 42);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(94, 17);
			this.lblPhone.TabIndex = 23;
			this.lblPhone.Text = "";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(11, 7);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(97, 17);
			this.lblName.TabIndex = 22;
			this.lblName.Text = "";
			// 
			// lblComment
			// 
			appearance2.ForeColor = System.Drawing.Color.Black;
			this.lblComment.Appearance = appearance2;
			this.lblComment.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblComment.Location = new System.Drawing.Point(11, 243);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(256, 21);
			this.lblComment.TabIndex = 19;
			this.lblComment.Text = "";
			// 
			// txtComment
			// 
			this.txtComment.AcceptsTab = true;
			this.txtComment.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.txtComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtComment.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtComment.Location = new System.Drawing.Point(11, 266);
			this.txtComment.MaxLength = 500;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(522, 117);
			this.txtComment.TabIndex = 8;
			this.txtComment.Text = "";
			// 
			// lblRating
			// 
			this.lblRating.AutoSize = true;
			this.lblRating.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblRating.ForeColor = System.Drawing.Color.Black;
			this.lblRating.Location = new System.Drawing.Point(11, 72);
			this.lblRating.Name = "lblRating";
			this.lblRating.Size = new System.Drawing.Size(352, 17);
			this.lblRating.TabIndex = 16;
			this.lblRating.Text = "";
			// 
			// lblInfo
			// 
			this.lblInfo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblInfo.ForeColor = System.Drawing.SystemColors.Control;
			this.lblInfo.Location = new System.Drawing.Point(333, 137);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(20, 16);
			this.lblInfo.TabIndex = 28;
			this.lblInfo.Text = "";
			// 
			// FFeedBack
			// 
			this.AcceptButton = this.btnSend;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(553, 457);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlTitle);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FFeedBack";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.Load += new System.EventHandler(this.FFeedBack_Load);
			this.pnlTitle.ClientArea.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			this.pnlMain.ClientArea.ResumeLayout(false);
			this.pnlMain.ClientArea.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOne1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTwo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTwo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picThree3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFour4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFive5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The designer-managed container released in Dispose(bool).
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraPanel pnlTitle;
		private Infragistics.Win.Misc.UltraPanel pnlMain;
		private System.Windows.Forms.Label lblRating;
		private Infragistics.Win.Misc.UltraLabel lblComment;
		private System.Windows.Forms.RichTextBox txtComment;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhone;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.RadioButton rdoTwoStars;
		private System.Windows.Forms.RadioButton rdoOneStar;
		private System.Windows.Forms.RadioButton rdoThreeStars;
		private System.Windows.Forms.RadioButton rdoFourStars;
		private System.Windows.Forms.RadioButton rdoFiveStars;
		private System.Windows.Forms.PictureBox picOne1;
		private System.Windows.Forms.PictureBox picTwo1;
		private System.Windows.Forms.PictureBox picTwo2;
		private System.Windows.Forms.PictureBox picThree1;
		private System.Windows.Forms.PictureBox picThree2;
		private System.Windows.Forms.PictureBox picThree3;
		private System.Windows.Forms.PictureBox picFour1;
		private System.Windows.Forms.PictureBox picFour2;
		private System.Windows.Forms.PictureBox picFour3;
		private System.Windows.Forms.PictureBox picFour4;
		private System.Windows.Forms.PictureBox picFive1;
		private System.Windows.Forms.PictureBox picFive2;
		private System.Windows.Forms.PictureBox picFive3;
		private System.Windows.Forms.PictureBox picFive4;
		private System.Windows.Forms.PictureBox picFive5;
		private System.Windows.Forms.RadioButton rdoNoStar;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
		private System.Windows.Forms.Label lblEmail;
	}
}
