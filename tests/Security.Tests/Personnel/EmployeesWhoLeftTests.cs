/*
 * Tests the list of employees whose amnd_state is "Nghi" for unit DV-01, on a database of its own
 * per test. Seed stores employees with a given state. ClickAndConfirm calls the grid's cell-button
 * handler by reflection while a 100 ms timer presses the first "Yes" button it finds, so the
 * blocking confirmation gets closed. One test restores one employee and deletes another, checking
 * both the grid and the service. The other test clicks the export button, types a temp path into
 * the save dialog, and reads the written workbook with NPOI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Interfaces595;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The list of employees who left (UcNhanSuNghi) under Xvfb, on the business database and IoC of DataServicesTests.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeesWhoLeftTests : IDisposable
    {
        private const string Unit = "DV-01";

        /// <summary>
        /// Created by a field initializer, before the constructor resolves the employee service
        /// from IoC.
        /// </summary>
        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsLaoDongService _employees;

        public EmployeesWhoLeftTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A" });
            _employees = IoC.Resolve<InsLaoDongService>();
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            _database.Dispose();
        }

        private nsLaoDong Seed(string name, string state)
        {
            // A null state keeps the employee off this list, as "Trần Thị Làm" shows in both
            // tests.
            return _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = name, NgaySinh = "01/02/1990", GioiTinh = 1, amnd_state = state });
        }

        /// <summary>Clicks the cell button of <paramref name="column"/> on the row of <paramref name="name"/> and answers Yes.</summary>
        private static void ClickAndConfirm(UcNhanSuNghi list, UltraGrid grid, string name, string column)
        {
            // Single throws unless exactly one row carries that name.
            UltraGridRow row = grid.Rows.Cast<UltraGridRow>().Single(r => ((LaoDongView)r.ListObject).HoTen == name);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    // Removing "&" lets a mnemonic caption such as "&Yes" match.
                    Button yes = form.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes");
                    if (yes == null) continue;
                    // Stopping before the click keeps a later tick from pressing a second button.
                    timer.Stop();
                    yes.PerformClick();
                    return;
                }
            };
            timer.Start();
            try
            {
                // The handler blocks while its confirmation is open, so this call returns only
                // after the timer has answered it.
                typeof(UcNhanSuNghi).GetMethod("uGrid_ClickCellButton", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(list, new object[] { grid, new CellEventArgs(row.Cells[column]) });
            }
            finally { timer.Dispose(); }
        }

        private static string[] Names(UltraGrid grid)
        {
            // Sorted so the asserts do not depend on grid order; "Lê Văn Bình" comes before
            // "Nguyễn Văn An".
            return grid.Rows.Cast<UltraGridRow>().Select(r => ((LaoDongView)r.ListObject).HoTen).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void Restore_BringsTheEmployeeBackToTheActiveList_AndDeleteRemovesOne()
        {
            nsLaoDong an = Seed("Nguyễn Văn An", "Nghi");
            nsLaoDong binh = Seed("Lê Văn Bình", "Nghi");
            Seed("Trần Thị Làm", null);

            using (var list = new UcNhanSuNghi())
            {
                UltraGrid grid = (UltraGrid)typeof(UcNhanSuNghi).GetField("uGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                // Only the two "Nghi" employees are listed; the employee with a null state is left
                // out.
                Assert.Equal(new[] { "Lê Văn Bình", "Nguyễn Văn An" }, Names(grid));

                ClickAndConfirm(list, grid, "Nguyễn Văn An", "Restore");
                Assert.Equal(new[] { "Lê Văn Bình" }, Names(grid));
                // The restored employee now comes back from the active-employee search.
                Assert.Contains(an.ID, _employees.SearchDataActive(Unit, "", "", 1, 50, out int total).Select(x => x.ID));

                ClickAndConfirm(list, grid, "Lê Văn Bình", "Delete");
                Assert.Empty(Names(grid));
                // Getbykey returns null, so delete removes the record itself, not just its state.
                Assert.Null(_employees.Getbykey(binh.ID));
            }
        }

        [Fact]
        public void ExportButton_WritesTheEmployeesWhoLeftWithTheirDepartmentIntoACopyOfTheTemplate()
        {
            // The returned department code is stored on the employee, and the export has to turn
            // it back into the name "Kế toán".
            string department = IoC.Resolve<InsPhongBan595Service>().TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            nsLaoDong an = Seed("Nguyễn Văn An", "Nghi");
            an.MaPhongBan = department;
            _employees.Update(an);
            Seed("Trần Thị Làm", null);
            string target = Path.Combine(Path.GetTempPath(), "nghi-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var boxes = new List<string>();
            // Each dialog is handled once; if it is still open at a later tick, the tick leaves it
            // alone.
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && f.Modal);
                if (top == null || !answered.Add(top)) return;
                // The Save button can sit inside nested containers, so it is searched among all
                // descendants; other boxes use their first top-level button.
                Button save = Descendants(top).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                Button first = top.Controls.OfType<Button>().FirstOrDefault();
                if (save != null)
                {
                    // The exact-type check leaves out controls derived from ComboBox; the DropDown
                    // style picks the editable file-name box.
                    Descendants(top).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                    top.BeginInvoke(new Action(save.PerformClick)); // after the tick: Mono fires no tick while one runs (see EmployeeGridTests)
                }
                else if (first != null)
                {
                    boxes.Add(top.Text);
                    first.PerformClick();
                }
            };
            try
            {
                using (var list = new UcNhanSuNghi())
                {
                    timer.Start();
                    ((global::Infragistics.Win.Misc.UltraButton)typeof(UcNhanSuNghi).GetField("btnXuatExcel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list)).PerformClick();
                }
                // Only the message box after saving is recorded; the save dialog is handled in the
                // other branch and adds nothing.
                Assert.Equal(new[] { "Thông báo" }, boxes);
                ISheet sheet;
                using (var file = File.OpenRead(target))
                    sheet = new XSSFWorkbook(file).GetSheet("HoSo");
                // Row 0 holds the headers, row 1 the one employee who left with the department
                // name in column 35, and row 2 is absent, so the active employee was not exported.
                Assert.Equal("HoTen", sheet.GetRow(0).GetCell(2).StringCellValue);
                Assert.Equal("Nguyễn Văn An", sheet.GetRow(1).GetCell(2).StringCellValue);
                Assert.Equal("Kế toán", sheet.GetRow(1).GetCell(35).StringCellValue);
                Assert.Null(sheet.GetRow(2));
            }
            finally
            {
                timer.Dispose();
                // File.Delete does not throw when the file was never written.
                File.Delete(target);
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks the tree recursively, yielding each control before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
