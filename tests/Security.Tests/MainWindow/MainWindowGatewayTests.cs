/*
 * Drives the main window's private handlers through reflection inside the gateway fixture's Run,
 * and for most tests also inside SystemScreensTests' private OnProgram. It then checks what
 * reached the settings file, the database or the gateway's store.json. Windows that a handler
 * opens are found and closed by WinForms timers that tick while the handler is still busy, so the
 * tests can read a notice or collect error-box texts with no user.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleHeThong;
using Security.Tests.Gateway;
using Security.Tests.SystemScreens;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// The main window's own jobs against the stand-in gateway, on the program's database behind the login
    /// (SystemScreensTests.OnProgram): its quick notices and the settings they are marked in, its employee push and its unit-info entry.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class MainWindowGatewayTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture gateway;

        public MainWindowGatewayTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>
        /// Calls SystemScreensTests' private static OnProgram. A TargetInvocationException is
        /// unwrapped and its inner exception is rethrown with its original stack, so a failed
        /// assertion inside the step reports as itself.
        /// </summary>
        private static void OnProgram(Action step)
        {
            try
            {
                typeof(SystemScreensTests).GetMethod("OnProgram", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { step });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private static void Call(FMainNew main, string handler)
        {
            // Invokes a private handler by name with a null sender and empty EventArgs, as its
            // button or timer would. The name must match exactly one method.
            typeof(FMainNew).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The quick-notice link as the user sees it (shown or hidden; its window is not on screen).</summary>
        private static bool Offered(FMainNew main)
        {
            var link = (Control)typeof(FMainNew).GetField("customLinkLamMoiTinNhan", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            // Reads the private is_visible field rather than Visible, because Visible is false
            // whenever the main window itself is not shown; is_visible keeps the state the code
            // set.
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(link);
        }

        /// <summary>Clicks the quick-notice link and returns the text FThongBaoNhanh showed.</summary>
        private static string ReadNotice(FMainNew main)
        {
            string shown = null;
            // The timer is started before the click because the handler is expected to return only
            // once the notice window has closed. Every 200 ms it looks for a visible
            // FThongBaoNhanh, copies its NoiDung and closes it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                FThongBaoNhanh form = Application.OpenForms.OfType<FThongBaoNhanh>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                shown = form.NoiDung;
                form.Close();
            };
            timer.Start();
            try
            {
                Call(main, "customLinkLamMoiTinNhan_Click");
            }
            finally
            {
                timer.Dispose();
            }
            // If no visible notice window appeared, this returns null.
            return shown;
        }

        private static string Setting(string key)
        {
            // Opens the executable's configuration afresh on each call, so values the main window
            // saved are seen. A missing key gives null.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value;
        }

        [Fact]
        public void Settings_AreKept_WhenTheQuickNoticeIsReadTwice()
        {
            gateway.Run(() => OnProgram(() =>
            {
                using (var main = new FMainNew())
                {
                    ReadNotice(main);
                    ReadNotice(main);
                }
                Assert.NotNull(Setting("GatewayURL"));
                Assert.NotNull(Setting("ThongBaoNhanhDaXem"));
            }));
        }

        [Fact]
        public void QuickNotice_PutAtTheGateway_IsShown_MarkedSeen_AndNotOfferedAgain()
        {
            // The notice TB-01 is put in the gateway's records before Run starts.
            gateway.Store.Change(() =>
            {
                gateway.Store.Records("quick_notices").Add(new Dictionary<string, object> { { "id", "TB-01" }, { "amnd_date", "19/12/2026" }, { "message", "Bảo trì hệ thống lúc 22h" } });
                return 0;
            });
            gateway.Run(() => OnProgram(() =>
            {
                using (var main = new FMainNew())
                {
                    // One tick makes the main window poll, which should offer the link for the
                    // unseen notice. After it is read, the next tick must hide the link.
                    Call(main, "timer1_Tick");
                    Assert.True(Offered(main));
                    Assert.Equal("Bảo trì hệ thống lúc 22h", ReadNotice(main));
                    Call(main, "timer1_Tick");
                    Assert.False(Offered(main));
                }
                // The seen notice's id is kept in the ThongBaoNhanhDaXem setting.
                Assert.Equal("TB-01", Setting("ThongBaoNhanhDaXem"));
            }));
        }

        [Fact]
        public void UnitInfo_FromTheMainWindow_OpensWithoutAnErrorBox()
        {
            gateway.Run(() =>
            {
                // This test skips OnProgram: it opens its own database in the fixture folder and
                // sets the context itself.
                Services.DataServicesTests.OpenProgramDatabase(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N") + ".v6"));
                CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
                var boxes = new List<string>();
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    // Boxes are matched by the type name MessageBoxForm. Each one's text is read
                    // from the private msgbox_text field and recorded, then the box is closed so
                    // ChonChucNang can go on.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                try
                {
                    using (var main = new FMainNew())
                    {
                        closer.Start();
                        main.ChonChucNang("1118");
                        var panel = (global::Infragistics.Win.Misc.UltraPanel)typeof(FMainNew).GetField("splitContainer2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                        Assert.Single(panel.ClientArea.Controls.OfType<ThongTinDonVi>());
                    }
                }
                finally
                {
                    // The cleanup is in finally, so the context and the shared session manager are
                    // reset even when an assertion fails. The check on boxes comes after it.
                    closer.Dispose();
                    IdleHandlers.DropLeftOver();
                    CurrentContext.Clear();
                    LORSANIA.Data.NHibernateSessionManager.Instance.Reset();
                    LORSANIA.Data.NHibernateSessionManager.Instance.CustomConfigHandler = null;
                }
                Assert.Empty(boxes);
            });
        }

        [Fact]
        public void EmployeePush_FromTheMainWindow_ReachesTheGatewayUnderTheSignedInAccount()
        {
            gateway.Run(() => OnProgram(() =>
            {
                // The employee is created without setting DaDongBo, so before the push it counts
                // as not yet synced.
                var employees = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
                string unit = CurrentContext.ThongTinChung.IdDonVi;
                employees.CreateNew(new JALRERO.Core595.Domain.nsLaoDong { ID = Guid.NewGuid(), ToChucID = unit, HoTen = "Nguyễn Văn Đồng Bộ", NgaySinh = "01/02/1990", MasoJALRERO = "0199000001" });
                using (var main = new FMainNew())
                {
                    typeof(FMainNew).GetMethod("CustomButtonHighLight_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                }
                // After the push, no employee of the unit may still have DaDongBo null or false.
                Assert.Empty(employees.Query.Where(x => x.ToChucID == unit && (x.DaDongBo == null || x.DaDongBo == false)).ToList());
                string store = System.Text.RegularExpressions.Regex.Unescape(File.ReadAllText(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "store.json")));
                Assert.Contains("Nguyễn Văn Đồng Bộ", store);
            }));
        }
    }
}
