/*
 * Lets the user pick one of three proxy modes (no proxy, the IE settings, or a host and port
 * entered by hand with optional credentials) and stores the choice through System.ProxyConfig. On
 * Load, the stored config is read and copied into the option set and editors. Changing the option
 * turns the parameter group box on or off. Save builds a fresh config from the controls, checks
 * the custom fields, then calls SaveConfig followed by SetProxy. The option values "NoneProxy",
 * "UseIEProxy" and "UseCustomProxy" link the designer items, the Load branches and the Save
 * branches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

using JALRERO;
using JALRERO.Utils;
using JALRERO.Frm;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <remarks> Hộp thoại Cấu hình thông số Proxy cho các kết nối Internet. </remarks>
    public class FProxyConfig : FGiaoDienMau
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenMayChu;
        private Infragistics.Win.Misc.UltraLabel lblMatKhau;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkKetnoiChungThuc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMatKhau;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenTruyCap;
        private Infragistics.Win.Misc.UltraLabel lblTenTruyCap;
        private Infragistics.Win.Misc.UltraLabel lblTenMayChu;
        private Infragistics.Win.Misc.UltraLabel lblPort;
        /// <summary>
        /// Holds the host, port and credential editors. It is enabled only while the custom mode is
        /// selected, and starts disabled to match the default first option.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox grbThongSoProxy;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOpChiDinhProxy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPort;
        private Infragistics.Win.Misc.UltraGroupBox grbMain;
        private System.Windows.Forms.Button btnThoat;
        private Infragistics.Win.Misc.UltraButton btnDong;

        public FProxyConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style so Windows paints the form and its child
        /// controls double-buffered, which reduces flicker when the group box changes state.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;

                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED

                return createParams;
            }
        }

        /// <summary>
        /// A null config keeps the designer defaults (first option, group disabled). A config with
        /// none of the three flags set changes nothing. The flags are tested in order, so if
        /// several are true the first one wins.
        /// </summary>
        private void FProxyConfig_Load(object sender, EventArgs e)
        {
            try
            {
                System.ProxyConfig config = System.ProxyConfig.GetConfig();
                if (config == null)
                    return;

                // Non-custom modes clear every editor so stale values are not shown in the
                // disabled group.
                if (config.NoneProxy)
                {
                    uOpChiDinhProxy.Value = "NoneProxy";
                    grbThongSoProxy.Enabled = false;
                    txtTenMayChu.Text = string.Empty;
                    txtPort.Text = string.Empty;
                    txtTenTruyCap.Text = string.Empty;
                    txtMatKhau.Text = string.Empty;
                    chkKetnoiChungThuc.Checked = false;
                }
                else if (config.UseIEProxy)
                {
                    uOpChiDinhProxy.Value = "UseIEProxy";
                    grbThongSoProxy.Enabled = false;
                    txtTenMayChu.Text = string.Empty;
                    txtPort.Text = string.Empty;
                    txtTenTruyCap.Text = string.Empty;
                    txtMatKhau.Text = string.Empty;
                    chkKetnoiChungThuc.Checked = false;
                }
                else if (config.UseCustomProxy)
                {
                    uOpChiDinhProxy.Value = "UseCustomProxy";
                    grbThongSoProxy.Enabled = true;
                    txtTenMayChu.Text = config.ProxyHost;
                    txtPort.Text = config.ProxyPort.ToString();
                    // Credentials are filled in only when authentication is on; otherwise the user
                    // and password boxes are emptied.
                    if (config.ProxyAuthen)
                    {
                        chkKetnoiChungThuc.Checked = true;
                        txtTenTruyCap.Text = config.ProxyUser;
                        txtMatKhau.Text = config.ProxyPass;
                    }
                    else
                    {
                        chkKetnoiChungThuc.Checked = false;
                        txtTenTruyCap.Text = string.Empty;
                        txtMatKhau.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception exception)
            {
                System.LogFile.LogExceptionToFile(exception, System.LogFileType.Error, "");
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Every field is reset first. Only the chosen mode's flag ends up true, and a
                // non-custom mode is saved with an empty host, port zero and no credentials.
                System.ProxyConfig config = new System.ProxyConfig();
                config.NoneProxy = false;
                config.UseIEProxy = false;
                config.UseCustomProxy = false;
                config.ProxyHost = string.Empty;
                config.ProxyPort = 0;
                config.ProxyAuthen = false;
                config.ProxyUser = string.Empty;
                config.ProxyPass = string.Empty;

                string luaChon = (string)uOpChiDinhProxy.Value;
                if (luaChon == "NoneProxy")
                {
                    config.NoneProxy = true;
                }
                else if (luaChon == "UseIEProxy")
                {
                    config.UseIEProxy = true;
                }
                else if (luaChon == "UseCustomProxy")
                {
                    config.UseCustomProxy = true;
                    // Each failed check returns before SaveConfig, so nothing is written.
                    if (string.IsNullOrEmpty(txtTenMayChu.Text))
                    {
                        ZMessageNotify.OkError("", "");
                        return;
                    }
                    // A missing value or a port above 65535 is rejected: 70000 fails, 8080 passes.
                    // Text that is not a number makes int.Parse throw, which the catch below
                    // handles.
                    if (txtPort.Value == null || int.Parse(txtPort.Value.ToString()) > 65535)
                    {
                        ZMessageNotify.OkError("", "");
                        return;
                    }
                    config.ProxyHost = txtTenMayChu.Text;
                    config.ProxyPort = int.Parse(txtPort.Value.ToString());
                    config.ProxyAuthen = chkKetnoiChungThuc.Checked;
                    // With authentication unchecked, ProxyUser and ProxyPass stay empty even if
                    // the text boxes still hold text.
                    if (chkKetnoiChungThuc.Checked)
                    {
                        if (string.IsNullOrEmpty(txtTenTruyCap.Text))
                        {
                            ZMessageNotify.OkError("", "");
                            return;
                        }
                        if (string.IsNullOrEmpty(txtMatKhau.Text))
                        {
                            ZMessageNotify.OkError("", "");
                            return;
                        }
                        config.ProxyUser = txtTenTruyCap.Text;
                        config.ProxyPass = txtMatKhau.Text;
                    }
                }

                // The success message appears only if both SaveConfig and SetProxy return without
                // throwing.
                config.SaveConfig();
                config.SetProxy();

                ZMessageNotify.OkInformation("Ghi cấu hình thành công!", "");
            }
            catch (Exception ex)
            {
                System.LogFile.LogExceptionToFile(ex, System.LogFileType.Error, "");
                ZMessageNotify.OkError("", "");
            }
        }

        private void uOpChiDinhProxy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Tests the same data value the Save handler uses, so the editable group follows
                // the selected option.
                grbThongSoProxy.Enabled = (string)uOpChiDinhProxy.Value == "UseCustomProxy";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Wired to both the main close button and the small corner button, and both also carry
        /// DialogResult.Cancel.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three option items whose DataValue strings the handlers compare against.
        /// Enter triggers Save through AcceptButton and Escape closes through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProxyConfig));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.uOpChiDinhProxy = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.grbThongSoProxy = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPort = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenTruyCap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMatKhau = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenMayChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkKetnoiChungThuc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtMatKhau = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTenMayChu = new Infragistics.Win.Misc.UltraLabel();
            this.lblTenTruyCap = new Infragistics.Win.Misc.UltraLabel();
            this.grbMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnThoat = new System.Windows.Forms.Button();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.uOpChiDinhProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbThongSoProxy)).BeginInit();
            this.grbThongSoProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenTruyCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenMayChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKetnoiChungThuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatKhau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbMain)).BeginInit();
            this.grbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // uOpChiDinhProxy
            // 
            this.uOpChiDinhProxy.CheckedIndex = 0;
            appearance1.FontData.BoldAsString = "";
            valueListItem1.Appearance = appearance1;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "NoneProxy";
            valueListItem1.DisplayText = "Không dùng Proxy";
            appearance2.FontData.BoldAsString = "";
            valueListItem2.Appearance = appearance2;
            valueListItem2.DataValue = "UseIEProxy";
            valueListItem2.DisplayText = "Dùng cài đặt Proxy của IE";
            appearance3.FontData.BoldAsString = "";
            valueListItem3.Appearance = appearance3;
            valueListItem3.DataValue = "UseCustomProxy";
            valueListItem3.DisplayText = "Dùng Proxy chỉ định";
            this.uOpChiDinhProxy.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uOpChiDinhProxy.ItemSpacingHorizontal = 60;
            this.uOpChiDinhProxy.ItemSpacingVertical = 5;
            this.uOpChiDinhProxy.Location = new System.Drawing.Point(5, 31);
            this.uOpChiDinhProxy.Name = "uOpChiDinhProxy";
            this.uOpChiDinhProxy.Size = new System.Drawing.Size(493, 31);
            this.uOpChiDinhProxy.TabIndex = 0;
            this.uOpChiDinhProxy.Text = "Không dùng Proxy";
            this.uOpChiDinhProxy.ValueChanged += new System.EventHandler(this.uOpChiDinhProxy_ValueChanged);
            // 
            // btnGhi
            // 
            appearance4.Image = resources.GetObject("");
            this.btnGhi.Appearance = appearance4;
            this.btnGhi.Location = new System.Drawing.Point(284, 243);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(103, 31);
            this.btnGhi.TabIndex = 1;
            this.btnGhi.Text = "";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // grbThongSoProxy
            // 
            this.grbThongSoProxy.Controls.Add(this.txtPort);
            this.grbThongSoProxy.Controls.Add(this.lblPort);
            this.grbThongSoProxy.Controls.Add(this.txtTenTruyCap);
            this.grbThongSoProxy.Controls.Add(this.lblMatKhau);
            this.grbThongSoProxy.Controls.Add(this.txtTenMayChu);
            this.grbThongSoProxy.Controls.Add(this.chkKetnoiChungThuc);
            this.grbThongSoProxy.Controls.Add(this.txtMatKhau);
            this.grbThongSoProxy.Controls.Add(this.lblTenMayChu);
            this.grbThongSoProxy.Controls.Add(this.lblTenTruyCap);
            this.grbThongSoProxy.Enabled = false;
            this.grbThongSoProxy.Location = new System.Drawing.Point(5, 68);
            this.grbThongSoProxy.Name = "grbThongSoProxy";
            this.grbThongSoProxy.Size = new System.Drawing.Size(493, 169);
            this.grbThongSoProxy.TabIndex = 7;
            this.grbThongSoProxy.Text = "";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(398, 30);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(77, 24);
            this.txtPort.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPort.Location = new System.Drawing.Point(341, 34);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(38, 17);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "";
            // 
            // txtTenTruyCap
            // 
            this.txtTenTruyCap.Location = new System.Drawing.Point(88, 99);
            this.txtTenTruyCap.Name = "txtTenTruyCap";
            this.txtTenTruyCap.Size = new System.Drawing.Size(387, 24);
            this.txtTenTruyCap.TabIndex = 3;
            // 
            // lblMatKhau
            // 
            this.lblMatKhau.AutoSize = true;
            this.lblMatKhau.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblMatKhau.Location = new System.Drawing.Point(17, 136);
            this.lblMatKhau.Name = "lblMatKhau";
            this.lblMatKhau.Size = new System.Drawing.Size(62, 17);
            this.lblMatKhau.TabIndex = 7;
            this.lblMatKhau.Text = "";
            // 
            // txtTenMayChu
            // 
            this.txtTenMayChu.Location = new System.Drawing.Point(88, 30);
            this.txtTenMayChu.Name = "txtTenMayChu";
            this.txtTenMayChu.Size = new System.Drawing.Size(247, 24);
            this.txtTenMayChu.TabIndex = 0;
            // 
            // chkKetnoiChungThuc
            // 
            appearance5.FontData.ItalicAsString = "";
            this.chkKetnoiChungThuc.Appearance = appearance5;
            this.chkKetnoiChungThuc.Location = new System.Drawing.Point(17, 69);
            this.chkKetnoiChungThuc.Name = "chkKetnoiChungThuc";
            this.chkKetnoiChungThuc.Size = new System.Drawing.Size(342, 20);
            this.chkKetnoiChungThuc.TabIndex = 2;
            this.chkKetnoiChungThuc.Text = "";
            // 
            // txtMatKhau
            // 
            this.txtMatKhau.Location = new System.Drawing.Point(88, 133);
            this.txtMatKhau.Name = "txtMatKhau";
            this.txtMatKhau.PasswordChar = '*';
            this.txtMatKhau.Size = new System.Drawing.Size(387, 24);
            this.txtMatKhau.TabIndex = 4;
            // 
            // lblTenMayChu
            // 
            this.lblTenMayChu.AutoSize = true;
            this.lblTenMayChu.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTenMayChu.Location = new System.Drawing.Point(17, 33);
            this.lblTenMayChu.Name = "lblTenMayChu";
            this.lblTenMayChu.Size = new System.Drawing.Size(65, 17);
            this.lblTenMayChu.TabIndex = 2;
            this.lblTenMayChu.Text = "";
            // 
            // lblTenTruyCap
            // 
            this.lblTenTruyCap.AutoSize = true;
            this.lblTenTruyCap.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTenTruyCap.Location = new System.Drawing.Point(17, 102);
            this.lblTenTruyCap.Name = "lblTenTruyCap";
            this.lblTenTruyCap.Size = new System.Drawing.Size(66, 17);
            this.lblTenTruyCap.TabIndex = 3;
            this.lblTenTruyCap.Text = "";
            // 
            // grbMain
            // 
            appearance6.FontData.SizeInPoints = 14F;
            this.grbMain.Appearance = appearance6;
            this.grbMain.Controls.Add(this.btnThoat);
            this.grbMain.Controls.Add(this.btnGhi);
            this.grbMain.Controls.Add(this.uOpChiDinhProxy);
            this.grbMain.Controls.Add(this.grbThongSoProxy);
            this.grbMain.Controls.Add(this.btnDong);
            this.grbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMain.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grbMain.Location = new System.Drawing.Point(0, 0);
            this.grbMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.grbMain.Name = "grbMain";
            this.grbMain.Size = new System.Drawing.Size(508, 284);
            this.grbMain.TabIndex = 18;
            this.grbMain.Text = "";
            this.grbMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnThoat
            // 
            this.btnThoat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThoat.BackColor = System.Drawing.Color.Transparent;
            this.btnThoat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("")));
            this.btnThoat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnThoat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnThoat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnThoat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThoat.Location = new System.Drawing.Point(482, 4);
            this.btnThoat.Margin = new System.Windows.Forms.Padding(0);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(20, 20);
            this.btnThoat.TabIndex = 28;
            this.btnThoat.UseVisualStyleBackColor = false;
            this.btnThoat.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnDong
            // 
            appearance7.Image = resources.GetObject("");
            this.btnDong.Appearance = appearance7;
            this.btnDong.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDong.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(393, 244);
            this.btnDong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(103, 31);
            this.btnDong.TabIndex = 2;
            this.btnDong.Text = "";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // FProxyConfig
            // 
            this.AcceptButton = this.btnGhi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnDong;
            this.ClientSize = new System.Drawing.Size(508, 284);
            this.Controls.Add(this.grbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FProxyConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.FProxyConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uOpChiDinhProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbThongSoProxy)).EndInit();
            this.grbThongSoProxy.ResumeLayout(false);
            this.grbThongSoProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenTruyCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenMayChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKetnoiChungThuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMatKhau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbMain)).EndInit();
            this.grbMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
