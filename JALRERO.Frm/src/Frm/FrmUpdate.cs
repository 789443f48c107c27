/*
 * Shows a small dialog that checks for a newer program version and, if one exists, offers an
 * upgrade button. Once the form is first shown, the check waits for the next idle moment and then
 * runs UpdateUtils.UpdateCheckVersion on a background thread, using values from UpdateConst and
 * UpdateFrm.LinkCapNhat. The result is passed back to the UI thread with BeginInvoke, where it
 * sets the label text and decides whether the upgrade button appears. The upgrade button sets
 * DialogResult.OK and runs the caller's action before closing, while the exit button sets Cancel.
 */
using JALRERO.Frm.Properties;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.Frm
{
    public class FrmUpdate : Form
    {
        public double versionCurrent = 0;
        public double versionUpdate = 0;

        /// <summary>
        /// Supplied by the caller and may be null, in which case the upgrade button only closes the
        /// form.
        /// </summary>
        Action beforeUpdateAction;

        public FrmUpdate(Action beforeUpdateAction)
        {
            this.beforeUpdateAction = beforeUpdateAction;

            InitializeComponent();

            string f = SystemFonts.CaptionFont.SystemFontName;
            // The caption is passed through UnicodeConverter together with the name of the system
            // caption font, the font Windows uses to draw the title bar.
            this.Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(this.Text, f);
        }

        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
                // Waiting for Application.Idle lets the form finish painting its waiting message
                // before the check starts.
                Application.Idle += Handle_Shown;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        void Handle_Shown(object sender, EventArgs e)
        {
            try
            {
                // Idle fires repeatedly, so the handler unsubscribes first to make the check start
                // only once.
                Application.Idle -= Handle_Shown;
                KhoiTaoThongTinUpdate();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        void KhoiTaoThongTinUpdate()
        {
            // ConnectError is the default, so if the check throws, the error text is shown instead
            // of a blank or stale status.
            TrangThaiUpdateEnum khoiChayUpdateEnum = TrangThaiUpdateEnum.ConnectError;
            string message = "";
            Thread thread = new Thread(() =>
            {
                try
                {
                    khoiChayUpdateEnum = UpdateUtils.UpdateCheckVersion(
                        UpdateConst.LocalVersionAppAU,
                        JALRERO.Frm.Utils.UpdateFrm.LinkCapNhat("linkXMLAU", UpdateConst.linkXMLAU),
                        UpdateConst.LocalVersionApp,
                        JALRERO.Frm.Utils.UpdateFrm.LinkCapNhat("linkXML", UpdateConst.linkXML),
                        out message);
                }
                catch (Exception ex)
                {
                    LogFileType logFileType = LogFileType.Error;
                    LogFile.LogExceptionToFile(ex, logFileType, "");
                }
                try
                {
                    // BeginInvoke throws InvalidOperationException when the form's handle no
                    // longer exists, for example after the dialog closed during the check;
                    // swallowing it lets the thread end quietly.
                    BeginInvoke(new Action(() => HienThiKetQua(khoiChayUpdateEnum, message)));
                }
                catch (InvalidOperationException)
                {
                }
            });
            // A background thread does not keep the process alive if the application exits while
            // the check is still running.
            thread.IsBackground = true;
            thread.Start();
        }

        void HienThiKetQua(TrangThaiUpdateEnum khoiChayUpdateEnum, string message)
        {
            lblInfo.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            // All three statuses count as an available update; they share one text and reveal the
            // hidden upgrade button.
            if (khoiChayUpdateEnum == TrangThaiUpdateEnum.HasUpdate || khoiChayUpdateEnum == TrangThaiUpdateEnum.HasUpdateRequired || khoiChayUpdateEnum == TrangThaiUpdateEnum.MaintainUpdate)
            {
                lblInfo.Text = "Đã có bản nâng cấp mới! Nhấn vào nút [Nâng cấp] để cập nhật nhé!";
                btnUpdate.Visible = true;
                return;
            }
            if (khoiChayUpdateEnum == TrangThaiUpdateEnum.ConnectError)
            {
                lblInfo.Text = "Hệ thống đang gặp lỗi trong quá trình kiểm tra lần nâng cấp mới nhất!";
                return;
            }
            // Any other status shows the message returned by the version check.
            lblInfo.Text = message;
        }

        void btnExistUpdate_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        void btnUpdate_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (this.beforeUpdateAction != null)
            {
                // Runs before Close, while the dialog is still open and DialogResult is already
                // OK.
                this.beforeUpdateAction();
            }
            Close();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUpdate));
            this.btnExistUpdate = new UltraButton();
            this.ultraPanel1 = new UltraPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblInfo = new UltraLabel();
            this.btnUpdate = new Button();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExistUpdate
            // 
            appearance1.Image = Resources.exit;
            this.btnExistUpdate.Appearance = appearance1;
            this.btnExistUpdate.ImageSize = new Size(20, 20);
            this.btnExistUpdate.Location = new Point(223, 7);
            this.btnExistUpdate.Name = "btnExistUpdate";
            this.btnExistUpdate.Size = new Size(89, 30);
            this.btnExistUpdate.TabIndex = 14;
            this.btnExistUpdate.Text = "Thoát";
            this.btnExistUpdate.Click += new EventHandler(this.btnExistUpdate_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnExistUpdate);
            this.ultraPanel1.Dock = DockStyle.Bottom;
            this.ultraPanel1.Location = new Point(0, 75);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(552, 44);
            this.ultraPanel1.TabIndex = 15;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = Color.FromArgb(0, 82, 138);
            this.flowLayoutPanel1.BackgroundImageLayout = ImageLayout.None;
            this.flowLayoutPanel1.Controls.Add(this.lblInfo);
            this.flowLayoutPanel1.Controls.Add(this.btnUpdate);
            this.flowLayoutPanel1.Location = new Point(6, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(543, 68);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // lblInfo
            // 
            appearance2.BackColor = Color.FromArgb(0, 82, 138);
            appearance2.ForeColor = Color.White;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.lblInfo.Appearance = appearance2;
            this.lblInfo.Cursor = Cursors.WaitCursor;
            this.lblInfo.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = SystemColors.MenuHighlight;
            this.lblInfo.Location = new Point(70, 3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(348, 61);
            this.lblInfo.TabIndex = 16;
            this.lblInfo.Text = "Đang kiểm tra thông tin nâng cấp, vui lòng chờ...";
            this.lblInfo.UseAppStyling = false;
            this.lblInfo.UseWaitCursor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = Color.FromArgb(0, 82, 138);
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = Color.FromArgb(12, 79, 147);
            this.btnUpdate.FlatStyle = FlatStyle.Flat;
            this.btnUpdate.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.btnUpdate.ForeColor = Color.White;
            this.btnUpdate.Image = Resources.update;
            this.btnUpdate.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUpdate.Location = new Point(424, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(107, 61);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.Text = "Nâng cấp";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(552, 119);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.ultraPanel1);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nâng cấp chương trình";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private UltraButton btnExistUpdate;
        private UltraPanel ultraPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        public UltraLabel lblInfo;
        private Button btnUpdate;
    }
}
