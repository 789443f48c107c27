using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleKetXuat;
using JALRERO.Frm.ModuleNhanSu;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// The main window FMainNew as the login opens it after a successful login (the context is set first), on the program's
    /// database under Xvfb: its dispatcher puts the screen a menu entry names into the work panel.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class MainWindowTests : IDisposable
    {
        private readonly DataServicesTests _database = new DataServicesTests();

        public MainWindowTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            _database.Dispose();
        }

        [Fact]
        public void MenuEntries_OpenTheirScreensInTheWorkPanel()
        {
            using (var main = new FMainNew())
            {
                var panel = (UltraPanel)typeof(FMainNew).GetField("splitContainer2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);

                main.ChonChucNang("KetXuat595");
                Assert.Single(panel.ClientArea.Controls.OfType<KetXuat595>());

                main.ChonChucNang("7287");
                Assert.Single(panel.ClientArea.Controls.OfType<UcNhanSuNghi>());
                Assert.Empty(panel.ClientArea.Controls.OfType<KetXuat595>());
            }
        }
    }
}
