// Stand-in for the Infragistics.Documents.Excel library (commercial, can't be had here):
// a thin workbook model that hands on to NPOI (HSSF for .xls, XSSF for .xlsx) and writes real files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Row and cell objects keep only their indexes and look up NPOI's row or cell on each access,
    /// and formatting goes through Workbook.DeriveStyle, which shares one cloned NPOI style per
    /// source style and change. This enum has only two formats, while the library's WorkbookFormat
    /// also has template, macro-enabled and other members.
    /// </summary>
    public enum WorkbookFormat { Excel97To2003, Excel2007 }

    public enum ScrollBars { None, Horizontal, Vertical, Both }

    public class Workbook
    {
        internal readonly IWorkbook Npoi;
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        public Workbook() : this(WorkbookFormat.Excel97To2003) { }

        public Workbook(WorkbookFormat format) : this(format == WorkbookFormat.Excel2007 ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook()) { }

        private Workbook(IWorkbook npoi)
        {
            Npoi = npoi;
            Worksheets = new WorksheetCollection(this);
            WindowOptions = new WindowOptions(this);
        }

        public WorkbookFormat CurrentFormat => Npoi is XSSFWorkbook ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003;
        public WorksheetCollection Worksheets { get; }
        public WindowOptions WindowOptions { get; }

        public static Workbook Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return new Workbook(WorkbookFactory.Create(stream));
        }

        public void Save(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                Npoi.Write(stream);
        }

        // One NPOI style per distinct (style, change) so that formatting many cells does not exhaust the file's style table.
        internal ICellStyle DeriveStyle(ICellStyle from, string change, Action<ICellStyle> apply)
        {
            string key = from.Index + "|" + change;
            if (!styles.TryGetValue(key, out var style))
            {
                style = Npoi.CreateCellStyle();
                style.CloneStyleFrom(from);
                apply(style);
                styles[key] = style;
                styles[style.Index + "|" + change] = style;
            }
            return style;
        }

        internal short ColorIndex(Color color)
        {
            if (Npoi is HSSFWorkbook hssf)
            {
                var found = hssf.GetCustomPalette().FindSimilarColor(color.R, color.G, color.B);
                return found?.Indexed ?? NPOI.HSSF.Util.HSSFColor.Black.Index;
            }
            return NPOI.HSSF.Util.HSSFColor.Black.Index;
        }
    }

    public class WindowOptions
    {
        private readonly Workbook workbook;
        internal WindowOptions(Workbook workbook) { this.workbook = workbook; }

        private ScrollBars scrollBars = ScrollBars.Both;

        /// <summary>The workbook window's scroll bars, written into the file's window settings.</summary>
        public ScrollBars ScrollBars
        {
            get => scrollBars;
            set
            {
                scrollBars = value;
                bool horizontal = value == ScrollBars.Horizontal || value == ScrollBars.Both, vertical = value == ScrollBars.Vertical || value == ScrollBars.Both;
                if (workbook.Npoi is HSSFWorkbook hssf)
                {
                    var window = hssf.Workbook.WindowOne;
                    window.DisplayHorizontalScrollbar = horizontal;
                    window.DisplayVerticalScrollbar = vertical;
                }
                else if (workbook.Npoi is XSSFWorkbook xssf)
                {
                    var views = xssf.GetCTWorkbook().bookViews;
                    if (views?.workbookView != null && views.workbookView.Count > 0)
                    {
                        views.workbookView[0].showHorizontalScroll = horizontal;
                        views.workbookView[0].showVerticalScroll = vertical;
                    }
                }
            }
        }

        public Worksheet SelectedWorksheet
        {
            get => workbook.Worksheets.Count == 0 ? null : workbook.Worksheets[workbook.Npoi.ActiveSheetIndex];
            set
            {
                int index = workbook.Npoi.GetSheetIndex(value.Npoi);
                workbook.Npoi.SetActiveSheet(index);
                workbook.Npoi.SetSelectedTab(index);
            }
        }

        public int FirstVisibleTabIndex
        {
            get => workbook.Npoi.FirstVisibleTab;
            set => workbook.Npoi.FirstVisibleTab = value;
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook workbook;
        private readonly Dictionary<ISheet, Worksheet> sheets = new Dictionary<ISheet, Worksheet>();
        internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }

        public int Count => workbook.Npoi.NumberOfSheets;

        public Worksheet this[int index] => Wrap(workbook.Npoi.GetSheetAt(index));

        public Worksheet this[string name] => Wrap(workbook.Npoi.GetSheet(name));

        public Worksheet Add(string name) => Wrap(workbook.Npoi.CreateSheet(name));

        private Worksheet Wrap(ISheet sheet)
        {
            if (sheet == null) return null;
            if (!sheets.TryGetValue(sheet, out var ws)) sheets[sheet] = ws = new Worksheet(workbook, sheet);
            return ws;
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal readonly ISheet Npoi;
        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Npoi = sheet;
            Rows = new WorksheetRowCollection(this);
        }

        public Workbook Workbook { get; }
        public string Name => Npoi.SheetName;
        public WorksheetRowCollection Rows { get; }
    }

    public class WorksheetRowCollection
    {
        private readonly Worksheet worksheet;
        internal WorksheetRowCollection(Worksheet worksheet) { this.worksheet = worksheet; }

        public WorksheetRow this[int index] => new WorksheetRow(worksheet, index);
    }

    public abstract class RowColumnBase
    {
        public abstract bool Hidden { get; set; }
        public int Index { get; protected set; }
    }

    public class WorksheetRow : RowColumnBase
    {
        internal readonly Worksheet Worksheet;
        internal WorksheetRow(Worksheet worksheet, int index)
        {
            Worksheet = worksheet;
            Index = index;
            Cells = new WorksheetCellCollection(this);
        }

        internal IRow Npoi(bool create)
        {
            var row = Worksheet.Npoi.GetRow(Index);
            return row == null && create ? Worksheet.Npoi.CreateRow(Index) : row;
        }

        public WorksheetCellCollection Cells { get; }

        public override bool Hidden
        {
            get => Npoi(false)?.ZeroHeight ?? false;
            set => Npoi(true).ZeroHeight = value;
        }
    }

    public class WorksheetCellCollection
    {
        private readonly WorksheetRow row;
        internal WorksheetCellCollection(WorksheetRow row) { this.row = row; }

        public WorksheetCell this[int index] => new WorksheetCell(row, index);
    }

    public class WorksheetCell
    {
        private readonly WorksheetRow row;
        internal WorksheetCell(WorksheetRow row, int columnIndex)
        {
            this.row = row;
            ColumnIndex = columnIndex;
        }

        public int ColumnIndex { get; }
        public int RowIndex => row.Index;
        public Worksheet Worksheet => row.Worksheet;

        internal ICell Npoi(bool create)
        {
            var r = row.Npoi(create);
            var cell = r?.GetCell(ColumnIndex);
            return cell == null && create ? r.CreateCell(ColumnIndex) : cell;
        }

        public object Value
        {
            get
            {
                var cell = Npoi(false);
                if (cell == null) return null;
                var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.Numeric:
                        if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                        return cell.NumericCellValue;
                    default: return null;
                }
            }
            set
            {
                if (value == null || value is DBNull)
                {
                    var existing = Npoi(false);
                    existing?.SetBlank();
                    return;
                }
                var cell = Npoi(true);
                switch (value)
                {
                    case string s: cell.SetCellValue(s); break;
                    case bool b: cell.SetCellValue(b); break;
                    case DateTime d:
                        cell.SetCellValue(d);
                        var wb = Worksheet.Workbook;
                        cell.CellStyle = wb.DeriveStyle(cell.CellStyle, "date", st => st.DataFormat = wb.Npoi.CreateDataFormat().GetFormat("dd/MM/yyyy"));
                        break;
                    case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _:
                    case long _: case ulong _: case float _: case double _: case decimal _:
                        cell.SetCellValue(Convert.ToDouble(value)); break;
                    default: cell.SetCellValue(value.ToString()); break;
                }
            }
        }

        /// <summary>
        /// A new proxy is made each time, and its getters return only what was set on that same
        /// proxy, so reading a color back through a later CellFormat gives null, whereas the
        /// library's CellFormat keeps the cell's values.
        /// </summary>
        public IWorksheetCellFormat CellFormat => new CellFormatProxy(this);

        // Each change re-derives the cell's NPOI style, so formats of other cells are not touched.
        private class CellFormatProxy : IWorksheetCellFormat, IWorkbookFont
        {
            private readonly WorksheetCell cell;
            public CellFormatProxy(WorksheetCell cell) { this.cell = cell; }

            private void Change(string what, WorkbookColorInfo info, Action<ICellStyle, short, Workbook> apply)
            {
                var wb = cell.Worksheet.Workbook;
                var c = cell.Npoi(true);
                var color = info?.Color ?? Color.Black;
                short index = wb.ColorIndex(color);
                c.CellStyle = wb.DeriveStyle(c.CellStyle, what + color.ToArgb(), st => apply(st, index, wb));
            }

            private static void Border(ICellStyle st, Workbook wb, Color color, short index, Action<ICellStyle> setStyle, Action<ICellStyle, short> setIndex, Action<XSSFCellStyle, XSSFColor> setXssf)
            {
                setStyle(st);
                if (st is XSSFCellStyle x) setXssf(x, new XSSFColor(new[] { color.R, color.G, color.B }));
                else setIndex(st, index);
            }

            private WorkbookColorInfo top, bottom, left, right, font;

            public WorkbookColorInfo TopBorderColorInfo
            {
                get => top;
                // Setting a border color here also turns a missing border into a thin one; in the
                // library, the color alone does not draw a border, and its style is set apart.
                set { top = value; Change("top", value, (st, i, wb) => Border(st, wb, value.Color, i, s => { if (s.BorderTop == BorderStyle.None) s.BorderTop = BorderStyle.Thin; }, (s, n) => s.TopBorderColor = n, (s, x) => s.SetTopBorderColor(x))); }
            }

            public WorkbookColorInfo BottomBorderColorInfo
            {
                get => bottom;
                set { bottom = value; Change("bottom", value, (st, i, wb) => Border(st, wb, value.Color, i, s => { if (s.BorderBottom == BorderStyle.None) s.BorderBottom = BorderStyle.Thin; }, (s, n) => s.BottomBorderColor = n, (s, x) => s.SetBottomBorderColor(x))); }
            }

            public WorkbookColorInfo LeftBorderColorInfo
            {
                get => left;
                set { left = value; Change("left", value, (st, i, wb) => Border(st, wb, value.Color, i, s => { if (s.BorderLeft == BorderStyle.None) s.BorderLeft = BorderStyle.Thin; }, (s, n) => s.LeftBorderColor = n, (s, x) => s.SetLeftBorderColor(x))); }
            }

            public WorkbookColorInfo RightBorderColorInfo
            {
                get => right;
                set { right = value; Change("right", value, (st, i, wb) => Border(st, wb, value.Color, i, s => { if (s.BorderRight == BorderStyle.None) s.BorderRight = BorderStyle.Thin; }, (s, n) => s.RightBorderColor = n, (s, x) => s.SetRightBorderColor(x))); }
            }

            public IWorkbookFont Font => this;

            public WorkbookColorInfo ColorInfo
            {
                get => font;
                set
                {
                    font = value;
                    Change("font", value, (st, i, wb) =>
                    {
                        // The new font takes only the old font's name, height, bold and italic, so
                        // settings such as underline or strikeout do not carry over, unlike the
                        // library, where setting the color leaves the rest of the font as it was.
                        var f = wb.Npoi.CreateFont();
                        var old = st.GetFont(wb.Npoi);
                        f.FontName = old.FontName;
                        f.FontHeight = old.FontHeight;
                        f.IsBold = old.IsBold;
                        f.IsItalic = old.IsItalic;
                        if (f is XSSFFont xf) xf.SetColor(new XSSFColor(new[] { value.Color.R, value.Color.G, value.Color.B }));
                        else f.Color = i;
                        st.SetFont(f);
                    });
                }
            }
        }
    }

    /// <summary>
    /// Only the four border colors and the font are here; the library's interface also carries
    /// fill, alignment, number format and other settings.
    /// </summary>
    public interface IWorksheetCellFormat
    {
        WorkbookColorInfo TopBorderColorInfo { get; set; }
        WorkbookColorInfo BottomBorderColorInfo { get; set; }
        WorkbookColorInfo LeftBorderColorInfo { get; set; }
        WorkbookColorInfo RightBorderColorInfo { get; set; }
        IWorkbookFont Font { get; }
    }

    /// <summary>
    /// Only the color is here; the library's font interface also has name, height, bold, italic and
    /// more.
    /// </summary>
    public interface IWorkbookFont
    {
        WorkbookColorInfo ColorInfo { get; set; }
    }

    /// <summary>
    /// Built only from an RGB Color here; the library's WorkbookColorInfo can also stand for theme
    /// colors and tints.
    /// </summary>
    public class WorkbookColorInfo
    {
        public WorkbookColorInfo(Color color) { Color = color; }
        public Color Color { get; }
    }
}
