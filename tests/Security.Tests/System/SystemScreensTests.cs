/*
 * Tests the unit info, help, changelog and feedback screens on a fresh program database. Each step
 * is wrapped by OnProgram, which opens the database, logs in at the gateway through LogIn, and
 * starts a timer that answers any MessageBoxForm on this thread. Handlers are invoked by
 * reflection through Call, and controls are reached by name with Find or Field. The unit info test
 * reopens the screen after a new login with its cache entry cleared. The help and changelog test
 * reads the text the screens show, and the feedback test searches the gateway's store.json.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataObject;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using LORSANIA.Data;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// Unit info (ThongTinDonVi), help (FTroGiup), changelog (FChangeLog) and feedback (FFeedBack_New, from the main window) on the program's
    /// database, behind the login: the context is set from the stand-in gateway's login answer (GatewayFixture) as a
    /// successful login sets it. Message boxes are answered on the test's own thread. Runs under Xvfb.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class SystemScreensTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture gateway;

        public SystemScreensTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>The context a successful login sets (JALRERO.Service595 AccountModel.LayThongTinTaiKhoan), from the gateway's answer.</summary>
        private static ThongTin LogIn()
        {
            var answer = new MessageReturn();
            string password = (string)AppDomain.CurrentDomain.GetData("password");
            // If the gateway refuses the login, o is null and the next statement throws, so the
            // test fails before its step runs.
            Organization o = ConnectGateway.DangNhap(GatewayFixture.User, password, ref answer);
            // MaDonVi is upper-cased and province_id becomes MaCQBHXH, matching the context a
            // successful login sets.
            var t = new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = o.to_chuc_id,
                MaDonVi = o.ma_don_vi.ToUpper(), TenDonVi = o.ten_to_chuc, DiaChi = o.dia_chi, MaCQBHXH = o.province_id };
            CurrentContext.SetThongTinChung(t);
            return t;
        }

        /// <summary>Runs a step logged in on the program's database, answering each message box with Yes or OK.</summary>
        private static void OnProgram(Action step)
        {
            // Each run gets a new GUID-named database file, so no saved data carries over between
            // tests.
            DataServicesTests.OpenProgramDatabase(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N") + ".v6"));
            LogIn();
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // Only MessageBoxForm instances are answered, so the screens' own dialogs are left
                // for the test to work.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The Yes or OK button is preferred, with the first button as a fallback when
                    // neither exists, for example a lone Close button.
                    var buttons = box.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK) ?? buttons.FirstOrDefault())?.PerformClick();
                }
            };
            closer.Start();
            try
            {
                step();
            }
            finally
            {
                closer.Dispose();
                // Dropping leftover idle handlers keeps a handler registered by this step's
                // screens from running during the next test.
                IdleHandlers.DropLeftOver();
                NHibernateSessionManager.Instance.Reset();
                NHibernateSessionManager.Instance.CustomConfigHandler = null;
            }
        }

        private static void Call(object screen, string handler)
        {
            // Invokes a private event handler with a null sender and empty event args; reflection
            // wraps any exception the handler throws.
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
        }

        private static Control Find(Control screen, string name)
        {
            // Searches all nested controls; indexing with [0] throws if no control has that name.
            return screen.Controls.Find(name, true)[0];
        }

        private static Control Field(object screen, string name)
        {
            return (Control)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        [Fact]
        public void UnitInfo_ChangedAndSaved_IsShownAgainAfterARestart()
        {
            gateway.Run(() => OnProgram(() =>
            {
                var host = new Form();
                try
                {
                    // ThongTinDonVi is added to a plain form and shown so it gets a handle and
                    // loads before its handlers are called.
                    var screen = new ThongTinDonVi();
                    host.Controls.Add(screen);
                    host.Show();
                    // Edit mode is entered first so the text fields can be changed before the save
                    // handler runs.
                    Call(screen, "btnSua_Click");
                    Find(screen, "txtTenDonVi").Text = "Công ty Đổi Tên";
                    Find(screen, "txtDiaChi").Text = "12 Đường Mới";
                    Find(screen, "mskMaCapDonVi").Text = "01";
                    Find(screen, "mskMaQuanHuyen").Text = "02";
                    Find(screen, "txtNgayThamGiaJALRERO").Text = "2020";
                    Call(screen, "btnLuu_Click");
                }
                finally
                {
                    host.Dispose();
                }

                // a restart: a new login, and the program's memory (its cache) starts empty
                ThongTin again = LogIn();
                // Clearing the dmDonVi_ cache entry for the unit makes the new screen load from
                // the database instead of from what the first screen cached.
                CacheProvider.AddCacheItem("dmDonVi_" + again.IdDonVi, null);
                host = new Form();
                try
                {
                    var screen = new ThongTinDonVi();
                    host.Controls.Add(screen);
                    host.Show();
                    Assert.Equal("Công ty Đổi Tên", Find(screen, "txtTenDonVi").Text);
                    Assert.Equal("12 Đường Mới", Find(screen, "txtDiaChi").Text);
                }
                finally
                {
                    host.Dispose();
                }
            }));
        }

        [Fact]
        public void HelpAndChangelog_Open_WithTheVersionsBesideTheProgram_AndTheShippedChangelog()
        {
            gateway.Run(() => OnProgram(() =>
            {
                string versions = "<UpdateAppLocal><item><VersionAppLocal><number>27</number><dateModified>01/12/2026</dateModified><changes>" +
                                  StringUtil.Base64Encode("Sửa tờ khai D02") + "</changes></VersionAppLocal></item></UpdateAppLocal>";
                // UpdateApp.xml is written beside the program with version 27 and a Base64-encoded
                // change note; FTroGiup is expected to show 27 as the new version.
                string help = Path.Combine(Application.StartupPath, "UpdateApp.xml");
                File.WriteAllText(help, versions);
                var f = new FTroGiup();
                var c = new FChangeLog();
                try
                {
                    f.Show();
                    Assert.Equal("27", Find(f, "lbmoi").Text);
                    Assert.Equal(GatewayFixture.User, Find(f, "lb").Text);
                    c.Show();
                    // Calls the changelog's idle handler directly so its text is filled in without
                    // waiting for the message loop to go idle.
                    Call(c, "Application_Idle");
                    string shown = "" + ((global::Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor)Find(c, "ufeDoccument")).Value;
                    // the local version file shipped in Config/ (vrs.xml): the program's own version
                    Assert.Contains("01/12/2026", shown);
                    Assert.Contains("Phiên bản 1.0", shown);
                }
                finally
                {
                    f.Dispose();
                    c.Dispose();
                    // The versions file is deleted in finally, so later tests do not see version
                    // 27.
                    File.Delete(help);
                }
            }));
        }

        [Fact]
        public void Feedback_FromTheMainWindow_ReachesTheGateway()
        {
            gateway.Run(() => OnProgram(() =>
            {
                // A new GUID in the text makes the match below find only this run's feedback.
                string text = "Góp ý " + Guid.NewGuid().ToString("N");
                var fill = new Timer { Interval = 200 };
                fill.Tick += (s, e) =>
                {
                    FFeedBack_New form = Application.OpenForms.OfType<FFeedBack_New>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        return;
                    }
                    fill.Stop();
                    Field(form, "hoTentxt").Text = "Nguyễn An";
                    Field(form, "sdttxt").Text = "0912345678";
                    Field(form, "emailtxt").Text = "an@congty.vn";
                    Field(form, "yKientxt").Text = text;
                    // img3_Click picks three stars, which the store shows as so_sao_danh_gia "3".
                    Call(form, "img3_Click");
                    Call(form, "guiBTN_Click");
                    form.DialogResult = DialogResult.Cancel; // a send refused leaves the form open
                };
                fill.Start();
                try
                {
                    using (var main = new FMainNew())
                    {
                        main.ChonChucNang("FFeedBack_New");
                    }
                }
                finally
                {
                    fill.Dispose();
                }
                string store = Regex.Unescape(File.ReadAllText(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "store.json")));
                Assert.Contains("\"email_lien_he\":\"an@congty.vn\",\"so_sao_danh_gia\":\"3\",\"y_kien_ghop_y\":\"" + text + "\"", store);
            }));
        }
    }
}
