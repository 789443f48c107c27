/*
 * Dialog hosting the UcPhongBan department panel above a grey bottom bar with a red note and a
 * close button. After building the layout, the constructor passes the caption through
 * UnicodeConverter using the system caption font name.
 */
using Infragistics.Win;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using JALRERO.Frm.Properties;

namespace JALRERO.Frm.ModuleNhanSu
{
    public class FPhongBan595 : Form
    {
        private IContainer components;

        private Infragistics.Win.Misc.UltraButton btnClose;

        private Panel pnlBottom;

        private UcPhongBan ucPhongBan;

        private Label lblNote;

        public FPhongBan595()
        {
            InitializeComponent();
            Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(Text, SystemFonts.CaptionFont.SystemFontName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names, captions, font families and the icon resource key all come from
        /// HiddenStrings by numeric id.
        /// </summary>
        private static string GetText(int id)
        {
            return (string)RuntimeSupport.HiddenStrings.Get(id);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FPhongBan595));
            btnClose = new Infragistics.Win.Misc.UltraButton();
            pnlBottom = new Panel();
            ucPhongBan = new UcPhongBan();
            lblNote = new Label();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            appearance.ForegroundAlpha = Alpha.Opaque;
            appearance.Image = Resources.x0nkTWAWV4();
            btnClose.Appearance = appearance;
            btnClose.Location = new Point(544, 6);
            btnClose.Name = GetText(221320);
            btnClose.Size = new Size(103, 33);
            btnClose.TabIndex = 221;
            btnClose.Text = GetText(8590);
            btnClose.Click += new EventHandler(btnClose_Click);
            pnlBottom.BackColor = Color.FromArgb(224, 224, 224);
            pnlBottom.Controls.Add(lblNote);
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 309);
            pnlBottom.Name = GetText(8504);
            pnlBottom.Size = new Size(653, 44);
            pnlBottom.TabIndex = 222;
            ucPhongBan.Dock = DockStyle.Fill;
            ucPhongBan.Font = new Font(GetText(7632), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ucPhongBan.Location = new Point(0, 0);
            ucPhongBan.Name = GetText(221342);
            ucPhongBan.Size = new Size(653, 309);
            ucPhongBan.TabIndex = 224;
            lblNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNote.AutoSize = true;
            lblNote.BackColor = Color.FromArgb(224, 224, 224);
            lblNote.Font = new Font(GetText(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
            lblNote.ForeColor = Color.Red;
            lblNote.Location = new Point(3, 13);
            lblNote.Name = GetText(93546);
            lblNote.Size = new Size(510, 17);
            lblNote.TabIndex = 222;
            lblNote.Text = GetText(221368);
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(653, 353);
            Controls.Add(ucPhongBan);
            Controls.Add(pnlBottom);
            Font = new Font(GetText(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)163);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject(GetText(93962));
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = GetText(221536);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = GetText(221564);
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ResumeLayout(false);
        }
    }
}
