/*
 * Opens the import screen directly on a generated spreadsheet, reads the file by pressing its
 * private choose-file button and imports it by pressing its import button, while timers close the
 * boxes each step raises. TemplateWith copies the shipped template, appends one row per name and
 * records the path for Dispose to delete. The tests check the captions shown after reading and the
 * saved employees after importing. They also check a second import of the same file, whose
 * duplicate question is asked once, and a .xlt file that reading reports as an error.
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
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Interfaces595;
using NPOI.SS.UserModel;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Personnel
{
    /// <summary>
    /// The Excel import screen FImportExcel595 under Xvfb, on the business database and IoC of DataServicesTests:
    /// a file made from the downloadable template is read with the captions of MappingFiles/xls.js, then imported.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class EmployeeImportTests : IDisposable
    {
        private const string Unit = "DV-01";

        private readonly DataServicesTests _database = new DataServicesTests();
        /// <summary>
        /// Every generated file is deleted in Dispose, even after a failing test.
        /// </summary>
        private readonly List<string> _files = new List<string>();
        /// <summary>
        /// Holds the last screen opened. ReadFile overwrites it, so a test that reads twice
        /// disposes the first screen itself.
        /// </summary>
        private FImportExcel595 _form;

        public EmployeeImportTests()
        {
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", TenDangNhap = "donvi01", IdDonVi = Unit, MaDonVi = "TA0001A" });
            // Every test starts with a default department for the unit.
            IoC.Resolve<InsPhongBan595Service>().KhoiTaoPhongBanMacDinh(Unit, "admin", "Phòng gốc");
        }

        public void Dispose()
        {
            _form?.Dispose();
            _files.ForEach(File.Delete);
            CurrentContext.Clear();
            _database.Dispose();
        }

        /// <summary>The template (TemplateExcel/638_TEMPLATE_NLD.xls) with one row per name, saved under <paramref name="extension"/>.</summary>
        private string TemplateWith(string extension, params string[] names)
        {
            string path = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + extension);
            // Recorded before writing, so a failed write still gets cleaned up; File.Delete
            // ignores a file that does not exist.
            _files.Add(path);
            IWorkbook book;
            using (var file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "638_TEMPLATE_NLD.xls")))
                book = WorkbookFactory.Create(file);
            var sheet = book.GetSheetAt(0);
            // Maps each header caption in row 0 to its column. A template without one of the six
            // captions used below throws KeyNotFoundException.
            var header = sheet.GetRow(0).Cells.ToDictionary(c => c.StringCellValue, c => c.ColumnIndex);
            for (int i = 0; i < names.Length; i++)
            {
                var row = sheet.CreateRow(i + 1);
                row.CreateCell(header["STT"]).SetCellValue((i + 1).ToString());
                row.CreateCell(header["HoTen"]).SetCellValue(names[i]);
                // One insurance number per row: row 0 gets 0100000010 and row 1 gets 0100000011.
                row.CreateCell(header["MasoJALRERO"]).SetCellValue("01000000" + (i + 10));
                row.CreateCell(header["NgaySinh"]).SetCellValue("01/02/1990");
                row.CreateCell(header["GioiTinh"]).SetCellValue("1");
                row.CreateCell(header["MaPhongBan"]).SetCellValue("");
            }
            // The same workbook content is written whatever the extension, so the .xlt test
            // differs only by its extension.
            using (var file = File.Create(path))
                book.Write(file);
            return path;
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FImportExcel595).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        /// <summary>Runs <paramref name="action"/>; the message box it opens is closed with its OK button, its caption returned.</summary>
        private static string PressOk(Action action)
        {
            string text = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    // Only a form with a button labelled OK counts. The timer stops there, so only
                    // the first such box is answered and its caption kept.
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (ok == null) continue;
                    timer.Stop();
                    text = box.Text;
                    ok.PerformClick();
                    return;
                }
            };
            timer.Start();
            try
            {
                action();
                // Pumped inside try, so a box raised just as the action returns is still answered
                // before the timer is disposed.
                Application.DoEvents();
            }
            finally { timer.Dispose(); }
            // Null when no OK box came up.
            return text;
        }

        /// <summary>The screen as the employee list opens it for a chosen file (FChonFileImportNhanSu: template 595).</summary>
        private UltraGrid ReadFile(string file, out string message)
        {
            _form = new FImportExcel595(file, true);
            _form.Show();
            Application.DoEvents();
            // Reading happens on the choose-file button; message gets the caption of the box this
            // raises, if any.
            message = PressOk(() => Field<global::Infragistics.Win.Misc.UltraButton>("_btnChonTep").PerformClick());
            return Field<UltraGrid>("_grdData");
        }

        [Fact]
        public void FileFromTheTemplate_IsReadWithItsCaptionsAndImported()
        {
            UltraGrid grid = ReadFile(TemplateWith(".xls", "Nguyễn Văn An", "Trần Thị Hoa"), out _);
            Assert.Equal(2, grid.Rows.Count);
            // The caption comes from the mapping, not the raw HoTen header of the file.
            Assert.Equal("Họ và tên", grid.DisplayLayout.Bands[0].Columns["HoTen"].Header.Caption);

            string message = PressOk(() => Field<Button>("_btnImport").PerformClick());

            Assert.Equal("Thông báo", message);
            // A successful import closes the screen with OK.
            Assert.Equal(DialogResult.OK, _form.DialogResult);
            var saved = IoC.Resolve<InsLaoDongService>().Query.Where(x => x.ToChucID == Unit).ToList();
            // Sorted, since the table's order is not fixed.
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, saved.Select(x => x.HoTen).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void EmployeesAlreadyHere_AreAskedOnce_WhenTheAnswerIsNotToBeAskedAgain()
        {
            // The same file is imported twice. The second run must ask once and replace the first
            // run's rows with new ones.
            string file = TemplateWith(".xls", "Nguyễn Văn An", "Trần Thị Hoa");
            ReadFile(file, out _);
            PressOk(() => Field<Button>("_btnImport").PerformClick());
            // Disposed before the second ReadFile overwrites _form.
            _form.Dispose();
            var employees = IoC.Resolve<InsLaoDongService>();
            // IDs of the first import, compared at the end to show that the rows were replaced.
            var first = employees.Query.Where(x => x.ToChucID == Unit).Select(x => x.ID).ToList();

            ReadFile(file, out _);
            int questions = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Visible, together with the DialogResult check below, skips a question form
                // already answered but not yet closed.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible).ToList())
                {
                    var question = box as FLuaChonThaoTac;
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (question != null && question.DialogResult == DialogResult.None)
                    {
                        // Do-not-show-again is ticked before Yes, and the test expects no further
                        // question for the second duplicate.
                        questions++;
                        ((CheckBox)typeof(FLuaChonThaoTac).GetField("chkDoNotShowAgain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(question)).Checked = true;
                        ((global::Infragistics.Win.Misc.UltraButton)typeof(FLuaChonThaoTac).GetField("btnYes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(question)).PerformClick();
                    }
                    else
                        ok?.PerformClick();
                }
            };
            timer.Start();
            // This timer is never stopped on an answer. It keeps clicking OK boxes until the
            // import returns.
            try { Field<Button>("_btnImport").PerformClick(); }
            finally { timer.Dispose(); }

            Assert.Equal(1, questions);
            var now = employees.Query.Where(x => x.ToChucID == Unit).Select(x => x.ID).ToList();
            Assert.Equal(2, now.Count);
            // Two rows whose IDs share none with the first import: old rows replaced, not
            // duplicated.
            Assert.Empty(now.Intersect(first));
        }

        [Fact]
        public void FileWithoutMapping_IsReportedAndNothingIsRead()
        {
            // The .xlt file has no mapping. Reading shows an error box and loads no rows.
            UltraGrid grid = ReadFile(TemplateWith(".xlt", "Nguyễn Văn An"), out string message);

            Assert.Equal("Lỗi", message);
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
