/*
 * Hosts the employee list control, or the main window, and drives their buttons, links and
 * double-clicks by reflection, while Answering hands each modal form to a handler from the test or
 * clicks its first button. DetailForm builds the handler that fills the detail form and posts its
 * save, which the add-and-edit test uses for both steps. Other tests cover the menu choice between
 * list and grid, opening the active row, import through the file choice, and the template link
 * with and without the unit's employees. They also cover re-importing that export after a delete,
 * keyword search and deleting ticked rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
        /// <summary>
        /// The host is disposed first in Dispose, before the context and the database.
        /// </summary>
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

        /// <summary>
        /// Works on any owner, but only finds private fields declared on its runtime type, not on a
        /// base class.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string[] Names(UltraGrid grid)
        {
            // Sorted by name, so the assertions hold whatever order the grid shows.
            return grid.Rows.Cast<UltraGridRow>().Select(r => ((NsLaoDongModel)r.ListObject).HoTen).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Runs <paramref name="open"/>; each modal form it brings up goes to <paramref name="answer"/> (true: handled), any other
        /// box is answered with its first button and its caption returned. A form left open too long is closed.
        /// </summary>
        private static List<string> Answering(Action open, Func<Form, bool> answer)
        {
            var boxes = new List<string>();
            var answered = new HashSet<Form>();
            // last and ticks measure how long the same top form stays. After more than 80 ticks of
            // 100 ms, about 8 seconds, it is closed so a stuck dialog cannot hang the test.
            Form last = null;
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form of this thread.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible && f.Modal);
                // Counts consecutive ticks on the same top form; a change resets the count to 0.
                ticks = top == last ? ticks + 1 : 0;
                last = top;
                if (top != null && ticks > 80)
                    top.Close();
                // A form already handed to answer, or already clicked, is left alone apart from
                // the close above.
                if (top == null || answered.Contains(top))
                    return;
                Button first = top.Controls.OfType<Button>().FirstOrDefault();
                // answer sees each new top form. If it declines, the first button is clicked
                // instead, and a form with neither stays unmarked and is tried again on the next
                // tick.
                if (answer(top))
                    answered.Add(top);
                else if (first != null)
                {
                    answered.Add(top);
                    // Only boxes answered by default are returned, so tests assert an empty list
                    // for no unexpected box.
                    boxes.Add(top.Text);
                    first.PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed even if open throws.
            try { open(); }
            finally { timer.Dispose(); }
            Application.DoEvents();
            return boxes;
        }

        /// <summary>Answers the detail form: fills it and saves.</summary>
        private static Func<Form, bool> DetailForm(Action<FNhanSuChiTiet595> fill)
        {
            return f =>
            {
                var form = f as FNhanSuChiTiet595;
                // Other forms fall through to Answering's default handling.
                if (form == null) return false;
                fill(form);
                // Posted so save runs after this tick returns, inside the detail form's own modal
                // loop, once fill has set the values.
                form.BeginInvoke(new Action(Field<Button>(form, "btnGhi").PerformClick));
                return true;
            };
        }

        private UcNhanSu595 ShowList()
        {
            var list = new UcNhanSu595 { Dock = DockStyle.Fill };
            _host.Controls.Add(list);
            _host.Show();
            Application.DoEvents();
            return list;
        }

        [Fact]
        public void MainWindowMenu_OpensTheListOrTheGridAsChosen()
        {
            // The main window's function choice must leave exactly one control of the chosen type
            // in its content panel.
            using (var main = new JALRERO.Frm.Frm.FMainNew())
            {
                var panel = Field<UltraPanel>(main, "splitContainer2");
                foreach (var choice in new[] { ("Giao diện nhập theo form", typeof(UcNhanSu595)), ("Giao diện nhập trên lưới", typeof(UCNhanSu_Grid)) })
                {
                    // Choosing the list's function brings up a question; the handler clicks the
                    // button with the given caption and reports whether it found one.
                    Answering(() => main.ChonChucNang("UcNhanSu595"), f =>
                    {
                        Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == choice.Item1);
                        button?.PerformClick();
                        return button != null;
                    });
                    // Assert.Single also shows that the second choice replaced the first control
                    // instead of adding to it.
                    Assert.IsType(choice.Item2, Assert.Single(panel.ClientArea.Controls.Cast<Control>()));
                }
            }
        }

        [Fact]
        public void AddAndEdit_OpenTheDetailFormAndSaveTheEmployee_KeepingItsInsuranceMonths()
        {
            // The new department and its parent, the root, give the edit two existing departments
            // to move between.
            string keToan = IoC.Resolve<InsPhongBan595Service>().TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            string root = IoC.Resolve<InsPhongBan595Service>().Getbykey(keToan).parent_id;
            UcNhanSu595 list = ShowList();
            UltraGrid grid = Field<UltraGrid>(list, "grvDanhSach");

            // ultraButton1 opens the detail form for a new employee. Every field the detail tests
            // require is filled, plus an insurance period.
            List<string> boxes = Answering(() => Field<UltraButton>(list, "ultraButton1").PerformClick(), DetailForm(form =>
            {
                UcThongTin595 general = Field<UcThongTin595>(form, "ucThongTin");
                Field<UltraTextEditor>(general, "txtHo").Text = "Nguyễn Văn";
                Field<UltraTextEditor>(general, "txtTen").Text = "An";
                Field<UltraTextEditor>(general, "txtDienThoai").Text = "0912345678";
                Field<UltraTextEditor>(general, "txtNgaySinh").Text = "1990";
                Field<UltraComboEditor>(general, "cboViTriLamViec").Value = 2;
                foreach (string combo in new[] { "cboQuocTich", "cboDanToc", "cboVung", "cboPhongBan" })
                    Field<UltraComboEditor>(general, combo).SelectedIndex = 0;
                var insurance = Field<JALRERO.Frm.ModuleNhanSu595.UcThongTinJALRERO>(form, "ucThongTinJALRERO");
                Field<UltraTextEditor>(insurance, "txtThangTu").Text = "01/2020";
                Field<UltraTextEditor>(insurance, "txtThangDen").Text = "12/2024";
            }));
            // No box besides the detail form came up, so the save was accepted.
            Assert.Empty(boxes);
            nsLaoDong added = _employees.Query.Single(x => x.ToChucID == Unit);
            Assert.Equal("Nguyễn Văn An", added.HoTen);
            Assert.Equal(new[] { "Nguyễn Văn An" }, Names(grid));

            // Whichever department the add took by index 0, the edit moves to the other one, so
            // the change always shows.
            string moveTo = added.MaPhongBan == keToan ? root : keToan;
            // The double-click goes to the grid's first child DataGridView, raised through the
            // protected OnCellDoubleClick on row 0.
            DataGridView view = grid.Controls.OfType<DataGridView>().First();
            var doubleClick = new DataGridViewCellEventArgs(view.Columns["HoTen"].Index, 0);
            boxes = Answering(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { doubleClick }),
                DetailForm(form =>
                {
                    // Only the given name and the department change; the insurance months set on
                    // add must survive the edit.
                    Field<UltraTextEditor>(Field<UcThongTin595>(form, "ucThongTin"), "txtTen").Text = "Bình";
                    Field<UltraComboEditor>(Field<UcThongTin595>(form, "ucThongTin"), "cboPhongBan").Value = moveTo;
                }));

            Assert.Empty(boxes);
            ((LORSANIA.Data.IBaseService<nsLaoDong, Guid>)_employees).NHibernateSession.Clear();
            // The session is cleared above so this query reloads the edited row instead of the
            // cached entity.
            nsLaoDong edited = _employees.Query.Single(x => x.ToChucID == Unit);
            Assert.Equal(("Nguyễn Văn Bình", moveTo, "01/2020", "12/2024"), (edited.HoTen, edited.MaPhongBan, edited.TuThang, edited.DenThang));
            // The grid reflects the edit after the form closes.
            Assert.Equal(new[] { "Nguyễn Văn Bình" }, Names(grid));
        }

        [Fact]
        public void RowDoubleClick_OpensTheActiveRowsEmployee()
        {
            nsLaoDong an = _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1 });
            UcNhanSu595 list = ShowList();
            // The row the double-click handler should open.
            Field<UltraGrid>(list, "grvDanhSach").Rows[0].Activate();
            Guid opened = Guid.Empty;

            // The handler is called directly with a null sender. The form records which employee
            // it holds, then closes itself.
            List<string> boxes = Answering(() => typeof(UcNhanSu595).GetMethod("grdData_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { null, EventArgs.Empty }), f =>
            {
                var form = f as FNhanSuChiTiet595;
                if (form == null) return false;
                opened = form.NsLaoDong.ID;
                // Posted so the close runs inside the form's own modal loop.
                form.BeginInvoke(new Action(form.Close));
                return true;
            });

            Assert.Empty(boxes);
            Assert.Equal(an.ID, opened);
        }

        [Fact]
        public void Import_GoesThroughTheFileChoiceAndTheImportScreen()
        {
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            string file = EmployeeImportFile.WithOneEmployee("list-import-");
            UcNhanSu595 list = ShowList();
            try
            {
                // linkLabel1 starts the import. AnswerImport handles the file choice and the
                // import screen.
                Answering(() => ClickLink(Field<LinkLabel>(list, "linkLabel1")), f => EmployeeImportFile.AnswerImport(f, file));
            }
            finally { File.Delete(file); }

            Assert.Equal("Phạm Thị Hoa", _employees.Query.Single(x => x.ToChucID == Unit).HoTen);
            Assert.Equal(new[] { "Phạm Thị Hoa" }, Names(Field<UltraGrid>(list, "grvDanhSach")));
        }

        [Fact]
        public void TemplateLink_SavesACopyOfTheImportTemplate()
        {
            string target = Path.Combine(Path.GetTempPath(), "mau-" + Guid.NewGuid().ToString("N") + ".xls");
            UcNhanSu595 list = ShowList();
            try
            {
                // linkLabel2 asks a question and shows a save dialog. With No as the answer, the
                // file must equal the shipped template byte for byte.
                Answering(() => ClickLink(Field<LinkLabel>(list, "linkLabel2")), f =>
                {
                    Button save = EmployeeImportFile.Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    Button no = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                    if (save != null)
                    {
                        // The dialog's file name box gets the full target path.
                        EmployeeImportFile.Descendants(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                        f.BeginInvoke(new Action(save.PerformClick));
                    }
                    else if (no != null)
                        no.PerformClick();
                    // True tells Answering the form was handled; other boxes get their first
                    // button.
                    return save != null || no != null;
                });
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "638_TEMPLATE_NLD.xls")), File.ReadAllBytes(target));
            }
            finally { File.Delete(target); }
        }

        [Fact]
        public void TemplateLinkYes_WritesTheUnitsEmployeesIntoTheTemplate_AndTheFileImportsBackAfterADelete()
        {
            var departments = IoC.Resolve<InsPhongBan595Service>();
            departments.KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
            string keToan = departments.TaoPhongBanTheoTen(Unit, "admin", "Kế toán");
            string root = departments.Getbykey(keToan).parent_id;
            var seeded = new[] { ("Nguyễn Văn An", "0100000001", keToan), ("Trần Thị Hoa", "0100000002", root) }
                .Select(x => _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = x.Item1, MasoJALRERO = x.Item2, NgaySinh = "01/02/1990", GioiTinh = 1, MaPhongBan = x.Item3 }).ID).ToList();
            // A fresh folder, so the dialog's proposed name can be kept and the file still written
            // here.
            string folder = Path.Combine(Path.GetTempPath(), "mau-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, "638_TEMPLATE_NLD.xls"); // the name the dialog proposes
            UcNhanSu595 list = ShowList();
            try
            {
                Answering(() => ClickLink(Field<LinkLabel>(list, "linkLabel2")), f =>
                {
                    Button save = EmployeeImportFile.Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (save != null)
                    {
                        ComboBox name = EmployeeImportFile.Descendants(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        // The proposed name is only prefixed with the folder, so the file lands at
                        // target.
                        name.Text = Path.Combine(folder, name.Text);
                        f.BeginInvoke(new Action(save.PerformClick));
                    }
                    else if (yes != null)
                        yes.PerformClick();
                    // Yes to the question fills the template with the unit's employees.
                    return save != null || yes != null;
                });
                // Read back with the program's own ExcelProcess. The department column holds
                // names, while the employees store keys.
                var rows = new JALRERO.Utils.ExcelProcess(target).ExcelToDataTable(target, 0).Rows.Cast<System.Data.DataRow>()
                    .Select(r => ((string)r["HoTen"], (string)r["MasoJALRERO"], (string)r["MaPhongBan"])).OrderBy(x => x.Item1).ToArray();
                // Sorted by name: each employee appears with its number and its department's name.
                Assert.Equal(new[] { ("Nguyễn Văn An", "0100000001", "Kế toán"), ("Trần Thị Hoa", "0100000002", "Phòng gốc") }, rows);

                // The seeded rows are deleted through the model service, so the re-import starts
                // from an empty unit.
                Assert.True(new JALRERO.Service595.Model.NsLaoDongModel_Service().Delete(seeded));
                Assert.Equal(0, _employees.Query.Count(x => x.ToChucID == Unit));
                // The exported file goes through the same import path as a user's file.
                Answering(() => ClickLink(Field<LinkLabel>(list, "linkLabel1")), f => EmployeeImportFile.AnswerImport(f, target));
            }
            finally { Directory.Delete(folder, true); }

            var back = _employees.Query.Where(x => x.ToChucID == Unit).ToList().Select(x => (x.HoTen, x.MasoJALRERO, x.NgaySinh, x.MaPhongBan)).OrderBy(x => x.HoTen);
            // The import turns department names back into their keys and keeps birth date and
            // insurance number.
            Assert.Equal(new[] { ("Nguyễn Văn An", "0100000001", "01/02/1990", keToan), ("Trần Thị Hoa", "0100000002", "01/02/1990", root) }, back);
        }

        private static void ClickLink(LinkLabel link)
        {
            // Raises LinkClicked with the link's first entry through the protected OnLinkClicked.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        [Fact]
        public void List_ShowsTheUnitsEmployeesAndSearchesByKeyword()
        {
            foreach (string name in new[] { "Nguyễn Văn An", "Trần Thị Anh", "Lê Văn Bình" })
                _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = Unit, HoTen = name, NgaySinh = "01/02/1990", GioiTinh = 1 });
            // An employee of DV-02 whose name also has An in it, which the list must never show.
            _employees.CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = "DV-02", HoTen = "Phạm An Khác", NgaySinh = "01/02/1990", GioiTinh = 1 });

            var list = new UcNhanSu595 { Dock = DockStyle.Fill };
            _host.Controls.Add(list);
            _host.Show();
            Application.DoEvents();

            UltraGrid grid = Field<UltraGrid>(list, "grvDanhSach");
            // DV-02's employee is absent from the list.
            Assert.Equal(new[] { "Lê Văn Bình", "Nguyễn Văn An", "Trần Thị Anh" }, Names(grid));
            // The count label shows the unit's three employees.
            Assert.Equal("Tổng số: 3", Field<UltraLabel>(list, "lbTitleCount").Text);

            // The expected result keeps the two names with An in them and drops Lê Văn Bình.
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
            // Sets the chon flag on the bound model; the row selection is not used.
            grid.Rows.Cast<UltraGridRow>().Select(r => (NsLaoDongModel)r.ListObject).Single(x => x.HoTen == "Nguyễn Văn An").chon = true;

            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any button captioned Có on this thread's forms is taken as the confirmation.
                Button yes = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Có");
                if (yes == null) return;
                // Stopped before clicking, so the confirmation is answered only once.
                timer.Stop();
                yes.PerformClick();
            };
            timer.Start();
            // The timer is disposed even if the delete throws.
            try { Field<UltraButton>(list, "btnDelete").PerformClick(); }
            finally { timer.Dispose(); }
            Application.DoEvents();

            Assert.Equal(new[] { "Lê Văn Bình" }, Names(grid));
            // Gone from the table too, not only from the grid.
            Assert.Equal(0, _employees.Query.Count(x => x.ID == an.ID));
        }
    }
}
