using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests.Infragistics
{
    /// <summary>
    /// The project's message helper (ZMessageNotify, behind ~350 confirmations) shows its box through the Infragistics
    /// stand-in; the caller must get back the button the user pressed. Runs under Xvfb.
    /// </summary>
    public class MessageNotifyTests
    {
        /// <summary>Shows a box through <paramref name="show"/> and presses the button captioned <paramref name="button"/>.</summary>
        private static DialogResult Press(string button, Func<DialogResult> show, out string caption)
        {
            string seen = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    Button b = form.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
                    if (b == null) continue;
                    timer.Stop();
                    seen = form.Text;
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
            try { return show(); }
            finally { timer.Dispose(); caption = seen; }
        }

        [Fact]
        public void Questions_ReturnTheButtonTheUserPresses()
        {
            string caption;
            Assert.Equal(DialogResult.No, Press("No", () => "Xóa dòng đã chọn?".YesNoQuestion("Xác nhận"), out caption));
            Assert.Equal("Xác nhận", caption);
            Assert.Equal(DialogResult.Yes, Press("Yes", () => "Tiếp tục?".YesNoWarning(), out caption));
            Assert.Equal(DialogResult.Cancel, Press("Cancel", () => "Lưu trước khi đóng?".YesNoCancelQuestion(), out caption));
            Assert.Equal(DialogResult.OK, Press("OK", () => "Đã lưu".OkInformation(), out caption));
        }
    }
}
