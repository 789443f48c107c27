/*
 * Drives the proxy settings screen by control names: it sets the option and text boxes, presses
 * save and reads the result back through ProxyConfig.GetConfig and a new screen. The constructor
 * removes any existing settings file, so a test that expects refusal can check that GetConfig
 * returns null; Dispose restores the file and the default web proxy.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm.ModuleHeThong;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// Proxy settings screen (FProxyConfig over System.ProxyConfig): a custom proxy is saved and shown again when the
    /// screen opens; a custom proxy without a server name is refused by the screen. Runs under Xvfb; the message box
    /// of the screen is answered by a timer; the settings file and the process proxy are put back afterwards.
    /// </summary>
    public class ProxyConfigTests : IDisposable
    {
        /// <summary>
        /// The settings file sits in the program's base folder under the name ProxyConfig gives.
        /// </summary>
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.ProxyConfig.FileName);
        private readonly string _saved;
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;

        public ProxyConfigTests()
        {
            // The earlier content is kept before the file is deleted, so Dispose can write it
            // back.
            _saved = File.Exists(_file) ? File.ReadAllText(_file) : null;
            if (File.Exists(_file)) File.Delete(_file);
        }

        public void Dispose()
        {
            if (_saved != null) File.WriteAllText(_file, _saved); else if (File.Exists(_file)) File.Delete(_file);
            WebRequest.DefaultWebProxy = _proxy;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Find searches nested controls; Single throws when no control, or more than one, has
            // that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Presses [Ghi] and answers the message box it shows; returns the box's text.</summary>
        private static string Save(Form form)
        {
            // This stays null when no box appears, which is how refusal and success callers tell
            // the outcome.
            string shown = null;
            using (var answer = new Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    // Forms owned by another thread, and the screen itself, are skipped; the first
                    // form with a button is taken as the box.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f != form).ToList())
                    {
                        Button ok = box.Controls.OfType<Button>().FirstOrDefault();
                        if (ok != null)
                        {
                            // The timer stops first, so the box is answered only once.
                            answer.Stop();
                            // The box's text is joined from all its controls, so the caller gets
                            // the message whatever control shows it.
                            shown = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                            ok.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                Find<UltraButton>(form, "btnGhi").PerformClick();
            }
            return shown;
        }

        [Fact]
        public void CustomProxyIsSavedAndShownAgain()
        {
            using (var form = new FProxyConfig())
            {
                form.Show();
                // The value selects the custom proxy choice; the server name and port are typed as
                // text.
                Find<UltraOptionSet>(form, "uOpChiDinhProxy").Value = "UseCustomProxy";
                Find<UltraTextEditor>(form, "txtTenMayChu").Text = "127.0.0.1";
                Find<UltraTextEditor>(form, "txtPort").Text = "3128";
                Save(form);
            }

            System.ProxyConfig saved = System.ProxyConfig.GetConfig();
            Assert.True(saved.UseCustomProxy);
            Assert.Equal("127.0.0.1", saved.ProxyHost);
            Assert.Equal(3128, saved.ProxyPort);

            using (var form = new FProxyConfig())
            {
                form.Show();
                // A fresh screen shows what was saved, which proves it loads the file rather than
                // keeping values in memory.
                Assert.Equal("UseCustomProxy", Find<UltraOptionSet>(form, "uOpChiDinhProxy").Value);
                Assert.Equal("127.0.0.1", Find<UltraTextEditor>(form, "txtTenMayChu").Text);
                Assert.Equal("3128", Find<UltraTextEditor>(form, "txtPort").Text);
            }
        }

        [Fact]
        public void CustomProxyWithoutServerIsRefused()
        {
            AssertCustomProxyRefused("", "3128");
        }

        [Fact]
        public void CustomProxyWithAPortAbove65535IsRefused()
        {
            AssertCustomProxyRefused("127.0.0.1", "70000");
        }

        private static void AssertCustomProxyRefused(string server, string port)
        {
            using (var form = new FProxyConfig())
            {
                form.Show();
                Find<UltraOptionSet>(form, "uOpChiDinhProxy").Value = "UseCustomProxy";
                Find<UltraTextEditor>(form, "txtTenMayChu").Text = server;
                Find<UltraTextEditor>(form, "txtPort").Text = port;
                // A refusal must show a message, and the later null check proves nothing was
                // written.
                Assert.NotNull(Save(form));
            }
            // The constructor deleted the settings file, so null here means the screen did not
            // save.
            Assert.Null(System.ProxyConfig.GetConfig());
        }
    }
}
