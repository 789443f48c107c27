/*
 * Hosts the unit-information editor in a single tab and drives its view and edit cycle. The
 * constructor picks ThongTinChungHCM or ThongTinChung from CurrentContext.ThongTinChung.DiaBanHCM,
 * places it in ultraPanel1 and starts read-only. F2 or btnSua enters edit mode, F5 or btnLuu
 * validates and saves through the hosted control, and ESC or btnHuy discards edits by creating a
 * fresh instance of the same type. allowEdit decides which keys act, and setEnbale keeps the
 * buttons and the hosted control in step with it.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing;
using System.ComponentModel;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Frm
{
    public class ThongTinDonVi : UserControl
    {
        #region Var

        private static int soTab = 3;
        /// <summary>
        /// True while the hosted control is in edit mode; it enables the ESC and F5 keys and blocks
        /// F2.
        /// </summary>
        bool allowEdit = false;
        ModuleHeThong.UcBaseThongTin uc;
        /// <summary>
        /// Icon set on the tab when validation fails and cleared after a passing check.
        /// </summary>
        private readonly Bitmap bmp1 = SystemIcons.Error.ToBitmap();

        private IContainer components;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraButton btnSua;
        private UltraButton btnDong;
        private UltraButton btnLuu;
        private UltraButton btnHuy;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabControl ultraTabControl1;

        #endregion Var

        #region Method

        public ThongTinDonVi()
        {
            try
            {
                InitializeComponent();
                if (CurrentContext.ThongTinChung.DiaBanHCM)
                    uc = new ThongTinChungHCM();
                else
                    uc = new ThongTinChung();
                UIControls.AddControlToPanel(ultraPanel1, uc, "", "");
                uc.EnabledText(false);
                this.ultraTabControl1.ActiveTab = this.ultraTabControl1.Tabs[0];
                // EnabledText2(true) runs only for a positive numeric CQBHXHMaVung; "0" or an
                // empty value leaves that group as EnabledText(false) set it. A non-numeric value
                // makes int.Parse throw, which is caught and shown.
                int maVung = 0;
                if (!string.IsNullOrEmpty(CurrentContext.ThongTinChung.CQBHXHMaVung))
                    maVung = int.Parse(CurrentContext.ThongTinChung.CQBHXHMaVung);
                if (CurrentContext.ThongTinChung.CQBHXHMaVung != null && maVung > 0)
                    uc.EnabledText2(true);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// b true means view mode: btnSua is on, btnLuu and btnHuy are off, and both hosted methods
        /// get !b, so the parameter is the inverse of edit mode.
        /// </summary>
        public void setEnbale(bool b)
        {
            try
            {
                allowEdit = b;
                this.btnSua.Enabled = b;
                this.btnLuu.Enabled = !b;
                this.btnHuy.Enabled = !b;
                this.uc.EnabledText(!b);
                this.uc.EnabledText2(!b);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// F12 clicks the hidden btnDong and reports the key as handled. ESC, F2 and F5 act only in
        /// the matching mode and are still passed to the base handler. On an exception the key also
        /// goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool flag = false;
            try
            {
                if (keyData == Keys.Escape)
                {
                    if (this.allowEdit)
                        CommandESC();
                    flag = base.ProcessCmdKey(ref msg, keyData);
                }
                else if (keyData == Keys.F2)
                {
                    if (!this.allowEdit)
                        CommandF2();
                    flag = base.ProcessCmdKey(ref msg, keyData);
                }
                else if (keyData == Keys.F5)
                {
                    if (this.allowEdit)
                        this.btnLuu.PerformClick();
                    flag = base.ProcessCmdKey(ref msg, keyData);
                }
                else if (keyData == Keys.F12)
                {
                    this.btnDong.PerformClick();
                    flag = true;
                }
                else
                    flag = base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                flag = base.ProcessCmdKey(ref msg, keyData);
            }
            return flag;
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            UIControls.ApplicationExit<ThongTinDonVi>(this);
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                CommandF2();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// A No answer acts like cancel and reloads a fresh editor. A failed save shows an error
        /// and returns before allowEdit is reset, so edit mode stays on. A successful save returns
        /// to view mode.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ZMessageNotify.YesNoQuestion("Bạn có muốn lưu thông tin không?", "Xác nhận") != DialogResult.Yes)
                    CommandESC();
                else if (!this.CommandF5())
                {
                    ZMessageNotify.OkError("Lưu thông tin không thành công!", "Lỗi");
                    return;
                }
                else
                {
                    ZMessageNotify.OkInformation("Lưu thông tin thành công!", "Thông báo");
                    this.setEnbale(true);
                    uc.EnabledText2(true);
                }
                allowEdit = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            try
            {
                CommandESC();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// setEnbale(false) enables editing; the lines after it set the same button states again
        /// and mark allowEdit.
        /// </summary>
        public void CommandF2()
        {
            try
            {
                this.setEnbale(false);
                this.allowEdit = true;
                this.btnLuu.Enabled = true;
                this.btnHuy.Enabled = true;
                this.btnSua.Enabled = false;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Returns false only when the hosted control's ValidateValue fails. On success it calls
        /// uc.btnLuu_Click, which runs its own validation before saving.
        /// </summary>
        public bool CommandF5()
        {
            bool flag;
            if (!this.uc.ValidateValue())
            {
                this.ultraTabPageControl1.Tab.Appearance.Image = bmp1;
                flag = false;
            }
            else
            {
                this.ultraTabPageControl1.Tab.Appearance.Image = null;
                this.uc.btnLuu_Click();
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Builds a new editor of the same type and adds it to ultraPanel1, so edits made in the
        /// previous instance are not carried over, then returns to view mode.
        /// </summary>
        public void CommandESC()
        {
            if (CurrentContext.ThongTinChung.DiaBanHCM)
                this.uc = new ThongTinChungHCM();
            else
                this.uc = new ThongTinChung();
            UIControls.AddControlToPanel(ultraPanel1, this.uc, "", "");
            this.setEnbale(true);
            this.uc.EnabledText2(true);
            this.allowEdit = false;
        }

        #endregion Method

        #region Event Handler

        /// <summary>
        /// Ignored while the hosted control is disabled. The buttons are enabled only for tab
        /// indexes 0 and 2, and the single tab added in InitializeComponent has index 0.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (uc.Enabled == false) return;
                btnHuy.Enabled = false;
                btnLuu.Enabled = false;
                btnSua.Enabled = false;
                int valueChangesFromUIState = e.Tab.Index;
                if (valueChangesFromUIState == 0 || valueChangesFromUIState == 2)
                {
                    btnHuy.Enabled = true;
                    btnLuu.Enabled = true;
                    btnSua.Enabled = true;
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        /// <summary>
        /// Applies the same rule as the SelectedTabChanged handler.
        /// </summary>
        private void ultraTabControl1_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            try
            {
                if (uc.Enabled == false) return;
                btnHuy.Enabled = false;
                btnLuu.Enabled = false;
                btnSua.Enabled = false;
                int valueChangesFromUIState = e.Tab.Index;
                if (valueChangesFromUIState == 0 || valueChangesFromUIState == 2)
                {
                    btnHuy.Enabled = true;
                    btnLuu.Enabled = true;
                    btnSua.Enabled = true;
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        #endregion Event Handler

        #region Code khởi tạo

        /// <summary>
        /// Disposes the components container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel docks at the bottom and ultraPanel1 fills the rest; that is where the
        /// constructor and CommandESC place the hosted editor. btnDong is hidden but still
        /// reachable through F12.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThongTinDonVi));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            btnHuy = new Infragistics.Win.Misc.UltraButton();
            btnLuu = new Infragistics.Win.Misc.UltraButton();
            btnDong = new Infragistics.Win.Misc.UltraButton();
            btnSua = new Infragistics.Win.Misc.UltraButton();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabPageControl1.SuspendLayout();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraTabControl1).BeginInit();
            ultraTabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(ultraPanel1);
            ultraTabPageControl1.Controls.Add(ultraPanel2);
            ultraTabPageControl1.Location = new Point(1, 31);
            ultraTabPageControl1.Margin = new Padding(3, 4, 3, 4);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new Size(625, 333);
            // 
            // ultraPanel2
            // 
            ultraPanel2.ClientArea.Controls.Add(btnSua);
            ultraPanel2.ClientArea.Controls.Add(btnDong);
            ultraPanel2.ClientArea.Controls.Add(btnLuu);
            ultraPanel2.ClientArea.Controls.Add(btnHuy);
            ultraPanel2.Dock = DockStyle.Bottom;
            ultraPanel2.Location = new Point(0, 290);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new Size(625, 43);
            ultraPanel2.TabIndex = 0;
            // 
            // btnHuy
            // 
            btnHuy.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            appearance.Image = resources.GetObject("appearance1.Image");
            btnHuy.Appearance = appearance;
            btnHuy.BackColorInternal = SystemColors.Control;
            btnHuy.Location = new Point(395, 4);
            btnHuy.Margin = new Padding(3, 4, 3, 4);
            btnHuy.Name = "btnHuy";
            btnHuy.Size = new Size(120, 30);
            btnHuy.TabIndex = 75;
            btnHuy.Text = "Hủy";
            btnHuy.Click += btnHuy_Click;
            // 
            // btnLuu
            // 
            btnLuu.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            appearance2.Image = resources.GetObject("appearance2.Image");
            btnLuu.Appearance = appearance2;
            btnLuu.BackColorInternal = SystemColors.Control;
            btnLuu.Location = new Point(291, 4);
            btnLuu.Margin = new Padding(3, 4, 3, 4);
            btnLuu.Name = "btnLuu";
            btnLuu.Size = new Size(96, 30);
            btnLuu.TabIndex = 74;
            btnLuu.Text = "F5 Lưu";
            btnLuu.Click += btnLuu_Click;
            // 
            // btnDong
            // 
            btnDong.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btnDong.BackColorInternal = SystemColors.Control;
            btnDong.Location = new Point(521, 4);
            btnDong.Margin = new Padding(3, 4, 3, 4);
            btnDong.Name = "btnDong";
            btnDong.Size = new Size(89, 30);
            btnDong.TabIndex = 76;
            btnDong.Text = "ESC Đóng";
            btnDong.Visible = false;
            btnDong.Click += btnDong_Click;
            // 
            // btnSua
            // 
            btnSua.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            appearance3.Image = resources.GetObject("appearance3.Image");
            btnSua.Appearance = appearance3;
            btnSua.BackColorInternal = SystemColors.Control;
            btnSua.Location = new Point(189, 4);
            btnSua.Margin = new Padding(3, 4, 3, 4);
            btnSua.Name = "btnSua";
            btnSua.Size = new Size(94, 30);
            btnSua.TabIndex = 73;
            btnSua.Text = "F2 Bổ sung";
            btnSua.Click += btnSua_Click;
            // 
            // ultraPanel1
            // 
            ultraPanel1.Dock = DockStyle.Fill;
            ultraPanel1.Location = new Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(625, 290);
            ultraPanel1.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Margin = new Padding(3, 4, 3, 4);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(625, 333);
            // 
            // ultraTabControl1
            // 
            ultraTabControl1.Controls.Add(ultraTabSharedControlsPage1);
            ultraTabControl1.Controls.Add(ultraTabPageControl1);
            ultraTabControl1.Dock = DockStyle.Fill;
            ultraTabControl1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ultraTabControl1.Location = new Point(0, 0);
            ultraTabControl1.Margin = new Padding(3, 4, 3, 4);
            ultraTabControl1.Name = "ultraTabControl1";
            ultraTabControl1.SharedControlsPage = ultraTabSharedControlsPage1;
            ultraTabControl1.Size = new Size(629, 367);
            ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "Thông Tin Cơ Quan";
            ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1 });
            ultraTabControl1.ActiveTabChanged += ultraTabControl1_ActiveTabChanged;
            ultraTabControl1.SelectedTabChanged += ultraTabControl1_SelectedTabChanged;
            // 
            // ThongTinDonVi
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ultraTabControl1);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(3, 4, 3, 4);
            Name = "ThongTinDonVi";
            Size = new Size(629, 367);
            ultraTabPageControl1.ResumeLayout(false);
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ultraTabControl1).EndInit();
            ultraTabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Code khởi tạo
    }
}
