using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The editable employee grid (UCNhanSu_Grid) under Xvfb, on the business database and IoC of DataServicesTests:
    /// it loads the unit's page when shown, writes inserted rows when the panel closes, marks an employee as left.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeeGridTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsLaoDongService _employees;
        private readonly Form _host = new Form();
        private UCNhanSu_Grid _grid;

        public EmployeeGridTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A" });
            _employees = IoC.Resolve<InsLaoDongService>();
        }

        public void Dispose()
        {
            _host.Dispose();
            CurrentContext.Clear();
            _database.Dispose();
        }

        private nsLaoDong Seed(string name, string unit = Unit)
        {
            return _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = unit, HoTen = name, NgaySinh = "01/02/1990", GioiTinh = 1 });
        }

        /// <summary>The grid as the main window shows it: created, docked in a panel of a shown form.</summary>
        private UltraGrid Show()
        {
            _grid = new UCNhanSu_Grid { Dock = DockStyle.Fill };
            _host.Controls.Add(_grid);
            _host.Show();
            Application.DoEvents();
            return (UltraGrid)typeof(UCNhanSu_Grid).GetField("ultraGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_grid);
        }

        private static string[] Names(UltraGrid grid)
        {
            return grid.Rows.Cast<UltraGridRow>().Select(r => ((NsLaoDongModel)r.ListObject).HoTen).ToArray();
        }

        [Fact]
        public void InsertedRow_IsWrittenWhenThePanelCloses()
        {
            Seed("Nguyễn Văn An");
            Seed("Trần Thị Khác", "DV-02");

            UltraGrid grid = Show();
            Assert.Equal(new[] { "Nguyễn Văn An" }, Names(grid));

            grid.ActiveRow = grid.Rows[0];
            UltraGridRow row = _grid.InsertRowGrid();
            row.Cells["HoTen"].Value = "Lê Văn Bình";
            row.Cells["NgaySinh"].Value = "03/04/1995";
            grid.UpdateData();

            _grid.SaveDataBeforeClose();

            nsLaoDong saved = _employees.Query.Where(x => x.ToChucID == Unit).ToList().Single(x => x.HoTen == "Lê Văn Bình");
            Assert.Equal("03/04/1995", saved.NgaySinh);
            Assert.Equal(2, _employees.Query.Count(x => x.ToChucID == Unit));
        }

        [Fact]
        public void EmployeeMarkedAsLeft_LeavesTheActiveList()
        {
            nsLaoDong an = Seed("Nguyễn Văn An");
            Seed("Lê Văn Bình");
            UltraGrid grid = Show();
            Assert.Equal(2, grid.Rows.Count);

            typeof(UCNhanSu_Grid).GetMethod("CapNhatNghiViec", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_grid, new object[] { an.ID });
            Application.DoEvents();

            Assert.Equal("Nghi", _employees.Query.Where(x => x.ID == an.ID).Select(x => x.amnd_state).Single());
            Assert.Equal(new[] { "Lê Văn Bình" }, Names(grid));
        }
    }
}
