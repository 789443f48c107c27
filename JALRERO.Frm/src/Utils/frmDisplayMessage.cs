/*
 * Shows a short message in a borderless topmost window without a taskbar entry. The window is
 * placed in OnLoad against frmBase's client area, either centred or in the bottom-right corner
 * with a 10-pixel margin. A timer started at that point closes it after the given number of
 * seconds, and a click on the label closes it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Thông báo nhanh (ZMessageBoxToast): khung không viền hiện ở góc dưới phải của form gốc (hoặc giữa form gốc),
    /// tự đóng sau timeOut giây hoặc khi bấm vào.
    /// </summary>
    public class frmDisplayMessage : Form
    {
        private readonly Control _frmBase;
        private readonly bool _centerScreen;
        private readonly Timer _timer;

        public Label LabelDisplayMessage { get; }

        public frmDisplayMessage(string message, Control frmBase, int timeOut, bool centerScreen)
        {
            _frmBase = frmBase;
            _centerScreen = centerScreen;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = new Size(360, 60);
            LabelDisplayMessage = new Label
            {
                Dock = DockStyle.Fill,
                Text = message,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Tahoma", 9.75F, FontStyle.Bold),
                BackColor = Color.FromArgb(0, 122, 204),
                ForeColor = Color.White
            };
            LabelDisplayMessage.Click += (s, e) => Close();
            Controls.Add(LabelDisplayMessage);
            // timeOut is in seconds, and 0 or a negative value becomes 1 second; for example, 3
            // gives 3000 ms.
            _timer = new Timer { Interval = Math.Max(1, timeOut) * 1000 };
            // Stopping first keeps a second tick from calling Close again.
            _timer.Tick += (s, e) => { _timer.Stop(); Close(); };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The client area is turned into screen coordinates because a top-level form's
            // Location uses screen coordinates; frmBase must not be null.
            Rectangle baseRect = _frmBase.RectangleToScreen(_frmBase.ClientRectangle);
            // For a base client area of 800x600 at (100,100): centred gives (320,370), corner
            // gives (900-360-10, 700-60-10) = (530,630).
            Location = _centerScreen
                ? new Point(baseRect.Left + (baseRect.Width - Width) / 2, baseRect.Top + (baseRect.Height - Height) / 2)
                : new Point(baseRect.Right - Width - 10, baseRect.Bottom - Height - 10);
            _timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
