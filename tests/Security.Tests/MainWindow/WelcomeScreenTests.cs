/*
 * Serves a three-post news feed and its images from a temporary folder over HTTP on a free
 * loopback port. The main window then runs in a separate AppDomain whose configuration file points
 * the feed and image settings at that server. Inside the domain, ShowWelcomeTwice reads the third
 * news title twice, once on opening and again after OnShowWelcomeScreen. It hands both back
 * through the domain's data as "first|second".
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleHeThong;
using UpdateServer;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// The welcome screen of the main window with its news feed on the feed-host stand-in (an UpdateServerHost serving a
    /// folder, as stubs/FeedServer does), in a client domain whose .config names it as the program's does.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class WelcomeScreenTests
    {
        [Fact]
        public void WelcomeScreen_ShowsItsThreeNews_AndAgainOnTrangChu()
        {
            string served = Path.Combine(Path.GetTempPath(), "feed-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(served, "data", "htmls"));
            Directory.CreateDirectory(Path.Combine(served, "data", "images"));
            File.WriteAllText(Path.Combine(served, "data", "htmls", "thongbao_csdl.xml"), "<Articles>" +
                "<Post Id=\"1\" Title=\"Tin một\" Image=\"a.png\" Description=\"Một\" /><Post Id=\"2\" Title=\"Tin hai\" Image=\"b.png\" Description=\"Hai\" />" +
                "<Post Id=\"3\" Title=\"Tin ba\" Image=\"c.png\" Description=\"Ba\" /></Articles>");
            foreach (string name in new[] { "a", "b", "c" })
                using (var image = new Bitmap(8, 8))
                    image.Save(Path.Combine(served, "data", "images", name + ".png"), ImageFormat.Png);
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the server to use.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (var host = new UpdateServerHost(served, port))
            {
                string config = Path.Combine(served, "client.config");
                File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                    "<add key=\"LinkThongBao_CSDL\" value=\"" + host.BaseUrl + "data/htmls/thongbao_csdl.xml\" />" +
                    "<add key=\"FTP_Public_10.104\" value=\"" + host.BaseUrl + "data/images/\" /></appSettings></configuration>");
                // A separate domain is needed because the configuration file, and so the settings
                // the main window reads, is fixed for each domain. ApplicationBase stays the test
                // folder so the same assemblies load.
                AppDomain client = AppDomain.CreateDomain("feed-client", null,
                    new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                client.SetData("folder", served);
                client.DoCallBack(ShowWelcomeTwice);
                // Both reads must show the third post's title, which ThirdNews returns only once
                // that post's image has been loaded.
                Assert.Equal("Tin ba|Tin ba", (string)client.GetData("shown"));
            }
            // Delete errors are ignored. The folder also stays behind when an assertion above
            // fails.
            try { Directory.Delete(served, true); } catch (IOException) { }
        }

        /// <summary>The third news item of the welcome screen in the work panel, once its image has come (within 20 s).</summary>
        private static string ThirdNews(FMainNew main)
        {
            var panel = (UltraPanel)typeof(FMainNew).GetField("splitContainer2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            UCWellComeScreen welcome = panel.ClientArea.Controls.OfType<UCWellComeScreen>().Single();
            var image = (PictureBox)typeof(UCWellComeScreen).GetField("imgStandard", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(welcome);
            var title = (Label)typeof(UCWellComeScreen).GetField("lblNoticeStandard", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(welcome);
            var clock = Stopwatch.StartNew();
            // Pumps messages every 50 ms until the image arrives or 20 s pass. A missing image
            // returns "(no image)", so the assertion fails on that text rather than on a title.
            while (image.Image == null && clock.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return image.Image == null ? "(no image)" : title.Text;
        }

        private static void ShowWelcomeTwice()
        {
            IdleHandlers.DropLeftOver();
            Services.DataServicesTests.OpenProgramDatabase(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "db.v6"));
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
            // the changelog the main window opens when shown is closed, as a user closes it
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (FChangeLog log in Application.OpenForms.OfType<FChangeLog>().Where(f => f.Visible).ToList()) log.Close(); };
            closer.Start();
            try
            {
                using (var main = new FMainNew())
                {
                    main.Show();
                    string first = ThirdNews(main);
                    // Calls the private OnShowWelcomeScreen handler to put the welcome screen up
                    // again before the second read.
                    typeof(FMainNew).GetMethod("OnShowWelcomeScreen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    AppDomain.CurrentDomain.SetData("shown", first + "|" + ThirdNews(main));
                }
            }
            finally
            {
                // Runs even when the window or ThirdNews throws: it clears the context and resets
                // the session manager inside this domain.
                closer.Dispose();
                IdleHandlers.DropLeftOver();
                IdleHandlers.CloseLeftOverWaitingForm();
                CurrentContext.Clear();
                LORSANIA.Data.NHibernateSessionManager.Instance.Reset();
                LORSANIA.Data.NHibernateSessionManager.Instance.CustomConfigHandler = null;
            }
        }
    }
}
