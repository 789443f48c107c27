/*
 * Builds a small wait dialog. Its label text can be changed from any thread. A thin blue bar moves
 * back and forth between Begin and End: a Windows Forms timer moves it 5 pixels every 30 ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    /// <summary>
    /// Form chờ: hiện thông báo và một vạch chạy qua lại trong khi luồng khác xử lý.
    /// </summary>
    public class FLoading : Form
    {
        public Label lblInfo;
        public Label lblProcess;
        private Timer timer;
        /// <summary>
        /// Begin and End bound the bar's Left position. RunVecter holds the direction, with true
        /// meaning rightward.
        /// </summary>
        public int Begin = 10;
        public int End = 290;
        public bool RunVecter = true;

        public FLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cập nhật thông báo đang xử lý.
        /// </summary>
        public void Update(string text)
        {
            // A call from another thread is passed to the form's thread with BeginInvoke once the
            // handle exists. Before that, the text is set directly.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action(() => lblInfo.Text = text));
                return;
            }
            lblInfo.Text = text;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Uses >= and <= so the bar still turns back if a step takes it past a bound.
            if (lblProcess.Left >= End)
                RunVecter = false;
            if (lblProcess.Left <= Begin)
                RunVecter = true;
            lblProcess.Left += RunVecter ? 5 : -5;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is disposed here by hand because it is not placed in a components
                // container.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblInfo = new Label();
            lblProcess = new Label();
            timer = new Timer();
            SuspendLayout();
            lblInfo.Location = new Point(10, 15);
            lblInfo.Size = new Size(330, 25);
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.Text = "Vui lòng chờ trong giây lát...";
            lblProcess.BackColor = Color.RoyalBlue;
            lblProcess.Location = new Point(Begin, 50);
            lblProcess.Size = new Size(50, 6);
            timer.Interval = 30;
            timer.Tick += timer_Tick;
            timer.Enabled = true;
            ClientSize = new Size(350, 70);
            Controls.Add(lblInfo);
            Controls.Add(lblProcess);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Đang xử lý";
            ResumeLayout(false);
        }
    }
}
