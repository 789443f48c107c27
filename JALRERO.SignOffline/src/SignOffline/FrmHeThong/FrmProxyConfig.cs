/*
 * Windows Forms dialog where the user picks how outgoing connections use a proxy and enters custom
 * proxy settings. On load it reads the stored ProxyConfig and maps its flags onto the option set's
 * string values "0", "1" and "5". Picking "5" enables the custom-settings group. Saving builds a
 * new ProxyConfig from the controls, saves it, applies it, then closes the form.
 */
using System;
using System.Windows.Forms;


namespace JALRERO.SignOffline.FrmHeThong
{
    public class FrmProxyConfig : Frm.FGiaoDienMau
    {
        public FrmProxyConfig()
        {
            InitializeComponent();
        }

        private void FrmProxyConfig_Load(object c, EventArgs e)
        {
            ProxyConfig pc = ProxyConfig.GetConfig();
            // With no stored config the form keeps its designer defaults: option "0" and a
            // disabled settings group.
            if (pc == null)
                return;
            // Flags are tested in this order, so NoneProxy wins if several are set, and a config
            // with no flag set shows as "0".
            if (pc.NoneProxy)
                option_type.Value = "0";
            else if (pc.UseIEProxy)
                option_type.Value = "1";
            else if (pc.UseCustomProxy)
                option_type.Value = "5";
            else
                option_type.Value = "0";
            txtProxyHost.Text = pc.ProxyHost;
            nupProxyPort.Text = pc.ProxyPort.ToString();
            txtProxyUser.Text = pc.ProxyUser;
            txtProxyPass.Text = pc.ProxyPass;
            chkProxyAuthen.Checked = pc.ProxyAuthen;
        }

        private void opt_type_ValueChanged(object c, EventArgs e)
        {
            // The group box starts disabled, so only the custom mode "5" lets the user edit host,
            // port and credentials.
            ultraGroupBox1.Enabled = ((string)option_type.Value) == "5" ? true : false;
        }

        private void btnGhi_Click(object c, EventArgs e)
        {
            // Only the flag matching the chosen option is set. Host, port and credentials are
            // copied whatever the mode, so earlier entries survive a switch to another mode.
            ProxyConfig pc = new ProxyConfig();
            string s = (string)option_type.Value;
            if (s == "0")    // Khong Proxy
            {
                pc.NoneProxy = true;
            }
            else if (s == "1")
            {
                pc.UseIEProxy = true;
            }
            else if (s == "5")
            {
                pc.UseCustomProxy = true;
            }

            pc.ProxyAuthen = this.chkProxyAuthen.Checked;
            pc.ProxyHost = this.txtProxyHost.Text;
            pc.ProxyPort = (int)this.nupProxyPort.Value;
            pc.ProxyUser = this.txtProxyUser.Text;
            pc.ProxyPass = this.txtProxyPass.Text;

            // The settings are saved before SetProxy applies them, and the form closes only after
            // both steps.
            pc.SaveConfig();
            pc.SetProxy();
            this.Close();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JALRERO.SignOffline.FrmHeThong.FrmProxyConfig));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.option_type = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblPortProxy = new Infragistics.Win.Misc.UltraLabel();
            this.txtProxyUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPassProxy = new Infragistics.Win.Misc.UltraLabel();
            this.txtProxyHost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkProxyAuthen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.nupProxyPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtProxyPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblHostProxy = new Infragistics.Win.Misc.UltraLabel();
            this.lblUserProxy = new Infragistics.Win.Misc.UltraLabel();
            this.utcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxyAuthen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).BeginInit();
            this.utcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.option_type);
            this.ultraTabPageControl1.Controls.Add(this.btnGhi);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 31);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(531, 297);
            // 
            // option_type
            // 
            this.option_type.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Không sử dụng Proxy";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Sử dụng máy chủ Proxy của Internet Explorer";
            valueListItem3.DataValue = "5";
            valueListItem3.DisplayText = "Cấu hình tham số Proxy sử dụng";
            this.option_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.option_type.ItemSpacingHorizontal = 60;
            this.option_type.ItemSpacingVertical = 5;
            this.option_type.Location = new System.Drawing.Point(20, 13);
            this.option_type.Name = "option_type";
            this.option_type.Size = new System.Drawing.Size(493, 38);
            this.option_type.TabIndex = 8;
            this.option_type.Text = "Không sử dụng Proxy";
            this.option_type.ValueChanged += new System.EventHandler(this.opt_type_ValueChanged);
            // 
            // btnGhi
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Location = new System.Drawing.Point(391, 247);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(122, 35);
            this.btnGhi.TabIndex = 1;
            this.btnGhi.Text = "Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblPortProxy);
            this.ultraGroupBox1.Controls.Add(this.txtProxyUser);
            this.ultraGroupBox1.Controls.Add(this.lblPassProxy);
            this.ultraGroupBox1.Controls.Add(this.txtProxyHost);
            this.ultraGroupBox1.Controls.Add(this.chkProxyAuthen);
            this.ultraGroupBox1.Controls.Add(this.nupProxyPort);
            this.ultraGroupBox1.Controls.Add(this.txtProxyPass);
            this.ultraGroupBox1.Controls.Add(this.lblHostProxy);
            this.ultraGroupBox1.Controls.Add(this.lblUserProxy);
            this.ultraGroupBox1.Enabled = false;
            this.ultraGroupBox1.Location = new System.Drawing.Point(20, 62);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(493, 169);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Cấu hình Proxy";
            // 
            // lblPortProxy
            // 
            this.lblPortProxy.Location = new System.Drawing.Point(346, 34);
            this.lblPortProxy.Name = "lblPortProxy";
            this.lblPortProxy.Size = new System.Drawing.Size(53, 23);
            this.lblPortProxy.TabIndex = 8;
            this.lblPortProxy.Text = "Cổng kết nối:";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new System.Drawing.Point(143, 99);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(192, 31);
            this.txtProxyUser.TabIndex = 4;
            // 
            // lblPassProxy
            // 
            this.lblPassProxy.Location = new System.Drawing.Point(44, 132);
            this.lblPassProxy.Name = "lblPassProxy";
            this.lblPassProxy.Size = new System.Drawing.Size(93, 23);
            this.lblPassProxy.TabIndex = 7;
            this.lblPassProxy.Text = "Mật khẩu:";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new System.Drawing.Point(109, 30);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new System.Drawing.Size(226, 31);
            this.txtProxyHost.TabIndex = 0;
            // 
            // chkProxyAuthen
            // 
            this.chkProxyAuthen.Location = new System.Drawing.Point(17, 69);
            this.chkProxyAuthen.Name = "chkProxyAuthen";
            this.chkProxyAuthen.Size = new System.Drawing.Size(169, 20);
            this.chkProxyAuthen.TabIndex = 6;
            this.chkProxyAuthen.Text = "Yêu cầu xác thực mật khẩu";
            // 
            // nupProxyPort
            // 
            this.nupProxyPort.Location = new System.Drawing.Point(405, 28);
            this.nupProxyPort.MaxValue = 65535;
            this.nupProxyPort.Name = "nupProxyPort";
            this.nupProxyPort.Size = new System.Drawing.Size(65, 31);
            this.nupProxyPort.TabIndex = 1;
            // 
            // txtProxyPass
            // 
            this.txtProxyPass.Location = new System.Drawing.Point(143, 132);
            this.txtProxyPass.Name = "txtProxyPass";
            this.txtProxyPass.PasswordChar = '*';
            this.txtProxyPass.Size = new System.Drawing.Size(192, 31);
            this.txtProxyPass.TabIndex = 5;
            // 
            // lblHostProxy
            // 
            this.lblHostProxy.Location = new System.Drawing.Point(17, 34);
            this.lblHostProxy.Name = "lblHostProxy";
            this.lblHostProxy.Size = new System.Drawing.Size(86, 23);
            this.lblHostProxy.TabIndex = 2;
            this.lblHostProxy.Text = "Cấu hình máy chủ Proxy";
            // 
            // lblUserProxy
            // 
            this.lblUserProxy.Location = new System.Drawing.Point(17, 103);
            this.lblUserProxy.Name = "lblUserProxy";
            this.lblUserProxy.Size = new System.Drawing.Size(120, 23);
            this.lblUserProxy.TabIndex = 3;
            this.lblUserProxy.Text = "Tên đăng nhập:";
            // 
            // utcMain
            // 
            this.utcMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcMain.Controls.Add(this.ultraTabPageControl1);
            this.utcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.utcMain.Location = new System.Drawing.Point(0, 0);
            this.utcMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.utcMain.Name = "utcMain";
            this.utcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcMain.Size = new System.Drawing.Size(535, 331);
            this.utcMain.TabIndex = 9;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Cấu hình tham số Proxy sử dụng";
            this.utcMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(531, 297);
            // 
            // FrmProxyConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(535, 331);
            this.Controls.Add(this.utcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmProxyConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cấu hình Proxy";
            this.Load += new System.EventHandler(this.FrmProxyConfig_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxyAuthen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).EndInit();
            this.utcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraButton btnGhi;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nupProxyPort;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtProxyPass;

        private Infragistics.Win.Misc.UltraLabel lblHostProxy;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkProxyAuthen;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtProxyUser;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtProxyHost;

        private Infragistics.Win.Misc.UltraLabel lblPassProxy;

        private Infragistics.Win.Misc.UltraLabel lblUserProxy;

        private Infragistics.Win.Misc.UltraLabel lblPortProxy;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcMain;

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;

        /// <summary>
        /// Its item values are "0" for no proxy, "1" for the Internet Explorer proxy and "5" for
        /// custom settings.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet option_type;
        #endregion
    }
}
