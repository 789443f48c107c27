using System;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class frmShowQuickMessage : Form
    {
        public frmShowQuickMessage( string message)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            label1.Text = message;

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
            this.HandleCreated -= frmShowQuickMessage_HandleCreated;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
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
