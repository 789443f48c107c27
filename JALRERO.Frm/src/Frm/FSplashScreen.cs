/*
 * Shows a borderless, always-on-top startup window through a single static instance.
 * ShowSplashScreen creates and paints the window, SetStatus writes the current step into its
 * status label, and CloseForm closes, disposes and forgets it. SetStatus does nothing before
 * ShowSplashScreen or after CloseForm, and a ShowSplashScreen call after CloseForm builds a new
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    /// <summary>
    /// Màn hình chờ khi khởi động chương trình: hiện từng bước khởi động cho đến khi mở form đăng nhập
    /// </summary>
    public class FSplashScreen : Form
    {
        /// <summary>
        /// The shared window; null or disposed means none is showing.
        /// </summary>
        private static FSplashScreen _splash;

        private readonly Label lblTieuDe;
        private readonly Label lblTrangThai;
        private readonly ProgressBar progressBar;

        public FSplashScreen()
        {
            lblTieuDe = new Label();
            lblTrangThai = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();

            lblTieuDe.Dock = DockStyle.Top;
            lblTieuDe.Height = 90;
            lblTieuDe.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            lblTieuDe.ForeColor = Color.White;
            lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            lblTieuDe.Text = "HỆ THỐNG QUẢN LÝ JALRERO VIỆT NAM";

            progressBar.Dock = DockStyle.Bottom;
            progressBar.Height = 8;
            // Marquee style needs no progress value, so callers only report text.
            progressBar.Style = ProgressBarStyle.Marquee;

            lblTrangThai.Dock = DockStyle.Bottom;
            lblTrangThai.Height = 30;
            lblTrangThai.ForeColor = Color.White;
            lblTrangThai.TextAlign = ContentAlignment.MiddleLeft;
            lblTrangThai.Text = "Đang khởi động...";

            BackColor = Color.FromArgb(0, 84, 147);
            ClientSize = new Size(460, 160);
            Controls.Add(lblTieuDe);
            Controls.Add(lblTrangThai);
            // Bottom-docked controls added later dock first, so the progress bar sits on the
            // bottom edge with the status label above it; 90 + 30 + 8 of the 160-pixel height
            // leaves 32 pixels between the title and the status.
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FSplashScreen";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Hiện màn hình chờ (một lần)
        /// </summary>
        public static void ShowSplashScreen()
        {
            // Repeated calls keep the existing window; a window that was disposed some other way
            // is replaced.
            if (_splash != null && !_splash.IsDisposed)
            {
                return;
            }
            _splash = new FSplashScreen();
            _splash.Show();
            _splash.Refresh();
        }

        /// <summary>
        /// Ghi bước khởi động đang chạy lên màn hình chờ
        /// </summary>
        public static void SetStatus(string status)
        {
            if (_splash == null || _splash.IsDisposed)
            {
                return;
            }
            _splash.lblTrangThai.Text = status;
            // Refresh paints at once rather than waiting for the message loop, so the step shows
            // while startup work still holds the UI thread.
            _splash.lblTrangThai.Refresh();
        }

        /// <summary>
        /// Đóng màn hình chờ
        /// </summary>
        public static void CloseForm()
        {
            if (_splash == null)
            {
                return;
            }
            // Close and Dispose are skipped for a window that is already disposed, but the
            // reference is cleared in both cases.
            if (!_splash.IsDisposed)
            {
                _splash.Close();
                _splash.Dispose();
            }
            _splash = null;
        }
    }
}
