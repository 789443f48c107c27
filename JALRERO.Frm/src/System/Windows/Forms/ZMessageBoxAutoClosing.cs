/*
 * Shows a modal message box that closes itself after a timeout. Each public Show converts text and
 * caption for the system fonts, then the private constructor starts a one-shot thread-pool timer
 * and blocks in MessageBox.Show. When the timer fires, the callback looks up the box by its
 * caption, closes it and records the timeout result. The caption is the only link between the two
 * threads, so it must match the title actually shown.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace System.Windows.Forms
{
    public class ZMessageBoxAutoClosing
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        private System.Threading.Timer _timer;
        /// <summary>
        /// Converted title, used by the timer callback to locate the open box.
        /// </summary>
        private string _caption;
        private DialogResult _result;
        /// <summary>
        /// Result the callback stores once the timeout has fired.
        /// </summary>
        private DialogResult _timerResult;

        private ZMessageBoxAutoClosing(string text, string caption, int timeout, MessageBoxButtons buttons, DialogResult timerResult, MessageBoxIcon messageBoxIcon)
        {
            _caption = caption;
            // Due time is the timeout in milliseconds and period -1 makes it fire once; it starts
            // just before the box is shown.
            _timer = new System.Threading.Timer(OnTimerElapsed, null, timeout, -1);
            _timerResult = timerResult;
            var timer = _timer;

            try
            {
                // Blocks this thread until the box closes, whether by the user or by the timer
                // callback.
                _result = MessageBox.Show(text, caption, buttons, messageBoxIcon);
            }
            finally
            {
                if (timer != null)
                {
                    // Disposing after the box returns stops a timer that has not fired yet from
                    // acting on a later window with the same title.
                    timer.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows a message box
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="timeout">Amount of milliseconds after the message box will close</param>
        /// <param name="buttons">Buttons MessageBox Can Have</param>
        /// <param name="timerResult">DialogResult after timed out.</param>
        /// <returns></returns>
        public static DialogResult Show(string text, int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult timerResult = DialogResult.None, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Asterisk)
        {
            // No caption is passed here, so an empty title is converted and becomes the lookup key
            // for the callback.
            var caption = UnicodeConverter.ShouldConvertUnicodeToTCVN("", System.Drawing.SystemFonts.CaptionFont.SystemFontName);
            text = UnicodeConverter.ShouldConvertUnicodeToTCVN(text, System.Drawing.SystemFonts.MessageBoxFont.SystemFontName);
            return new ZMessageBoxAutoClosing(text, caption, timeout, buttons, timerResult, messageBoxIcon)._result;
        }

        /// <summary>
        /// Shows a message box
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="caption">Message box title</param>
        /// <param name="timeout">Amount of milliseconds after the message box will close</param>
        /// <param name="buttons">Buttons MessageBox Can Have</param>
        /// <param name="timerResult">DialogResult after timed out.</param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult timerResult = DialogResult.None, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Asterisk)
        {
            text = UnicodeConverter.ShouldConvertUnicodeToTCVN(text, System.Drawing.SystemFonts.MessageBoxFont.SystemFontName);
            caption = UnicodeConverter.ShouldConvertUnicodeToTCVN(caption, System.Drawing.SystemFonts.CaptionFont.SystemFontName);
            return new ZMessageBoxAutoClosing(text, caption, timeout, buttons, timerResult, messageBoxIcon)._result;
        }

        #region Private Methods

        private void OnTimerElapsed(object state)
        {
            try
            {
                // Runs on a thread-pool thread; IntPtr.Zero means no window with this title
                // exists, so nothing is sent.
                var mbWnd = FindWindow("", _caption);
                if (mbWnd != IntPtr.Zero)
                {
                    SendMessage(mbWnd, 16U, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // no user32 (Mono): the message box is a form of this program
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Text == _caption)
                    {
                        // BeginInvoke runs Close on the form's own UI thread, because this
                        // callback is on a thread-pool thread.
                        form.BeginInvoke(new Action(form.Close));
                        break;
                    }
                }
            }

            _timer.Dispose();
            _result = _timerResult;
        }

        #endregion
    }
}
