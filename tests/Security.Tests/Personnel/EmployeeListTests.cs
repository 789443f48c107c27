using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Interfaces595;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The employee list of the main window (UcNhanSu595) under Xvfb, on the business database and IoC of DataServicesTests.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeeListTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsLaoDongService _employees;
        private readonly Form _host = new Form();

        public EmployeeListTests()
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

        private static T Field<T>(object owner, string name)
        {
            return (T)typeof(UcNhanSu595).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string[] Names(UltraGrid grid)
        {
            return grid.Rows.Cast<UltraGridRow>().Select(r => ((NsLaoDongModel)r.ListObject).HoTen).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void List_ShowsTheUnitsEmployeesAndSearchesByKeyword()
        {
            foreach (string name in new[] { "Nguyễn Văn An", "Trần Thị Anh", "Lê Văn Bình" })
                _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = name, NgaySinh = "01/02/1990", GioiTinh = 1 });
            _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = "DV-02", HoTen = "Phạm An Khác", NgaySinh = "01/02/1990", GioiTinh = 1 });

            var list = new UcNhanSu595 { Dock = DockStyle.Fill };
            _host.Controls.Add(list);
            _host.Show();
            Application.DoEvents();

            UltraGrid grid = Field<UltraGrid>(list, "grvDanhSach");
            Assert.Equal(new[] { "Lê Văn Bình", "Nguyễn Văn An", "Trần Thị Anh" }, Names(grid));
            Assert.Equal("Tổng số: 3", Field<UltraLabel>(list, "lbTitleCount").Text);

            Field<UltraTextEditor>(list, "txtKeyWord").Text = "An";
            Field<UltraButton>(list, "btnSearch").PerformClick();
            Application.DoEvents();

            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Anh" }, Names(grid));
        }

        [Fact]
        public void Delete_RemovesTheTickedEmployeeAfterConfirmation()
        {
            nsLaoDong an = _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1 });
            _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Lê Văn Bình", NgaySinh = "01/02/1990", GioiTinh = 1 });
            var list = new UcNhanSu595 { Dock = DockStyle.Fill };
            _host.Controls.Add(list);
            _host.Show();
            Application.DoEvents();
            UltraGrid grid = Field<UltraGrid>(list, "grvDanhSach");
            grid.Rows.Cast<UltraGridRow>().Select(r => (NsLaoDongModel)r.ListObject).Single(x => x.HoTen == "Nguyễn Văn An").chon = true;

            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Button yes = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Có");
                if (yes == null) return;
                timer.Stop();
                yes.PerformClick();
            };
            timer.Start();
            try { Field<UltraButton>(list, "btnDelete").PerformClick(); }
            finally { timer.Dispose(); }
            Application.DoEvents();

            Assert.Equal(new[] { "Lê Văn Bình" }, Names(grid));
            Assert.Equal(0, _employees.Query.Count(x => x.ID == an.ID));
        }
    }
}
