/*
 * Defines a blank Windows Forms window whose constructor only applies fixed size and font-based
 * scaling settings, and whose disposal frees its component container before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class FTK1_TS_Grid : Form
    {
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FTK1_TS_Grid()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on explicit disposal, not from the finalizer path.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Base disposal runs either way so the form's own resources are freed.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(869, 294);
            base.Name = "FTK1_TS_Grid";
            base.Text = "FTK1_TS_Grid";
            base.ResumeLayout(false);
        }
    }
}
