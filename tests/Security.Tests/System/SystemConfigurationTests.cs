using System;
using System.Collections.Generic;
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
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// System configuration (FCauHinhHeThong) on the program's database: the choices are saved in cfgThongTinChung and
    /// shown again by a new screen; an entry its own validation refuses is not saved. Runs under Xvfb.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class SystemConfigurationTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-config-" + Guid.NewGuid().ToString("N") + ".v6");
        private readonly List<string> _messages = new List<string>();
        private readonly Timer _closer = new Timer { Interval = 100 };

        public SystemConfigurationTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
            AppDomain.CurrentDomain.FirstChanceException += (s, e) => File.AppendAllText("/tmp/art-hangs-fce.txt", "T" + System.Threading.Thread.CurrentThread.ManagedThreadId + " " + e.Exception + "\n" + Environment.StackTrace + "\n-----\n");
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A" });
            // every message box the screen shows is noted and answered with its first button
            _closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    Button b = form.Controls.OfType<Button>().FirstOrDefault();
                    if (b == null || form is FCauHinhHeThong) continue;
                    _messages.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                    b.PerformClick();
                }
            };
            _closer.Start();
        }

        public void Dispose()
        {
            _closer.Dispose();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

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
            typeof(FCauHinhHeThong).GetMethod("btnLuuThay_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        private static cfgThongTinChung Saved()
        {
            return (cfgThongTinChung)IoC.Resolve<IcfgThongTinChungService>().GetByIdDonVi("DV-01");
        }

        [Fact]
        public void Save_KeepsTheChoicesInCfgThongTinChung_AndANewScreenShowsThem()
        {
            using (var f = new FCauHinhHeThong())
            {
                Show(f);
                Field<UltraOptionSet>(f, "optPhuongThucNhap").CheckedIndex = 2;
                Field<UltraOptionSet>(f, "optCachTinhLuong").CheckedIndex = 1;
                UltraCombo vung = Field<UltraCombo>(f, "cboMucLuongToiThieuVung");
                vung.SelectedRow = vung.Rows[2];
                Field<UltraComboEditor>(f, "cboNganhNghe").Value = "Hợp tác xã";
                Save(f);
            }

            cfgThongTinChung cfg = Saved();
            Assert.NotNull(cfg);
            Assert.Equal("VUNG3", cfg.ma_vung);
            Assert.Equal("Hợp tác xã", cfg.ma_nghanh_nghe);
            Assert.Equal(2340000d, cfg.muc_luong_co_so);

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
            using (var f = new FCauHinhHeThong())
            {
                Show(f);
                Field<UltraOptionSet>(f, "optPhuongThucNhap").CheckedIndex = 1;
                UltraCombo vung = Field<UltraCombo>(f, "cboMucLuongToiThieuVung");
                vung.SelectedRow = vung.Rows[0];
                Save(f);
            }
            Assert.Null(Saved());
        }
    }
}
