/*
 * Runs system entries of the main window through FMainNew.ChonChucNang, each inside
 * SystemScreensTests.OnProgram reached by reflection. A Windows Forms timer answers the dialog an
 * entry opens by finding the first visible form of the expected type on this thread. The account
 * test changes the password through the dialog, checks the gateway login with the new and old
 * hashes, and then sets the password back. The backup test writes known text to the database file,
 * backs it up, overwrites it, restores it and compares the text. The automatic copy and update
 * screen tests run outside OnProgram; the update check runs in a separate AppDomain whose
 * configuration points at a local update server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DataObject;
using Infragistics.Win.Misc;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils;
using Security.Tests.Gateway;
using UpdateServer;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// System entries of the main window's dispatcher (FMainNew.ChonChucNang) beside SystemScreensTests, on the program's
    /// database behind the login (SystemScreensTests.OnProgram): account info and its password change against the stand-in
    /// gateway, a backup of the program's database to a chosen folder and its restore (FBackup, FRestore), the update
    /// screen against the update-server stand-in. The dialogs are answered by timers on the test's thread.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class SystemEntriesTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture gateway;

        public SystemEntriesTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        private static void OnProgram(Action step)
        {
            try
            {
                // Reuses SystemScreensTests' private OnProgram, so both classes set up the
                // database, login and message-box answering the same way.
                typeof(SystemScreensTests).GetMethod("OnProgram", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { step });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the step's own exception with its original stack trace instead of the
                // reflection wrapper, so xUnit reports the real failure.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs a dispatcher entry of the main window while <paramref name="answer"/> works the dialog of type T once shown.</summary>
        private static void FromMainWindow<T>(string entry, Action<T> answer, Action<FMainNew> then = null) where T : Form
        {
            // The timer is started before the entry runs, so it is already ticking when the entry
            // shows its dialog; each tick runs on this thread's message loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
                if (form == null)
                    return;
                // Stopping before calling answer means the dialog is worked once, even if answer
                // pumps messages and a later tick arrives.
                timer.Stop();
                answer(form);
                if (form.Visible)
                    form.DialogResult = DialogResult.Cancel; // a refused step leaves the dialog open
            };
            timer.Start();
            try
            {
                // then runs after the entry returns, while the main window still exists, so it can
                // reach controls the entry placed on it.
                using (var main = new FMainNew())
                {
                    main.ChonChucNang(entry);
                    then?.Invoke(main);
                }
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Changes the gateway password through the account dialog without a main window; the
        /// account test uses it to put the fixture's password back.
        /// </summary>
        private static void SetPassword(string oldPassword, string newPassword)
        {
            using (var form = new FThayDoiThongTinTK())
            {
                form.LoadThongTinTK();
                form.Controls.Find("txtMatKhauCu", true)[0].Text = oldPassword;
                form.Controls.Find("txtMatKhauMoi", true)[0].Text = newPassword;
                form.Controls.Find("txtNhapLaiMatKhauMoi", true)[0].Text = newPassword;
                ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
            }
        }

        [Fact]
        public void AccountInfo_FromTheMainWindow_ChangesThePasswordAtTheGateway()
        {
            gateway.Run(() => OnProgram(() =>
            {
                const string moi = "matkhaumoi03";
                string shownUser = null;
                FromMainWindow<FThayDoiThongTinTK>("ThongTinTaiKhoan",
                    form =>
                    {
                        form.Controls.Find("txtMatKhauCu", true)[0].Text = GatewayFixture.Password;
                        form.Controls.Find("txtMatKhauMoi", true)[0].Text = moi;
                        form.Controls.Find("txtNhapLaiMatKhauMoi", true)[0].Text = moi;
                        ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                    },
                    main =>
                    {
                        // The account panel is looked up in splitContainer2's client area; Single
                        // fails the test if the entry placed none or more than one there.
                        var panel = Field<UltraPanel>(main, "splitContainer2");
                        ThongTinTaiKhoan account = panel.ClientArea.Controls.OfType<ThongTinTaiKhoan>().Single();
                        shownUser = Field<Control>(account, "txtTenDangNhap").Text;
                        // The change link opens FThayDoiThongTinTK, which the timer fills with the
                        // old and new passwords.
                        account.GetType().GetMethod("lnkDoiThongTin_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(account, new object[] { null, null });
                    });
                var answer = new MessageReturn();
                // Both logins use the hash from FThayDoiThongTinTK.CreateMD5. A result with the
                // new hash and null with the old one show the gateway stored the change.
                Organization withNew = ConnectGateway.DangNhap(GatewayFixture.User, FThayDoiThongTinTK.CreateMD5(moi), ref answer);
                Organization withOld = ConnectGateway.DangNhap(GatewayFixture.User, FThayDoiThongTinTK.CreateMD5(GatewayFixture.Password), ref answer);
                // The fixture's password is restored before any assertion, so a failed assertion
                // does not leave the new password in place for later tests.
                SetPassword(moi, GatewayFixture.Password);
                Assert.Equal(GatewayFixture.User, shownUser);
                Assert.NotNull(withNew);
                Assert.Null(withOld);
            }));
        }

        [Fact]
        public void Backup_FromTheMainWindow_ToAChosenFolder_IsRestored()
        {
            gateway.Run(() => OnProgram(() =>
            {
                string db = AutoSQLiteHelper.DatabasePath;
                // The file's bytes are kept, or null if it is absent, so finally can put them back
                // or delete the file the test created.
                byte[] kept = File.Exists(db) ? File.ReadAllBytes(db) : null;
                string folder = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "sao-luu");
                Directory.CreateDirectory(folder);
                // The registered backup folder is read first so finally can write it back.
                GuiResInfoMng.Instance.ReadFromRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY, out string registered);
                try
                {
                    // Known text stands in for the database so the restore can be checked by
                    // content: the backup holds "du lieu truoc", the file is then overwritten with
                    // "du lieu sau", and after the restore the first text must be back.
                    File.WriteAllText(db, "du lieu truoc");
                    FromMainWindow<FBackup>("11187", form =>
                    {
                        Field<global::Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "ultraTexteditor_duongdan").Value = folder;
                        Field<UltraButton>(form, "btnSaoLuu").PerformClick();
                    });
                    // Single fails unless exactly one THAMGIA_*.soldalix file is in the chosen
                    // folder after the backup.
                    string backup = Directory.GetFiles(folder, "THAMGIA_*.soldalix").Single();

                    File.WriteAllText(db, "du lieu sau");
                    string listed = null;
                    FromMainWindow<FRestore>("FRestore", form =>
                    {
                        // The file name of the grid's current row is read before restoring, to
                        // compare it with the backup just made.
                        listed = Convert.ToString(Field<DataGridView>(form, "grdFileBackup").CurrentRow?.Cells["FileName"].Value);
                        Field<Button>(form, "btnPhucHoi").PerformClick();
                    });
                    Assert.Equal(Path.GetFileName(backup), listed);
                    Assert.Equal("du lieu truoc", File.ReadAllText(db));
                }
                finally
                {
                    if (kept != null) File.WriteAllBytes(db, kept); else File.Delete(db);
                    GuiResInfoMng.Instance.WriteToRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY, registered ?? "");
                }
            }));
        }

        [Fact]
        public void AutomaticCopy_OfTheDatabase_GoesToTodaysBackupFolder()
        {
            // Runs without OnProgram or the gateway, and expects BackupDatabase(false) to copy the
            // database file into a BackUp folder named for today under the startup folder.
            string db = AutoSQLiteHelper.DatabasePath;
            byte[] kept = File.Exists(db) ? File.ReadAllBytes(db) : null;
            // The folder name is today's local date as eight digits, in the order year, month,
            // day.
            string today = Path.Combine(Application.StartupPath, "BackUp", DateTime.Now.ToString("yyyyMMdd"));
            try
            {
                File.WriteAllText(db, "ban sao tu dong");
                AutoSQLiteHelper.Instance.BackupDatabase(false);
                // Earlier automatic copies may be in the same folder, so the newest by write time
                // is taken as the one this call made.
                string copy = Directory.GetFiles(today, "TT59_Auto_*").OrderBy(File.GetLastWriteTimeUtc).Last();
                Assert.Equal("ban sao tu dong", File.ReadAllText(copy));
                File.Delete(copy);
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(db, kept); else File.Delete(db);
            }
        }

        [Fact]
        public void UpdateScreen_FromTheMainWindow_ShowsTheNewVersionOfTheUpdateServer()
        {
            string served = Path.Combine(Path.GetTempPath(), "update-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(served);
            // The served app version is 99, and the test expects the screen to offer it as an
            // update.
            File.WriteAllText(Path.Combine(served, "VersionApp.xml"),
                "<UpdateApp><item><VersionApp><number>99</number><linkUrl>x</linkUrl><dateModified>01/12/2026</dateModified><changes></changes></VersionApp></item></UpdateApp>");
            File.WriteAllText(Path.Combine(served, "VersionAU.xml"), "<UpdateApp><item></item></UpdateApp>");
            // Binding a listener to port 0 lets the system choose a free port. The listener is
            // then stopped so UpdateServerHost can use that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (var server = new UpdateServerHost(served, port))
            {
                // a program whose .config points at the update server (appSettings linkXML, linkXMLAU, as AutoUpdateJALRERO.exe.config's)
                string config = Path.Combine(served, "client.config");
                File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"linkXML\" value=\"" + server.BaseUrl +
                    "VersionApp.xml\" /><add key=\"linkXMLAU\" value=\"" + server.BaseUrl + "VersionAU.xml\" /></appSettings></configuration>");
                // A separate AppDomain is needed because appSettings are read from the domain's
                // configuration file, which is fixed when the domain is created.
                AppDomain client = AppDomain.CreateDomain("update-client", null,
                    new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                // Values cross the domain boundary only through SetData and GetData: "folder" goes
                // in, and "info" and "offered" come back.
                client.SetData("folder", served);
                client.DoCallBack(ShowUpdateScreen);
                // The label text is passed as the assertion message, so a failure shows what the
                // screen reported.
                Assert.True((bool)client.GetData("offered"), (string)client.GetData("info"));
            }
            // Cleanup is best effort; an IOException, such as a file still in use, is ignored.
            try { Directory.Delete(served, true); } catch (IOException) { }
        }

        private static void ShowUpdateScreen()
        {
            // Runs inside the client domain, so it opens its own database and context there. Idle
            // handlers left in the domain are dropped before and after.
            IdleHandlers.DropLeftOver();
            Services.DataServicesTests.OpenProgramDatabase(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "db.v6"));
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, IdDonVi = "DV-01", MaDonVi = "TA0001A" });
            try
            {
                FromMainWindow<FrmUpdate>("11186", form =>
                {
                    // the check the dialog runs once idle (Application.Idle), as the message loop would
                    form.GetType().GetMethod("Handle_Shown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    // the check runs on a thread of its own and shows its answer on the dialog, which keeps answering meanwhile
                    string waiting = form.Controls.Find("lblInfo", true)[0].Text;
                    // Waits up to 60 seconds for lblInfo to change from its waiting text. Messages
                    // are pumped meanwhile, so the background check can post its result to the
                    // dialog.
                    for (DateTime until = DateTime.Now.AddSeconds(60); form.Controls.Find("lblInfo", true)[0].Text == waiting && DateTime.Now < until; System.Threading.Thread.Sleep(10))
                        Application.DoEvents();
                    AppDomain.CurrentDomain.SetData("info", form.Controls.Find("lblInfo", true)[0].Text);
                    // The test treats a visible btnUpdate as the screen offering the new version.
                    AppDomain.CurrentDomain.SetData("offered", Field<Button>(form, "btnUpdate").Visible);
                    form.DialogResult = DialogResult.Cancel;
                });
            }
            finally
            {
                IdleHandlers.DropLeftOver();
                // Clearing the context and resetting NHibernate in finally leaves the client
                // domain's state empty even if the dialog step throws.
                CurrentContext.Clear();
                LORSANIA.Data.NHibernateSessionManager.Instance.Reset();
                LORSANIA.Data.NHibernateSessionManager.Instance.CustomConfigHandler = null;
            }
        }
    }
}
