using System;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.ModuleHeThong;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// Shell forms the main window and the screens share (FCaptcha before server look-ups, FLoading1 around
    /// background work). Runs under Xvfb.
    /// </summary>
    public class ShellFormsTests
    {
        [Fact]
        public void Captcha_AcceptsOnlyTheCodeOnTheImage()
        {
            using (var captcha = new FCaptcha())
            {
                string code = captcha.MaCaptcha;
                Assert.Matches("^[0-9]{4}$", code);
                Assert.True(captcha.KiemTraMa(" " + code + " "));
                Assert.False(captcha.KiemTraMa(""));
                Assert.False(captcha.KiemTraMa(code + "0"));

                captcha.TaoMaMoi();
                Assert.True(captcha.KiemTraMa(captcha.MaCaptcha));
            }
        }

        /// <summary>
        /// The screens start their work on a thread, then call ShowDialog; work that finishes first closes the
        /// form before it is shown, and the dialog must not stay open.
        /// </summary>
        [Fact]
        public void WaitingForm_ClosedByTheWorkerBeforeItShows_DoesNotBlock()
        {
            bool hung = false;
            using (var waitingForm = new FLoading1())
            using (var guard = new System.Windows.Forms.Timer { Interval = 5000 })
            {
                guard.Tick += (s, e) => { hung = true; guard.Stop(); waitingForm.Dispose(); };
                var worker = new Thread(() =>
                {
                    waitingForm.Update("Đang xử lý...");
                    waitingForm.StopRunning();
                });
                worker.Start();
                worker.Join();
                guard.Start();
                waitingForm.ShowDialog();
                guard.Stop();
                Assert.False(hung);
                Assert.False(waitingForm.Visible);
            }
        }

        [Fact]
        public void WaitingForm_ClosedByTheWorkerWhileShown_Closes()
        {
            using (var waitingForm = new FLoading1())
            using (var guard = new System.Windows.Forms.Timer { Interval = 5000 })
            {
                bool hung = false;
                guard.Tick += (s, e) => { hung = true; guard.Stop(); waitingForm.Dispose(); };
                waitingForm.Shown += (s, e) => new Thread(() =>
                {
                    Thread.Sleep(100);
                    waitingForm.Update("Đã xong");
                    waitingForm.Close();
                }).Start();
                guard.Start();
                waitingForm.ShowDialog();
                guard.Stop();
                Assert.False(hung);
            }
        }
    }
}
