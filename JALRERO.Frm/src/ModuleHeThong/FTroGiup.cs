/*
 * A borderless dialog showing the newest version number listed in UpdateApp.xml next to the
 * executable, plus the account name from CurrentContext. The constructor builds the controls, then
 * fills two labels. The small close button in the group box closes the form.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace JALRERO.Frm.ModuleHeThong
{
    public class FTroGiup : FGiaoDienMau
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lDvcntt1;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbmoi;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lndt;
        private System.Windows.Forms.Label lQuyen;
        private System.Windows.Forms.Label clb;
        private Infragistics.Win.Misc.UltraGroupBox gbTraCuu;
        private System.Windows.Forms.Button bntDong;

        public FTroGiup()
        {
            // Must run before the two assignments below, because lbmoi and lb are created here; a
            // null ThongTinChung or TaiKhoan leaves lb empty.
            InitializeComponent();
            lbmoi.Text = GetNewVersion().ToString();
            lb.Text = CurrentContext.ThongTinChung?.TaiKhoan ?? "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double GetNewVersion()
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(UpdateAppLocal));
                string text = Application.StartupPath + "\\UpdateApp.xml";
                if (File.Exists(text))
                {
                    // The reader settings turn off DTD processing and external resolution, so the
                    // file is read as plain elements only.
                    using (StreamReader streamReader = new StreamReader(text))
                    using (XmlReader xmlReader = XmlReader.Create(streamReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        UpdateAppLocal updateAppLocal = (UpdateAppLocal)xmlSerializer.Deserialize(xmlReader);
                        if (updateAppLocal != null && updateAppLocal.item.Count > 0)
                        {
                            // Last() takes the final item in file order, not the largest number.
                            return updateAppLocal.item.Last().number;
                        }
                        return 0.0;
                    }
                }
                return 0.0;
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the constructor still finishes with "0"
                // displayed.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return 0.0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.trogiup.example");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void brnDong_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonLuu_Click(object sender, EventArgs e)
        {
            // This is the handler wired to bntDong.Click; the button's DialogResult is also
            // Cancel.
            base.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all labels inside gbTraCuu, which fills the form. Layout stays suspended until
        /// every property is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FTroGiup));
            lDvcntt1 = new System.Windows.Forms.Label();
            lb3 = new System.Windows.Forms.Label();
            lb = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lbmoi = new System.Windows.Forms.Label();
            lb1 = new System.Windows.Forms.Label();
            lndt = new System.Windows.Forms.Label();
            lQuyen = new System.Windows.Forms.Label();
            clb = new System.Windows.Forms.Label();
            gbTraCuu = new Infragistics.Win.Misc.UltraGroupBox();
            bntDong = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)gbTraCuu).BeginInit();
            gbTraCuu.SuspendLayout();
            this.SuspendLayout();
            lDvcntt1.BackColor = System.Drawing.Color.Gray;
            lDvcntt1.Dock = System.Windows.Forms.DockStyle.Bottom;
            lDvcntt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 163);
            lDvcntt1.ForeColor = System.Drawing.Color.White;
            lDvcntt1.Location = new System.Drawing.Point(2, 173);
            lDvcntt1.Name = "lDvcntt1";
            lDvcntt1.Size = new System.Drawing.Size(395, 43);
            lDvcntt1.TabIndex = 16;
            lDvcntt1.Text = "Đơn vị cung cấp phần mềm";
            lDvcntt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lb3.AutoSize = true;
            lb3.BackColor = System.Drawing.Color.White;
            lb3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lb3.Location = new System.Drawing.Point(60, 98);
            lb3.Name = "lb3";
            lb3.Size = new System.Drawing.Size(131, 17);
            lb3.TabIndex = 16;
            lb3.Text = "Quyền truy cập với tên đăng nhập:";
            lb3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lb.AutoSize = true;
            lb.BackColor = System.Drawing.Color.White;
            lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lb.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lb.Location = new System.Drawing.Point(193, 98);
            lb.Name = "lb";
            lb.Size = new System.Drawing.Size(26, 17);
            lb.TabIndex = 16;
            lb.Text = "#ERROR";
            lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.White;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            label1.Location = new System.Drawing.Point(41, 39);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(344, 21);
            label1.TabIndex = 16;
            label1.Text = "Thông tin phần mềm";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbmoi.AutoSize = true;
            lbmoi.BackColor = System.Drawing.Color.White;
            lbmoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lbmoi.Location = new System.Drawing.Point(135, 65);
            lbmoi.Name = "lbmoi";
            lbmoi.Size = new System.Drawing.Size(133, 21);
            lbmoi.TabIndex = 16;
            lbmoi.Text = "#ERROR";
            lbmoi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lb1.AutoSize = true;
            lb1.BackColor = System.Drawing.Color.White;
            lb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lb1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lb1.Location = new System.Drawing.Point(193, 121);
            lb1.Name = "lb1";
            lb1.Size = new System.Drawing.Size(64, 17);
            lb1.TabIndex = 27;
            lb1.Text = "#ERROR";
            lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lndt.AutoSize = true;
            lndt.BackColor = System.Drawing.Color.White;
            lndt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lndt.Location = new System.Drawing.Point(51, 121);
            lndt.Name = "lndt";
            lndt.Size = new System.Drawing.Size(140, 17);
            lndt.TabIndex = 28;
            lndt.Text = "";
            lndt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lQuyen.AutoSize = true;
            lQuyen.BackColor = System.Drawing.Color.White;
            lQuyen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            lQuyen.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lQuyen.Location = new System.Drawing.Point(193, 146);
            lQuyen.Name = "lQuyen";
            lQuyen.Size = new System.Drawing.Size(139, 17);
            lQuyen.TabIndex = 29;
            lQuyen.Text = "#ERROR";
            lQuyen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            clb.AutoSize = true;
            clb.BackColor = System.Drawing.Color.White;
            clb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            clb.Location = new System.Drawing.Point(129, 146);
            clb.Name = "clb";
            clb.Size = new System.Drawing.Size(62, 17);
            clb.TabIndex = 30;
            clb.Text = "Quyền truy cập với tên đăng nhập:";
            clb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            appearance.FontData.SizeInPoints = 14f;
            gbTraCuu.Appearance = appearance;
            gbTraCuu.Controls.Add(bntDong);
            gbTraCuu.Controls.Add(lQuyen);
            gbTraCuu.Controls.Add(label1);
            gbTraCuu.Controls.Add(clb);
            gbTraCuu.Controls.Add(lDvcntt1);
            gbTraCuu.Controls.Add(lb1);
            gbTraCuu.Controls.Add(lb3);
            gbTraCuu.Controls.Add(lndt);
            gbTraCuu.Controls.Add(lbmoi);
            gbTraCuu.Controls.Add(lb);
            gbTraCuu.Dock = System.Windows.Forms.DockStyle.Fill;
            gbTraCuu.Location = new System.Drawing.Point(3, 3);
            gbTraCuu.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            gbTraCuu.Name = "gbTraCuu";
            gbTraCuu.Size = new System.Drawing.Size(399, 218);
            gbTraCuu.TabIndex = 31;
            gbTraCuu.Text = "Quyền truy cập với tên đăng nhập:";
            gbTraCuu.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            bntDong.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bntDong.BackColor = System.Drawing.Color.Transparent;
            bntDong.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("bntDong.BackgroundImage");
            bntDong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            bntDong.Cursor = System.Windows.Forms.Cursors.Hand;
            bntDong.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            bntDong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bntDong.Location = new System.Drawing.Point(372, 3);
            bntDong.Margin = new System.Windows.Forms.Padding(0);
            bntDong.Name = "bntDong";
            bntDong.Size = new System.Drawing.Size(20, 20);
            bntDong.TabIndex = 28;
            bntDong.UseVisualStyleBackColor = false;
            bntDong.Click += buttonLuu_Click;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(405, 224);
            base.Controls.Add(gbTraCuu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FTroGiup";
            base.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trợ giúp";
            ((System.ComponentModel.ISupportInitialize)gbTraCuu).EndInit();
            gbTraCuu.ResumeLayout(false);
            gbTraCuu.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
