/*
 * Tests the system configuration screen by reaching its private controls and handlers through
 * reflection. Each test opens a fresh program database and sets the context for the gateway's
 * account and unit DV-01. It then shows the screen, runs its idle handler, sets the option sets
 * and combos, and invokes the save handler. Afterwards it reads cfgThongTinChung back for DV-01.
 * The first test also logs in at the gateway to check the industry got there, and opens a second
 * screen to see the choices reloaded. A timer on the test's thread clicks the first button of
 * every other form, so message boxes never block a step.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using LORSANIA.Data;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// System configuration (FCauHinhHeThong) on the program's database: the choices are saved in cfgThongTinChung and
    /// shown again by a new screen; an entry its own validation refuses is not saved. The screen reads the unit's account
    /// from the gateway and sends it the industry, so it runs in the gateway client's domain (GatewayFixture). Runs under Xvfb.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class SystemConfigurationTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture gateway;

        public SystemConfigurationTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>Runs a step on the program's database, logged in as the gateway's account, answering each message box the screen shows with its first button.</summary>
        private static void OnProgram(Action step)
        {
            // Each run gets its own database file, named by a new GUID under the fixture's folder,
            // so a row saved by one test cannot be read by the next.
            DataServicesTests.OpenProgramDatabase(Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N") + ".v6"));
            // IdDonVi DV-01 is the same key Saved looks up, so the saved row is found only if the
            // screen stores it under the context's unit.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User, MatKhauMaHoa = (string)AppDomain.CurrentDomain.GetData("password"), IdDonVi = "DV-01", MaDonVi = "TA0001A" });
            // A Windows Forms timer ticks on this thread's message loop, so it fires only while
            // the step pumps messages, for example inside a message box.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // Forms owned by another thread are skipped. The list is copied first because
                // clicking a button can close a form and change OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    Button b = form.Controls.OfType<Button>().FirstOrDefault();
                    // The configuration screen itself is excluded; otherwise its own first button
                    // would be clicked every 100 ms.
                    if (b != null && !(form is FCauHinhHeThong))
                        b.PerformClick();
                }
            };
            closer.Start();
            try
            {
                step();
            }
            finally
            {
                // The cleanup runs in finally, so the next test in the NHibernateSessionManager
                // collection can open its own database even after a failed step.
                closer.Dispose();
                NHibernateSessionManager.Instance.Reset();
                NHibernateSessionManager.Instance.CustomConfigHandler = null;
            }
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null, and
        /// the call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(FCauHinhHeThong f, string name)
        {
            return (T)typeof(FCauHinhHeThong).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>Shows the screen and lets it do what it does when the message loop first goes idle (it reads the unit's account from the gateway).</summary>
        private static void Show(FCauHinhHeThong f)
        {
            f.Show();
            typeof(FCauHinhHeThong).GetMethod("HandleIdleEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        private static void Save(FCauHinhHeThong f)
        {
            // The click handler is invoked directly. Any exception it throws reaches the test
            // wrapped in TargetInvocationException.
            typeof(FCauHinhHeThong).GetMethod("btnLuuThay_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        private static cfgThongTinChung Saved()
        {
            // Returns null when no configuration row exists for DV-01, which is what the refusal
            // test expects.
            return (cfgThongTinChung)IoC.Resolve<IcfgThongTinChungService>().GetByIdDonVi("DV-01");
        }

        [Fact]
        public void Save_KeepsTheChoicesInCfgThongTinChung_AndANewScreenShowsThem()
        {
            gateway.Run(() => OnProgram(SaveAndShowAgain));
        }

        private static void SaveAndShowAgain()
        {
            using (var f = new FCauHinhHeThong())
            {
                Show(f);
                Field<UltraOptionSet>(f, "optPhuongThucNhap").CheckedIndex = 2;
                Field<UltraOptionSet>(f, "optCachTinhLuong").CheckedIndex = 1;
                UltraCombo vung = Field<UltraCombo>(f, "cboMucLuongToiThieuVung");
                // Rows[2] is the third region row; the assertions below expect it stored as VUNG3
                // with a base wage of 2340000.
                vung.SelectedRow = vung.Rows[2];
                Field<UltraComboEditor>(f, "cboNganhNghe").Value = "Hợp tác xã";
                Save(f);
            }

            cfgThongTinChung cfg = Saved();
            Assert.NotNull(cfg);
            Assert.Equal("VUNG3", cfg.ma_vung);
            Assert.Equal("Hợp tác xã", cfg.ma_nghanh_nghe);
            Assert.Equal(2340000d, cfg.muc_luong_co_so);
            var answer = new MessageReturn();
            // A new login at the gateway checks that the industry was sent there as well, not only
            // stored in the local database.
            Assert.Equal("Hợp tác xã", ConnectGateway.DangNhap(GatewayFixture.User, CurrentContext.ThongTinChung.MatKhauMaHoa, ref answer).ma_nganh_nghe);

            // A second screen loads only from what was saved, so matching values show the choices
            // outlived the first screen instance.
            using (var again = new FCauHinhHeThong())
            {
                Show(again);
                Assert.Equal(2, Field<UltraOptionSet>(again, "optPhuongThucNhap").CheckedIndex);
                Assert.Equal(1, Field<UltraOptionSet>(again, "optCachTinhLuong").CheckedIndex);
                Assert.Equal("Hợp tác xã", Field<UltraComboEditor>(again, "cboNganhNghe").Value);
                Assert.Equal("VUNG3", ((JALRERO.Frm.Base.MucLuongToiThieuVung)Field<UltraCombo>(again, "cboMucLuongToiThieuVung").SelectedRow.ListObject).MaVung);
            }
        }

        [Fact]
        public void Save_WithoutAnIndustry_IsRefusedAndNothingIsSaved()
        {
            gateway.Run(() => OnProgram(SaveWithoutAnIndustry));
        }

        private static void SaveWithoutAnIndustry()
        {
            using (var f = new FCauHinhHeThong())
            {
                Show(f);
                Field<UltraOptionSet>(f, "optPhuongThucNhap").CheckedIndex = 1;
                UltraCombo vung = Field<UltraCombo>(f, "cboMucLuongToiThieuVung");
                // The industry combo is left unset, so the screen's validation must refuse the
                // save; a null from Saved shows nothing was written.
                vung.SelectedRow = vung.Rows[0];
                Save(f);
            }
            Assert.Null(Saved());
        }
    }
}
