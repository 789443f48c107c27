/*
 * Drives the tkC70aHD screen against a fresh database file for each test. Each test builds the
 * screen through Open, which first copies the grid column settings beside Application.StartupPath
 * and then parents the screen to an owner form. The test then calls LoadForm and either adds rows
 * to the bound list or types into the DataGridView inside the grid, and finally checks what a
 * C70aHD_Model_595_Service built on the same batch reads back after the session is closed. The
 * constructor opens the database and sets up the reference lists and NHibernate on that file.
 * Dispose resets the process-wide session manager and deletes the file. The private leave-day
 * count TinhSoNgayNghi is reached by reflection through LeaveDays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai595;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Claims
{
    /// <summary>
    /// The C70a-HD screen as the batch host creates it (with the batch and its form), on the program's database: its rows,
    /// its save, and the leave-day count of a row (tkC70aHD.RowEvents.cs). Runs under Xvfb.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class ClaimScreenTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives each test instance its own file under the temp folder, so
        /// no test sees rows another test saved.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-claimscreen-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// The screen is opened on this batch, and each read-back service is built from the same
        /// object. Unit DV-01 matches the employee registered in
        /// PickedRows_KeepTheirEmployeeWhenTheirNameCellIsClicked.
        /// </summary>
        private readonly tkDotKeKhai _batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", thang = 5, nam = 2024 };
        /// <summary>
        /// The screen is a control and is added to this form. Tests that click or type call
        /// _owner.Show() first, so the grid is live and processes events.
        /// </summary>
        private readonly Form _owner = new Form();

        public ClaimScreenTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
            // The screen's look-up lists come from the reference-list database the program's start makes.
            NHibernateSessionManager.Instance.Reset();
            // The reference lists are set up before NHibernate is pointed at this test's file.
            // Both calls follow the Reset, so they register on a cleared session manager rather
            // than on the one OpenProgramDatabase left.
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(_db);
        }

        public void Dispose()
        {
            _owner.Dispose();
            NHibernateSessionManager.Instance.Reset();
            // The session manager is a singleton shared by all tests, so its sessions and custom
            // configuration are cleared before the next test sets up its own.
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // A file that is still held open is left behind rather than failing the test.
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>
        /// The grids' column settings ship beside the program (Application.StartupPath), which under the test host is the
        /// host's folder: they are put there as well.
        /// </summary>
        internal static void ShipColumnSettings()
        {
            // CreateDirectory does nothing when the folder already exists, and Copy overwrites, so
            // calling this once per Open is harmless.
            string target = Path.Combine(Application.StartupPath, "MauToKhai595");
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MauToKhai595")))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
        }

        private tkC70aHD Open()
        {
            ShipColumnSettings();
            // Activator.CreateInstance picks the constructor that takes a tkDotKeKhai and a
            // tkDotKeKhai_ToKhai from the argument types. The form record is tied to the batch
            // through dot_ke_khai_id.
            var screen = (tkC70aHD)Activator.CreateInstance(typeof(tkC70aHD), _batch, new tkDotKeKhai_ToKhai { dot_ke_khai_id = _batch.ID });
            // Adding the screen gives it its parent before any test calls LoadForm.
            _owner.Controls.Add(screen);
            return screen;
        }

        private byte? LeaveDays(tkC70aHD screen, string from, string to, string restDays)
        {
            // TinhSoNgayNghi is non-public, so it is found by name with instance and non-public
            // flags. If it is renamed, GetMethod returns null and the Invoke below throws
            // NullReferenceException.
            MethodInfo count = typeof(tkC70aHD).GetMethod("TinhSoNgayNghi", BindingFlags.Instance | BindingFlags.NonPublic);
            // The arguments are two dd/MM/yyyy dates, the rest-day codes and null as the fourth
            // argument. A null result means no count could be given;
            // LeaveDays_NoneForBadOrReversedDatesOrMoreThan255Days lists those cases.
            return (byte?)count.Invoke(screen, new object[] { from, to, restDays, null });
        }

        [Fact]
        public void Screen_RowsEnteredForTwoEmployeesAreSavedWithTheBatch()
        {
            tkC70aHD screen = Open();
            screen.LoadForm();
            // The binding source holds the screen's own List<C70aHD_595_Model>. Rows added to it
            // here are saved by SaveData just as rows entered through the grid would be.
            var rows = (List<C70aHD_595_Model>)screen.GetBindingSource.DataSource;
            // A new batch on an empty database starts with no rows.
            Assert.Empty(rows);
            // 06/05 to 08/05 spans three dates. The SoNgayDonViDeNghi of 3 is the value the last
            // assertion expects back.
            rows.Add(new C70aHD_595_Model { HoTen = "Nguyen Van Om", LoaiCheDo = "1", LoaiDeNghi = "1", TuNgayDonViDeNghi = "06/05/2024", DenNgayDonViDeNghi = "08/05/2024", SoNgayDonViDeNghi = 3 });
            rows.Add(new C70aHD_595_Model { HoTen = "Tran Thi Sinh", LoaiCheDo = "2", LoaiDeNghi = "1", TuNgayDonViDeNghi = "01/05/2024", DenNgayDonViDeNghi = "31/10/2024" });

            Assert.True(screen.SaveData());
            // Closing the session makes LoadData below run in a new session. It then reads what
            // was written, not objects the screen's session still holds.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            var saved = (List<C70aHD_595_Model>)new C70aHD_Model_595_Service(_batch).LoadData("");
            // Names are sorted before they are compared, so the test does not depend on the order
            // of the saved rows.
            Assert.Equal(new[] { "Nguyen Van Om", "Tran Thi Sinh" }, saved.Select(r => r.HoTen).OrderBy(n => n));
            Assert.Equal(3, saved.Single(r => r.HoTen == "Nguyen Van Om").SoNgayDonViDeNghi);
        }

        [Fact]
        public void SavedTwice_TheRowAndItsBirthPaperAreKeptOnce()
        {
            tkC70aHD screen = Open();
            // The owner is shown before LoadForm, so the screen runs live, as it does in the batch
            // host.
            _owner.Show();
            screen.LoadForm();
            var rows = (List<C70aHD_595_Model>)screen.GetBindingSource.DataSource;
            // The row carries one birth paper (GCS_NoiDung_595) naming the mother. The final
            // assertion checks that this paper is stored exactly once.
            rows.Add(new C70aHD_595_Model { HoTen = "Tran Thi Sinh", LoaiCheDo = "2", LoaiDeNghi = "1",
                GCS_NoiDung_595 = new List<JALRERO.Core595.Domain.GCS.GCS_NoiDung_595_View> { new JALRERO.Core595.Domain.GCS.GCS_NoiDung_595_View { HoTenMe = "Tran Thi Sinh" } } });
            // A List<T> raises no change notice, so ResetBindings(false) makes the grid reread the
            // list and show the added row.
            screen.GetBindingSource.ResetBindings(false);
            // the batch host's save: the form saves and shows its saved rows again
            Assert.True(screen.Save());
            // The second Save works on the rows the first Save showed again. A row or paper
            // duplicated by re-saving would appear at this point.
            Assert.True(screen.Save());

            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            var saved = (List<C70aHD_595_Model>)new C70aHD_Model_595_Service(_batch).LoadData("");
            // Single() throws on two rows or on two papers, so this one line checks both.
            Assert.Equal("Tran Thi Sinh", saved.Single().GCS_NoiDung_595.Single().HoTenMe);
        }

        private static global::Infragistics.Win.UltraWinGrid.UltraGrid Grid(Control screen)
        {
            // Find with searchAllChildren true searches nested containers. Single() fails if there
            // is no control named ugDanhSach or more than one.
            return (global::Infragistics.Win.UltraWinGrid.UltraGrid)screen.Controls.Find("ugDanhSach", true).Single();
        }

        [Fact]
        public void Grid_ShowsTheFormsColumnsUnderTheirCaptions()
        {
            tkC70aHD screen = Open();
            screen.LoadForm();
            // Band 0 holds the row columns. Their captions and hidden flags come from the column
            // settings Open copied.
            var columns = Grid(screen).DisplayLayout.Bands[0].Columns;
            Assert.False(columns["TuNgayDonViDeNghi"].Hidden);
            // StartsWith is used because the caption may carry further text after these words.
            Assert.StartsWith("Từ ngày đơn vị đề nghị", columns["TuNgayDonViDeNghi"].Header.Caption);
            Assert.False(columns["SoNgayDonViDeNghi"].Hidden);
            Assert.True(columns["ID"].Hidden);
            // The XNDT header's Tag names the HoSoHuongCheDo dialogs.
            // ClickOnThePapersCell_OpensTheSavedPaper looks for a FormDialogBase under that same
            // name.
            Assert.Equal("JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo", columns["XNDT"].Header.Tag);
        }

        [Fact]
        public void ClickOnThePapersCell_OpensTheSavedPaper()
        {
            // XNDT = "1" marks the row as having its XNDT paper, and that paper is saved with the
            // row. The click should then open this stored paper.
            var row = new C70aHD_595_Model { HoTen = "Ngo Van Dieu", LoaiCheDo = "1", LoaiDeNghi = "1", XNDT = "1",
                XNDT_NoiDung_595 = new JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595 { HoTen = "Ngo Van Dieu" },
                // the adoption dialog, made with every row, formats an empty paper's dates by a hidden string: the row has one
                NNC_NoiDung_595 = new JALRERO.Core595.Domain.NNC.NNC_NoiDung_595 { SoTrichLuc = "TL-1" } };
            string message;
            // The row is stored through the service before the screen opens, so LoadForm finds a
            // saved row and a saved paper. If Update fails, the assertion shows its message.
            Assert.True(new C70aHD_Model_595_Service(_batch).Update(new Dictionary<int, List<Guid>>(), new List<C70aHD_595_Model> { row }, null, null, out message), message);
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);

            tkC70aHD screen = Open();
            _owner.Show();
            screen.LoadForm();
            var grid = Grid(screen);
            // The click is sent to the DataGridView inside the grid, the view a user actually
            // clicks.
            var view = grid.Controls.OfType<DataGridView>().First();
            // DoEvents lets the shown form finish its layout and binding before the click.
            Application.DoEvents();
            var shown = new List<string>();
            // The assertion right after the click can only pass if the click opens a modal dialog.
            // The WinForms timer ticks inside that dialog's message loop, records the dialog's
            // type name and closes it, which lets the click call return.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms before any of them closes. Closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.OfType<JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo.FormDialogBase>().ToList())
                {
                    shown.Add(f.GetType().Name);
                    f.Close();
                }
            };
            // The timer is disposed in the finally block even if the click throws, so it cannot go
            // on closing forms opened by later tests.
            timer.Start();
            try
            {
                // OnCellClick is protected, so it is invoked by reflection to raise CellClick on
                // row 0 of the XNDT column, as a mouse click would.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns["XNDT"].Index, 0) });
            }
            finally { timer.Dispose(); }
            // frmDT05_XNDT is the dialog expected for a row whose XNDT paper is saved.
            Assert.Contains("frmDT05_XNDT", shown);
        }

        /// <summary>
        /// Enters text the way a user would rather than setting the model directly. It moves the
        /// current cell to column key of the given row and opens the cell for editing, failing with
        /// the column name if that is refused. It then writes into the editing control, and EndEdit
        /// pushes the text through the view's parse and commit into the bound row.
        /// </summary>
        private static void Type(DataGridView view, int row, string key, string text)
        {
            view.CurrentCell = view[view.Columns[key].Index, row];
            Assert.True(view.BeginEdit(true), key);
            view.EditingControl.Text = text;
            view.EndEdit();
        }

        /// <summary>The screen with one new row, and the grid's view the user types into.</summary>
        private DataGridView OpenWithANewRow(out tkC70aHD screen)
        {
            screen = Open();
            _owner.Show();
            screen.LoadForm();
            var grid = Grid(screen);
            // AddNew on band 0 adds one empty row to the bound list. The typing tests then address
            // it as row 0.
            grid.DisplayLayout.Bands[0].AddNew();
            // DoEvents lets the new row reach the view before the view is returned.
            Application.DoEvents();
            return grid.Controls.OfType<DataGridView>().First();
        }

        [Fact]
        public void TypedRow_ItsLeaveDaysFillFromItsDates()
        {
            tkC70aHD screen;
            var view = OpenWithANewRow(out screen);
            // The regime is typed before the dates, so it is in place when the dates fill the
            // row's other cells.
            Type(view, 0, "LoaiCheDo", "3");
            Type(view, 0, "HoTen", "Le Van Suc");
            Type(view, 0, "TuNgayDonViDeNghi", "06/05/2024");
            Type(view, 0, "DenNgayDonViDeNghi", "12/05/2024");

            var row = ((List<C70aHD_595_Model>)screen.GetBindingSource.DataSource).Single();
            // LoaiDeNghi and LoaiCheDo are joined into one string. "13" expects LoaiDeNghi 1,
            // filled in by the screen, and LoaiCheDo 3, as typed.
            Assert.Equal("13", row.LoaiDeNghi + row.LoaiCheDo);
            // No rest days were typed. Monday 06/05 to Sunday 12/05 is seven dates, and the
            // default rest code removes one of them, giving 6, the same as
            // LeaveDays_WithoutRestDaysTheDefaultCodeT2IsLeftOut.
            Assert.Equal(6, row.SoNgayDonViDeNghi);
        }

        [Fact]
        public void PickedRows_KeepTheirEmployeeWhenTheirNameCellIsClicked()
        {
            // with the unit's personnel listed, a click on a name cell filled the row from no chosen employee
            FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>().CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = "DV-01", HoTen = "Nguyen Van Om" });
            tkC70aHD screen = Open();
            _owner.Show();
            screen.LoadForm();
            var rows = (List<C70aHD_595_Model>)screen.GetBindingSource.DataSource;
            // Both rows get non-empty IDs, so the last assertion detects a row refilled from no
            // employee, whose ID would become Guid.Empty.
            rows.Add(new C70aHD_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", LoaiCheDo = "1", LoaiDeNghi = "1" });
            rows.Add(new C70aHD_595_Model { ID = Guid.NewGuid(), HoTen = "Tran Thi Sinh", LoaiCheDo = "2", LoaiDeNghi = "1" });
            screen.GetBindingSource.ResetBindings(false);
            Application.DoEvents();
            var grid = Grid(screen);
            // Activating row 1's name cell and then row 0's moves the active cell from one name
            // cell onto another. This is the move that used to refill rows.
            grid.ActiveCell = grid.Rows[1].Cells["HoTen"];
            grid.ActiveCell = grid.Rows[0].Cells["HoTen"];

            // Names and their order are unchanged, so neither row was overwritten.
            Assert.Equal(new[] { "Nguyen Van Om", "Tran Thi Sinh" }, rows.Select(r => r.HoTen));
            Assert.DoesNotContain(Guid.Empty, rows.Select(r => r.ID));
        }

        [Fact]
        public void Validate_AConvalescenceRowIsNotAskedForItsDisabledRestDays()
        {
            tkC70aHD screen = Open();
            _owner.Show();
            screen.LoadForm();
            var rows = (List<C70aHD_595_Model>)screen.GetBindingSource.DataSource;
            // NgayNghiTuan is given a value on a regime-3 row, where the rest-day cell is
            // disabled.
            rows.Add(new C70aHD_595_Model { HoTen = "Le Van Suc", LoaiCheDo = "3", LoaiDeNghi = "1", NgayNghiTuan = "CN" });
            screen.GetBindingSource.ResetBindings(false);
            Application.DoEvents();
            var grid = Grid(screen);
            // Activating a cell of row 0 makes it the grid's current row before validation.
            grid.ActiveCell = grid.Rows[0].Cells["LoaiCheDo"];

            screen.ValidateData();
            // Validation clears the rest days of the disabled cell instead of flagging them, and
            // sets no error tooltip on that cell.
            Assert.Null(rows[0].NgayNghiTuan);
            Assert.True(string.IsNullOrEmpty(grid.Rows[0].Cells["NgayNghiTuan"].ToolTipText));
        }

        [Fact]
        public void TypedRow_ASicknessRowKeepsItsTypedLeaveDaysWhenItsRestDaysAreTyped()
        {
            tkC70aHD screen;
            var view = OpenWithANewRow(out screen);
            Type(view, 0, "HoTen", "Nguyen Van Om");
            // No dates are typed, so a recount on the rest-day edit would have nothing to count
            // from. The typed 4 is expected to stay.
            Type(view, 0, "SoNgayDonViDeNghi", "4");
            Type(view, 0, "NgayNghiTuan", "CN");

            Assert.Equal(4, ((List<C70aHD_595_Model>)screen.GetBindingSource.DataSource).Single().SoNgayDonViDeNghi);
        }

        [Fact]
        public void TypedRow_ABenefitGroupOfItsRegimeIsKept()
        {
            tkC70aHD screen;
            var view = OpenWithANewRow(out screen);
            Type(view, 0, "MaNhomHuong", "21");   // a sickness group; a new row is a sickness claim
            // Typing the name after the group must not reset the group to another value.
            Type(view, 0, "HoTen", "Nguyen Van Om");

            Assert.Equal("21", ((List<C70aHD_595_Model>)screen.GetBindingSource.DataSource).Single().MaNhomHuong);
        }

        [Fact]
        public void TypedRow_ALongTermIllnessPickedFromItsListIsSavedAndNamedInTheExcel()
        {
            tkC70aHD screen;
            var view = OpenWithANewRow(out screen);
            Type(view, 0, "MaNhomHuong", "21");
            Type(view, 0, "MaBenhDaiNgay", "BDN001");   // the illness's code in the list
            Type(view, 0, "HoTen", "Nguyen Van Om");
            // SaveData stores the row together with its long-term illness code.
            Assert.True(screen.SaveData());

            // After a new session, a second screen is opened and loaded, so the code is read from
            // the database, not from memory.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            tkC70aHD reopened = Open();
            reopened.LoadForm();
            Assert.Equal("BDN001", ((List<C70aHD_595_Model>)reopened.GetBindingSource.DataSource).Single().MaBenhDaiNgay);
            // A separate temp folder holds the export. The finally block deletes it even when an
            // assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "security-claimscreen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The folder is passed with a trailing separator, and the returned path is the
                // written file.
                string file = reopened.ExportExcel(dir + Path.DirectorySeparatorChar, "", "");
                using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
                {
                    var sheet = package.Workbook.Worksheets["70A-HD"];
                    // From row 13 on, column 4 is expected to hold the illness's name as the list
                    // gives it for BDN001, not the code.
                    Assert.Contains("Lao các loại", Enumerable.Range(13, sheet.Dimension.End.Row).Select(r => sheet.Cells[r, 4].Text));
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void TypedRow_ABenefitGroupTypedByItsNameKeepsItsCode()
        {
            tkC70aHD screen;
            var view = OpenWithANewRow(out screen);
            Type(view, 0, "LoaiCheDo", "3");
            Type(view, 0, "MaNhomHuong", "Dưỡng sức phục hồi sức khỏe");   // the name the list shows for code C01
            Type(view, 0, "HoTen", "Le Van Suc");

            // The name typed into the cell is stored as its code.
            Assert.Equal("C01", ((List<C70aHD_595_Model>)screen.GetBindingSource.DataSource).Single().MaNhomHuong);
        }

        [Fact]
        public void LeaveDays_CountTheDatesLessTheWeeklyRestDays()
        {
            tkC70aHD screen = Open();
            // 06/05/2024 is a Monday, 12/05/2024 a Sunday.
            Assert.Equal((byte)6, LeaveDays(screen, "06/05/2024", "12/05/2024", "CN"));
            // With CN, one of the seven dates is removed, giving 6. With "sat; cn", two are
            // removed, giving 5, so the codes are split on ';', spaces dropped and case ignored.
            // An unknown code removes none, giving 7. A single Sunday with SAT keeps its one date.
            Assert.Equal((byte)5, LeaveDays(screen, "06/05/2024", "12/05/2024", "sat; cn"));
            Assert.Equal((byte)7, LeaveDays(screen, "06/05/2024", "12/05/2024", "XX"));
            Assert.Equal((byte)1, LeaveDays(screen, "12/05/2024", "12/05/2024", "SAT"));
        }

        [Fact]
        public void LeaveDays_WithoutRestDaysTheDefaultCodeT2IsLeftOut()
        {
            tkC70aHD screen = Open();
            // An empty rest-day string still removes one of the seven dates, because the default
            // code applies.
            Assert.Equal((byte)6, LeaveDays(screen, "06/05/2024", "12/05/2024", ""));
        }

        [Fact]
        public void LeaveDays_NoneForBadOrReversedDatesOrMoreThan255Days()
        {
            tkC70aHD screen = Open();
            // 31/02 is not a date, so there is no count.
            Assert.Null(LeaveDays(screen, "31/02/2024", "12/05/2024", "CN"));
            // An end date before the start date gives no count.
            Assert.Null(LeaveDays(screen, "12/05/2024", "06/05/2024", "CN"));
            // 01/01 to 31/12/2024 spans 366 dates, more than a byte can hold.
            Assert.Null(LeaveDays(screen, "01/01/2024", "31/12/2024", "CN"));
            // A single Sunday with CN leaves zero days, and zero also gives null rather than 0.
            Assert.Null(LeaveDays(screen, "12/05/2024", "12/05/2024", "CN"));
        }
    }
}
