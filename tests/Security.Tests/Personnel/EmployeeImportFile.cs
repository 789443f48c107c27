using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using JALRERO.Frm.ModuleNhanSu;
using NPOI.SS.UserModel;

namespace Security.Tests.Personnel
{
    /// <summary>The import file and dialogs the list's and the grid's import tests share.</summary>
    internal static class EmployeeImportFile
    {
        /// <summary>Writes the shipped template with one employee (Phạm Thị Hoa, 0100000010) to a new .xls file in the temp folder.</summary>
        internal static string WithOneEmployee(string prefix)
        {
            string file = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book;
            using (var template = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "638_TEMPLATE_NLD.xls")))
                book = WorkbookFactory.Create(template);
            var header = book.GetSheetAt(0).GetRow(0).Cells.ToDictionary(c => c.StringCellValue, c => c.ColumnIndex);
            var row = book.GetSheetAt(0).CreateRow(1);
            foreach (var cell in new Dictionary<string, string> { { "STT", "1" }, { "HoTen", "Phạm Thị Hoa" }, { "MasoJALRERO", "0100000010" }, { "NgaySinh", "01/02/1990" }, { "GioiTinh", "0" } })
                row.CreateCell(header[cell.Key]).SetCellValue(cell.Value);
            using (var output = File.Create(file))
                book.Write(output);
            return file;
        }

        /// <summary>
        /// Answers the import's dialogs: the file choice gets <paramref name="file"/>, the import screen reads it and imports;
        /// true when <paramref name="f"/> was one of them.
        /// </summary>
        internal static bool AnswerImport(Form f, string file)
        {
            var choice = f as FChonFileImportNhanSu;
            var import = f as FImportExcel595;
            if (choice != null)
            {
                choice.FilePath = file;
                choice.BeginInvoke(new Action(choice.AcceptButton.PerformClick));
            }
            else if (import != null)
                import.BeginInvoke(new Action(() =>
                {
                    ((UltraButton)typeof(FImportExcel595).GetField("_btnChonTep", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(import)).PerformClick();
                    ((Button)typeof(FImportExcel595).GetField("_btnImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(import)).PerformClick();
                }));
            return choice != null || import != null;
        }

        internal static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
