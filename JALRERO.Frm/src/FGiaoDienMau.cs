/*
 * A base form that loads its setup from resources, passes its caption through UnicodeConverter
 * using the system caption font name, and can add a panel that fills the window.
 */
namespace JALRERO.Frm
{
    using System;
    using Infragistics.Win.Misc;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FGiaoDienMau : Form
    {
        public UltraPanel pnAdd;
        private IContainer components = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FGiaoDienMau()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent so the conversion sees the caption set there.
            this.Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(this.Text, SystemFonts.CaptionFont.SystemFontName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Addpanel()
        {
            // Each call makes a new panel and adds it, and pnAdd then refers to the newest one.
            this.pnAdd = new UltraPanel();
            this.pnAdd.Dock = DockStyle.Fill;
            this.pnAdd.Location = new Point(0, 0);
            this.pnAdd.Name = "";
            // This matches the form's starting client size of 423 by 288, but Fill docking resizes
            // the panel to the client area.
            this.pnAdd.Size = new Size(0x1a7, 0x120);
            this.pnAdd.TabIndex = 0;
            this.Controls.Add(this.pnAdd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // components starts as null, so this check skips disposal when nothing was assigned.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FGiaoDienMau));
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a7, 0x120);
            base.Icon = (Icon)manager.GetObject("");
            base.Name = "";
            this.Text = "";
            base.ResumeLayout(false);
        }
    }
}
