using System.Linq;
using System.Windows.Forms;

namespace AutoUpdateJALRERO
{
    /// <summary>
    /// A message box that closes itself after a time
    /// </summary>
    public static class AutoClosingMessageBox
    {
        /// <summary>
        /// Shows a message box and closes it after timeout milliseconds, giving timerResult
        /// </summary>
        public static DialogResult Show(string text, string caption, int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult timerResult = DialogResult.None)
        {
            bool timedOut = false;
            using (Timer timer = new Timer { Interval = timeout })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    timedOut = true;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Text == caption).ToList())
                    {
                        form.Close();
                    }
                };
                timer.Start();
                DialogResult result = MessageBox.Show(text, caption, buttons);
                return timedOut ? timerResult : result;
            }
        }
    }
}
