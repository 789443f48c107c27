/*
 * Hosts the employee grid control on a plain form, reaches its private grid, buttons, link and
 * filter by reflection, and checks what each action leaves in both the grid rows and the employee
 * table. Seed writes employees straight through the service, Show builds the control and pumps
 * messages so it loads, and Answering runs an action while a timer answers the modal forms it
 * raises. Some tests add data under a second unit, DV-02, to show that loading, deleting and
 * filtering keep to Unit. Show must run before Field, since Field reads from the control Show
 * stored.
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
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using NPOI.SS.UserModel;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The editable employee grid (UCNhanSu_Grid) under Xvfb, on the business database and IoC of DataServicesTests:
    /// it loads the unit's page when shown, writes inserted rows when the panel closes, marks an employee as left, and its
    /// buttons delete, save, delete all, import and export.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeeGridTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        private readonly InsLaoDongService _employees;
        /// <summary>
        /// One host per test, disposed first in Dispose so the control goes before the context and
        /// the database.
        /// </summary>
        private readonly Form _host = new Form();
        /// <summary>
        /// Set by Show and read by Field, so Field is only valid after Show.
        /// </summary>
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

        /// <summary>
        /// Bypasses the grid entirely. Unit is the default unit, and the fixed birth date and
        /// gender fill fields no test varies.
        /// </summary>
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
            // Pumps messages so the control's loading has run before the rows are read.
            Application.DoEvents();
            // Read through typeof(UCNhanSu_Grid) because the field is private to that type.
            return (UltraGrid)typeof(UCNhanSu_Grid).GetField("ultraGrid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_grid);
        }

        private static string[] Names(UltraGrid grid)
        {
            // Keeps the grid's order. A row whose ListObject is not an NsLaoDongModel makes the
            // cast throw.
            return grid.Rows.Cast<UltraGridRow>().Select(r => ((NsLaoDongModel)r.ListObject).HoTen).ToArray();
        }

        [Fact]
        public void InsertedRow_IsWrittenWhenThePanelCloses()
        {
            Seed("Nguyễn Văn An");
            Seed("Trần Thị Khác", "DV-02");

            UltraGrid grid = Show();
            // Only the employee of Unit is loaded, not the one seeded for DV-02.
            Assert.Equal(new[] { "Nguyễn Văn An" }, Names(grid));

            // A row is made active before InsertRowGrid, as when a user has one selected.
            grid.ActiveRow = grid.Rows[0];
            UltraGridRow row = _grid.InsertRowGrid();
            row.Cells["HoTen"].Value = "Lê Văn Bình";
            row.Cells["NgaySinh"].Value = "03/04/1995";
            // UpdateData commits the pending cell edits to the bound objects before the panel
            // saves.
            grid.UpdateData();

            // The save the panel runs when it closes; no button is pressed.
            _grid.SaveDataBeforeClose();

            // ToList before Single makes the name match run in memory on the unit's rows.
            nsLaoDong saved = _employees.Query.Where(x => x.ToChucID == Unit).ToList().Single(x => x.HoTen == "Lê Văn Bình");
            Assert.Equal("03/04/1995", saved.NgaySinh);
            // Two rows, the seeded An and the inserted Bình, so the insert wrote exactly one.
            Assert.Equal(2, _employees.Query.Count(x => x.ToChucID == Unit));
        }

        private T Field<T>(string name)
        {
            return (T)typeof(UCNhanSu_Grid).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_grid);
        }

        /// <summary>
        /// Runs <paramref name="action"/>, answering this thread's modal forms once each: <paramref name="answer"/> first (true:
        /// handled), then a save dialog gets <paramref name="saveAs"/>, a question its Yes ("Yes"/"Có"), any other box its
        /// first button; returns the captions of those other boxes. Save is clicked after the tick: Mono fires no tick of a timer
        /// while its last one runs, so a box that Save raised inside the tick was never answered.
        /// </summary>
        private static List<string> Answering(Action action, string saveAs = null, Func<Form, bool> answer = null)
        {
            var boxes = new List<string>();
            // Each modal form is handled once, so a box that is still closing on the next tick is
            // not answered twice.
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form of this thread is the one answered; the loading and
                // quick-message forms are skipped.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && f.Modal && !(f is FLoading1) && !(f is frmShowQuickMessage));
                // HashSet.Add returns false for a form seen before.
                if (top == null || !answered.Add(top)) return;
                // A form the caller's answer handled skips the default answers below.
                if (answer != null && answer(top)) return;
                // The Save button can sit inside nested containers, hence the search over all
                // descendants. The mnemonic ampersand is dropped before comparing.
                Button save = EmployeeImportFile.Descendants(top).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                Button yes = top.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text == "Có");
                if (save != null)
                {
                    // The exact type check keeps only the plain ComboBox with editable text, the
                    // dialog's file name box.
                    EmployeeImportFile.Descendants(top).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = saveAs;
                    // Posted rather than clicked here, so the click runs after this tick returns.
                    top.BeginInvoke(new Action(save.PerformClick));
                }
                else if (yes != null)
                    yes.PerformClick();
                else if (top.Controls.OfType<Button>().Any())
                {
                    // Only boxes answered with their first button are recorded. The save dialog
                    // and Yes questions add nothing, so an empty list means no other box came up.
                    boxes.Add(top.Text);
                    top.Controls.OfType<Button>().First().PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
            Application.DoEvents();
            return boxes;
        }

        [Fact]
        public void DeletedRow_IsRemovedBySave_AndDeleteAllEmptiesTheUnit()
        {
            nsLaoDong an = Seed("Nguyễn Văn An");
            Seed("Lê Văn Bình");
            nsLaoDong other = Seed("Trần Thị Khác", "DV-02");
            UltraGrid grid = Show();
            // Picked by ID rather than index, since row order is not asserted.
            grid.Rows.Cast<UltraGridRow>().Single(r => ((NsLaoDongModel)r.ListObject).ID == an.ID).Selected = true;

            // Empty means the delete raised nothing but Yes questions or save dialogs.
            Assert.Empty(Answering(Field<global::Infragistics.Win.Misc.UltraButton>("btnXoa").PerformClick));
            Assert.Equal(new[] { "Lê Văn Bình" }, Names(grid));
            Assert.Empty(Answering(Field<global::Infragistics.Win.Misc.UltraButton>("btnGhi").PerformClick));
            // After Ghi the table holds only Bình for Unit.
            Assert.Equal(new[] { "Lê Văn Bình" }, _employees.Query.Where(x => x.ToChucID == Unit).Select(x => x.HoTen).ToArray());

            Assert.Empty(Answering(Field<global::Infragistics.Win.Misc.UltraButton>("btnXoaTatCa").PerformClick));
            Assert.Empty(Names(grid));
            Assert.Equal(0, _employees.Query.Count(x => x.ToChucID == Unit));
            // DV-02's employee survives delete all.
            Assert.Equal(1, _employees.Query.Count(x => x.ID == other.ID));
        }

        [Fact]
        public void ExportLink_WritesTheGridsRowsToAnExcelFile()
        {
            Seed("Nguyễn Văn An");
            Show();
            // A unique name in the temp folder, removed in finally.
            string target = Path.Combine(Path.GetTempPath(), "grid-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                LinkLabel link = Field<LinkLabel>("linkLabel2");
                // LinkClicked is raised through the protected OnLinkClicked. Answering types
                // target into the save dialog.
                Assert.Empty(Answering(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }), target));
                ISheet sheet;
                using (var file = File.OpenRead(target))
                    sheet = WorkbookFactory.Create(file).GetSheetAt(0);
                // The column is found by its HoTen header, so column order does not matter. Row 1
                // is the first data row.
                int column = sheet.GetRow(0).Cells.First(c => c.StringCellValue == "HoTen").ColumnIndex;
                Assert.Equal("Nguyễn Văn An", sheet.GetRow(1).GetCell(column).StringCellValue);
            }
            finally { File.Delete(target); }
        }

        [Fact]
        public void ImportButton_AddsTheFilesEmployeesToTheGrid()
        {
            // The unit gets its default department before importing.
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            string file = EmployeeImportFile.WithOneEmployee("grid-import-");
            UltraGrid grid = Show();
            try
            {
                // Both import dialogs go to AnswerImport. Other boxes are answered but not
                // asserted.
                Answering(Field<global::Infragistics.Win.Misc.UltraButton>("btnImportExcel").PerformClick, answer: f => EmployeeImportFile.AnswerImport(f, file));
            }
            finally { File.Delete(file); }

            Assert.Equal(new[] { "Phạm Thị Hoa" }, Names(grid));
            // Single also proves that exactly one employee exists for Unit.
            Assert.Equal("0100000010", _employees.Query.Single(x => x.ToChucID == Unit).MasoJALRERO);
        }

        [Fact]
        public void DepartmentFilter_ListsTheUnitsDepartments_AndSearchesOne()
        {
            var departments = IoC.Resolve<InsPhongBan595Service>();
            // The returned key is what an employee stores in MaPhongBan.
            string keToan = departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            departments.TaoPhongBanTheoTen("DV-02", "admin", "Kho");
            nsLaoDong an = Seed("Nguyễn Văn An");
            an.MaPhongBan = keToan;
            _employees.Update(an);
            Seed("Lê Văn Bình");

            Show();
            var filter = Field<global::Infragistics.Win.UltraWinEditors.UltraComboEditor>("ultraComboEditor1");
            // The expected list has Phòng lễ tân, which this test does not create, and lacks
            // DV-02's Kho. Sorting removes any dependence on combo order.
            Assert.Equal(new[] { "Kế toán", "Phòng lễ tân" }, filter.Items.Cast<global::Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).OrderBy(t => t).ToArray());

            // FindIndex gives -1 when Kế toán is missing, which clears the selection instead.
            filter.SelectedIndex = filter.Items.Cast<global::Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "Kế toán");
            Field<global::Infragistics.Win.Misc.UltraButton>("btnTimKiem").PerformClick();
            Application.DoEvents();
            // Only An was given Kế toán; Bình has no department.
            Assert.Equal(new[] { "Nguyễn Văn An" }, Names(Field<UltraGrid>("ultraGrid1")));
        }

        /// <summary>An employee's household of two, clicked in the shown grid: the members view below shows both rows.</summary>
        [Fact]
        public void HouseholdClicked_ShowsBothMembersBelow()
        {
            nsLaoDong an = Seed("Nguyễn Văn An");
            // One household appendix with two members, the head and An himself, saved for An's ID.
            var phuLuc = new TK1TS_PhuLuc_595_Model { Hoten_Chuho = "Nguyễn Văn Nam" };
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Nguyễn Văn Nam", NgaySinh = "01/01/1960", GioiTinh = 1 });
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1 });
            var model = new NsLaoDongModel { ToChucID = Unit };
            model.ListTK1TS_PhuLuc_595.Add(phuLuc);
            new JALRERO.Service595.Model.NsLaoDongModel_Service().SavePhuLuc(model, an.ID, new List<Guid>());
            // Enlarged before Show so the members view below the grid has room for its rows.
            _host.Size = new System.Drawing.Size(1000, 700);

            UltraGrid grid = Show();
            grid.ActiveRow = grid.Rows[0];
            // The employee row is activated first, then its first child row, the household.
            grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
            Application.DoEvents();
            // The last DataGridView among the grid's child controls is taken as the members view.
            DataGridView members = grid.Controls.OfType<DataGridView>().Last();
            // DisplayedRowCount(false) counts only fully shown rows. The range takes the two
            // members plus at most one more row.
            Assert.InRange(members.DisplayedRowCount(false), 2, 3);
        }

        [Fact]
        public void EmployeesMarkedAsLeft_LeaveTheActiveList()
        {
            nsLaoDong an = Seed("Nguyễn Văn An");
            nsLaoDong binh = Seed("Lê Văn Bình");
            Seed("Trần Văn Cường");
            UltraGrid grid = Show();
            // All three seeded employees are listed before any mark.
            Assert.Equal(3, grid.Rows.Count);

            // as the user marks them: the mark column's cell, then Yes to the question
            foreach (Guid id in new[] { an.ID, binh.ID })
                Answering(() => grid.Rows.Cast<UltraGridRow>().Single(r => ((NsLaoDongModel)r.ListObject).ID == id).Cells["NSNghiViec"].Value = "01/12/2026");

            // Both marked employees end with amnd_state Nghi. The values are equal, so query order
            // does not matter.
            Assert.Equal(new[] { "Nghi", "Nghi" }, _employees.Query.Where(x => x.ID == an.ID || x.ID == binh.ID).Select(x => x.amnd_state).ToArray());
            // Only the unmarked Cường stays in the grid.
            Assert.Equal(new[] { "Trần Văn Cường" }, Names(grid));
        }
    }
}
