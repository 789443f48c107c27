/*
 * Shows a fixed-size, centered notice window whose content is a static layout of section, group
 * and note labels on a panel with a background image. The constructor builds every control, calls
 * GetLocalVersion to read VersionAppLocal.xml from the startup folder, and then passes the window
 * caption through UnicodeConverter with the system caption font name. The remaining handlers open
 * a web page or close the window.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Infragistics.Win.Misc;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace JALRERO.Frm.ModuleHeThong
{
    public class FNoteHaNoi : Form
    {
        private IContainer components;
        private Label lblSection1;
        private Label lblTitle;
        private Label lblGroup1;
        private Label lblGroup2;
        private Label lblNote1;
        private Label lblNote3;
        private Label lblNote4;
        private Label lblSection2;
        private Label lblGroup3;
        private Label lblNote6;
        private Label lblNote7;
        private Label lblGroup4;
        private Label lblNote9;
        private Label lblNote8;
        private Label lblNote2;
        private Label lblNote5;
        private UltraPanel pnlMain;

        #region Contructor
        public FNoteHaNoi()
        {
            InitializeComponent();
            GetLocalVersion();
            // This runs after InitializeComponent because the caption "Notice" is only assigned
            // there, so converting it any earlier would be overwritten.
            this.Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(this.Text, SystemFonts.CaptionFont.SystemFontName);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the number of the last entry in the local version file. It returns 0 when the
        /// file is missing or has no entries, and also when reading or deserializing throws; in
        /// that case the exception is shown in a message box rather than rethrown.
        /// </summary>
        private double GetLocalVersion()
        {
            try
            {
                XmlSerializer serializLocal = new XmlSerializer(typeof(UpdateAppLocal));
                var currentDir = Application.StartupPath;
                var fi = new FileInfo($"{currentDir}/VersionAppLocal.xml");
                if (fi.Exists)
                {
                    using (StreamReader localLocal = new StreamReader(fi.FullName))
                    {
                        UpdateAppLocal versionLocal = (UpdateAppLocal)serializLocal.Deserialize(localLocal);
                        if (versionLocal != null && versionLocal.item.Count > 0)
                        {
                            var versionItem = versionLocal.item.Last();
                            return versionItem.number;
                        }
                    }
                }
                return 0d;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return 0d;
            }
        }
        #endregion

        #region Event Handler

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://hotro.example");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Designer
        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, not from the
        /// finalizer, before the base form releases its controls.
        /// </summary>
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FNoteHaNoi));
            this.lblSection1 = new Label();
            this.lblTitle = new Label();
            this.lblGroup1 = new Label();
            this.lblGroup2 = new Label();
            this.lblNote1 = new Label();
            this.lblNote3 = new Label();
            this.lblNote4 = new Label();
            this.lblSection2 = new Label();
            this.lblGroup3 = new Label();
            this.lblNote6 = new Label();
            this.lblNote7 = new Label();
            this.lblGroup4 = new Label();
            this.lblNote9 = new Label();
            this.lblNote8 = new Label();
            this.lblNote2 = new Label();
            this.lblNote5 = new Label();
            this.pnlMain = new UltraPanel();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSection1
            // 
            this.lblSection1.AutoSize = true;
            this.lblSection1.BackColor = Color.Transparent;
            this.lblSection1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblSection1.Location = new Point(20, 63);
            this.lblSection1.Name = "lblSection1";
            this.lblSection1.Size = new Size(330, 21);
            this.lblSection1.TabIndex = 16;
            this.lblSection1.Text = "Section 1";
            this.lblSection1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.lblTitle.Location = new Point(19, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(410, 30);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGroup1
            // 
            this.lblGroup1.AutoSize = true;
            this.lblGroup1.BackColor = Color.Transparent;
            this.lblGroup1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblGroup1.Location = new Point(29, 84);
            this.lblGroup1.Name = "lblGroup1";
            this.lblGroup1.Size = new Size(206, 21);
            this.lblGroup1.TabIndex = 31;
            this.lblGroup1.Text = "Group 1";
            this.lblGroup1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGroup2
            // 
            this.lblGroup2.AutoSize = true;
            this.lblGroup2.BackColor = Color.Transparent;
            this.lblGroup2.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblGroup2.Location = new Point(29, 147);
            this.lblGroup2.Name = "lblGroup2";
            this.lblGroup2.Size = new Size(221, 21);
            this.lblGroup2.TabIndex = 32;
            this.lblGroup2.Text = "Group 2";
            this.lblGroup2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote1
            // 
            this.lblNote1.AutoSize = true;
            this.lblNote1.BackColor = Color.Transparent;
            this.lblNote1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote1.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote1.Location = new Point(44, 106);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new Size(340, 21);
            this.lblNote1.TabIndex = 33;
            this.lblNote1.Text = "Note 1";
            this.lblNote1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote3
            // 
            this.lblNote3.AutoSize = true;
            this.lblNote3.BackColor = Color.Transparent;
            this.lblNote3.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote3.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote3.Location = new Point(44, 168);
            this.lblNote3.Name = "lblNote3";
            this.lblNote3.Size = new Size(353, 21);
            this.lblNote3.TabIndex = 35;
            this.lblNote3.Text = "Note 3";
            this.lblNote3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote4
            // 
            this.lblNote4.AutoSize = true;
            this.lblNote4.BackColor = Color.Transparent;
            this.lblNote4.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote4.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote4.Location = new Point(44, 189);
            this.lblNote4.Name = "lblNote4";
            this.lblNote4.Size = new Size(340, 21);
            this.lblNote4.TabIndex = 36;
            this.lblNote4.Text = "Note 1";
            this.lblNote4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSection2
            // 
            this.lblSection2.AutoSize = true;
            this.lblSection2.BackColor = Color.Transparent;
            this.lblSection2.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblSection2.Location = new Point(20, 240);
            this.lblSection2.Name = "lblSection2";
            this.lblSection2.Size = new Size(288, 21);
            this.lblSection2.TabIndex = 37;
            this.lblSection2.Text = "Section 2";
            this.lblSection2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGroup3
            // 
            this.lblGroup3.AutoSize = true;
            this.lblGroup3.BackColor = Color.Transparent;
            this.lblGroup3.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblGroup3.Location = new Point(29, 262);
            this.lblGroup3.Name = "lblGroup3";
            this.lblGroup3.Size = new Size(362, 21);
            this.lblGroup3.TabIndex = 38;
            this.lblGroup3.Text = "Group 3";
            this.lblGroup3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote6
            // 
            this.lblNote6.AutoSize = true;
            this.lblNote6.BackColor = Color.Transparent;
            this.lblNote6.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote6.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote6.Location = new Point(44, 282);
            this.lblNote6.Name = "lblNote6";
            this.lblNote6.Size = new Size(286, 21);
            this.lblNote6.TabIndex = 39;
            this.lblNote6.Text = "Note 6";
            this.lblNote6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote7
            // 
            this.lblNote7.AutoSize = true;
            this.lblNote7.BackColor = Color.Transparent;
            this.lblNote7.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote7.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote7.Location = new Point(44, 303);
            this.lblNote7.Name = "lblNote7";
            this.lblNote7.Size = new Size(411, 21);
            this.lblNote7.TabIndex = 40;
            this.lblNote7.Text = "Note 7";
            this.lblNote7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGroup4
            // 
            this.lblGroup4.AutoSize = true;
            this.lblGroup4.BackColor = Color.Transparent;
            this.lblGroup4.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblGroup4.Location = new Point(29, 324);
            this.lblGroup4.Name = "lblGroup4";
            this.lblGroup4.Size = new Size(221, 21);
            this.lblGroup4.TabIndex = 41;
            this.lblGroup4.Text = "Group 2";
            this.lblGroup4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote9
            // 
            this.lblNote9.AutoSize = true;
            this.lblNote9.BackColor = Color.Transparent;
            this.lblNote9.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote9.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote9.Location = new Point(44, 366);
            this.lblNote9.Name = "lblNote9";
            this.lblNote9.Size = new Size(223, 21);
            this.lblNote9.TabIndex = 42;
            this.lblNote9.Text = "Note 5";
            this.lblNote9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote8
            // 
            this.lblNote8.AutoSize = true;
            this.lblNote8.BackColor = Color.Transparent;
            this.lblNote8.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote8.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote8.Location = new Point(44, 345);
            this.lblNote8.Name = "lblNote8";
            this.lblNote8.Size = new Size(227, 21);
            this.lblNote8.TabIndex = 43;
            this.lblNote8.Text = "Note 8";
            this.lblNote8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote2
            // 
            this.lblNote2.AutoSize = true;
            this.lblNote2.BackColor = Color.Transparent;
            this.lblNote2.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote2.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote2.Location = new Point(44, 126);
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Size = new Size(419, 21);
            this.lblNote2.TabIndex = 44;
            this.lblNote2.Text = "Note 2";
            this.lblNote2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNote5
            // 
            this.lblNote5.AutoSize = true;
            this.lblNote5.BackColor = Color.Transparent;
            this.lblNote5.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNote5.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblNote5.Location = new Point(44, 210);
            this.lblNote5.Name = "lblNote5";
            this.lblNote5.Size = new Size(223, 21);
            this.lblNote5.TabIndex = 45;
            this.lblNote5.Text = "Note 5";
            this.lblNote5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            appearance1.ImageBackground = ((Image)(resources.GetObject("appearance1.ImageBackground")));
            this.pnlMain.Appearance = appearance1;
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.lblTitle);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote5);
            this.pnlMain.ClientArea.Controls.Add(this.lblSection1);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote2);
            this.pnlMain.ClientArea.Controls.Add(this.lblGroup1);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote8);
            this.pnlMain.ClientArea.Controls.Add(this.lblGroup2);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote9);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote1);
            this.pnlMain.ClientArea.Controls.Add(this.lblGroup4);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote3);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote7);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote4);
            this.pnlMain.ClientArea.Controls.Add(this.lblNote6);
            this.pnlMain.ClientArea.Controls.Add(this.lblSection2);
            this.pnlMain.ClientArea.Controls.Add(this.lblGroup3);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(532, 417);
            this.pnlMain.TabIndex = 46;
            // 
            // FNoteHaNoi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(532, 417);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNoteHaNoi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Notice";
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ClientArea.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
