/*
 * Shows the given message in a borderless form that closes itself on the first tick of the 500 ms
 * timer set in the designer, or sooner when the label is clicked, and starts that timer only once
 * the window handle exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class frmShowQuickMessage : Form
    {
        [DllImport("user32.dll")]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags);
        public frmShowQuickMessage( string message)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            label1.Text = message;

            // The timer is started from this handler rather than here, so the countdown begins
            // only once a window exists.
            this.HandleCreated += frmShowQuickMessage_HandleCreated;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                p.ExStyle |= 0x80000;  // Turn on WS_EX_LAYERED
                return p;
            }
        }

        private void frmShowQuickMessage_HandleCreated(object sender, EventArgs e)
        {
            // Detached first, so a later handle recreation does not run this again.
            this.HandleCreated -= frmShowQuickMessage_HandleCreated;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetLayeredWindowAttributes(this.Handle, 0, 255, 0x2);  // LWA_ALPHA, fully opaque
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped before closing, so no further tick fires.
            timer1.Stop();
            this.Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            this.Close();
        }
    }
}
