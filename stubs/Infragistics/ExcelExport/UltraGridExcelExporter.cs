// Stand-in for the Infragistics UltraWinGrid.ExcelExport library (commercial, can't be had here): writes a grid's
// header and rows into an Infragistics.Documents.Excel workbook (itself handed on to NPOI), raising the exporter's events.
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

        public event ExportStartedEventHandler ExportStarted;
        public event ExportEndingEventHandler ExportEnding;
        public event InitializeColumnEventHandler InitializeColumn;
        public event InitializeRowEventHandler InitializeRow;
        public event HeaderRowExportingEventHandler HeaderRowExporting;
        public event HeaderCellExportingEventHandler HeaderCellExporting;
        public event RowExportingEventHandler RowExporting;
        public event CellExportingEventHandler CellExporting;
        public event CellExportedEventHandler CellExported;

        /// <summary>Exports to a new workbook of the format and saves it to the file.</summary>
        public Workbook Export(UltraGrid grid, string fileName, WorkbookFormat workbookFormat)
        {
            var workbook = new Workbook(workbookFormat);
            workbook.Worksheets.Add("Sheet1");
            Export(grid, workbook, 0, 0);
            workbook.Save(fileName);
            return workbook;
        }

        public Workbook Export(UltraGrid grid, string fileName) =>
            Export(grid, fileName, fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003);

        public Workbook Export(UltraGrid grid, Workbook workbook) => Export(grid, workbook, 0, 0);

        /// <summary>Exports into the workbook's selected worksheet from the given row and column.</summary>
        public Workbook Export(UltraGrid grid, Workbook workbook, int startRow, int startColumn)
        {
            var sheet = workbook.Worksheets.Count == 0 ? workbook.Worksheets.Add("Sheet1") : workbook.WindowOptions.SelectedWorksheet ?? workbook.Worksheets[0];
            grid.UpdateData();
            var layout = grid.DisplayLayout;
            ExportStarted?.Invoke(this, new ExportStartedEventArgs(layout, workbook, sheet, startRow, startColumn));
            foreach (UltraGridBand band in layout.Bands)
                foreach (UltraGridColumn column in band.Columns)
                    InitializeColumn?.Invoke(this, new InitializeColumnEventArgs(column, workbook, sheet, startRow, startColumn));
            var state = new State { Workbook = workbook, Sheet = sheet, Row = startRow, StartColumn = startColumn };
            ExportRows(grid.Rows, state, 0, layout.ViewStyle == ViewStyle.MultiBand);
            ExportEnding?.Invoke(this, new ExportEndingEventArgs(layout, workbook, sheet, state.Row, startColumn));
            return workbook;
        }

        private class State
        {
            public Workbook Workbook;
            public Worksheet Sheet;
            public int Row, StartColumn;
        }

        private static UltraGridColumn[] VisibleColumns(UltraGridBand band) =>
            band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToArray();

        private void ExportRows(RowsCollection rows, State state, int level, bool multiBand)
        {
            bool headerDone = false;
            foreach (UltraGridRow row in rows)
            {
                var init = new ExcelExportInitializeRowEventArgs(row, state.Workbook, state.Sheet, state.Row, state.StartColumn + level);
                InitializeRow?.Invoke(this, init);
                if (init.TerminateExport) return;
                if (!headerDone)
                {
                    headerDone = true;
                    ExportHeader(row.Band, row, state, level);
                }
                if (!init.SkipRow)
                {
                    var exporting = new RowExportingEventArgs(row, state.Workbook, state.Sheet, state.Row, state.StartColumn + level);
                    RowExporting?.Invoke(this, exporting);
                    if (!exporting.Cancel)
                    {
                        ExportCells(row, state, level);
                        state.Row++;
                    }
                }
                if (multiBand && !init.SkipDescendants)
                    foreach (UltraGridChildBand child in row.ChildBands) ExportRows(child.Rows, state, level + 1, true);
            }
        }

        private void ExportHeader(UltraGridBand band, UltraGridRow firstRow, State state, int level)
        {
            var args = new HeaderRowExportingEventArgs(band, firstRow, state.Workbook, state.Sheet, state.Row, state.StartColumn + level);
            HeaderRowExporting?.Invoke(this, args);
            if (args.Cancel) return;
            int col = state.StartColumn + level;
            foreach (var column in VisibleColumns(band))
            {
                var cellArgs = new HeaderCellExportingEventArgs(column.Header, firstRow, state.Workbook, state.Sheet, state.Row, col);
                HeaderCellExporting?.Invoke(this, cellArgs);
                if (!cellArgs.Cancel) state.Sheet.Rows[state.Row].Cells[col].Value = column.Header.Caption ?? column.Key;
                col++;
            }
            state.Row++;
        }

        private void ExportCells(UltraGridRow row, State state, int level)
        {
            int col = state.StartColumn + level;
            foreach (var column in VisibleColumns(row.Band))
            {
                var value = row.Cells[column].Value;
                var exporting = new CellExportingEventArgs(row, column, value, state.Workbook, state.Sheet, state.Row, col);
                CellExporting?.Invoke(this, exporting);
                if (!exporting.Cancel)
                {
                    // Only the raw value is written to the Excel cell here. The Infragistics
                    // exporter also carries the grid cell's appearance, such as font and colours,
                    // into the worksheet.
                    state.Sheet.Rows[state.Row].Cells[col].Value = exporting.Value;
                    CellExported?.Invoke(this, new CellExportedEventArgs(row, column, exporting.Value, state.Workbook, state.Sheet, state.Row, col));
                }
                col++;
            }
        }
    }

    public class ExcelExportEventArgs : CancelEventArgs
    {
        public ExcelExportEventArgs(Workbook workbook, Worksheet worksheet, int rowIndex, int columnIndex)
        {
            Workbook = workbook;
            CurrentWorksheet = worksheet;
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
        }

        public Workbook Workbook { get; }
        public Worksheet CurrentWorksheet { get; }
        public int CurrentRowIndex { get; }
        public int CurrentColumnIndex { get; }
    }

    public class ExportStartedEventArgs : ExcelExportEventArgs
    {
        public ExportStartedEventArgs(UltraGridLayout layout, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class ExportEndingEventArgs : ExcelExportEventArgs
    {
        public ExportEndingEventArgs(UltraGridLayout layout, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class InitializeColumnEventArgs : ExcelExportEventArgs
    {
        public InitializeColumnEventArgs(UltraGridColumn column, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { Column = column; FrameworkFormatStr = column.Format; }
        public UltraGridColumn Column { get; }
        public string FrameworkFormatStr { get; set; }
        /// <summary>
        /// Setting this in an InitializeColumn handler has no effect in this stub, because nothing
        /// reads it back. Infragistics applies it as the Excel number format of that column's
        /// cells.
        /// </summary>
        public string ExcelFormatStr { get; set; }
    }

    public class ExcelExportInitializeRowEventArgs : ExcelExportEventArgs
    {
        public ExcelExportInitializeRowEventArgs(UltraGridRow row, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { Row = row; }
        public UltraGridRow Row { get; }
        public bool SkipRow { get; set; }
        public bool SkipDescendants { get; set; }
        public bool TerminateExport { get; set; }
    }

    public class HeaderRowExportingEventArgs : ExcelExportEventArgs
    {
        public HeaderRowExportingEventArgs(UltraGridBand band, UltraGridRow gridRow, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { Band = band; GridRow = gridRow; }
        public UltraGridBand Band { get; }
        public UltraGridRow GridRow { get; }
    }

    public class HeaderCellExportingEventArgs : ExcelExportEventArgs
    {
        public HeaderCellExportingEventArgs(HeaderBase header, UltraGridRow gridRow, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { GridHeader = header; GridRow = gridRow; }
        public HeaderBase GridHeader { get; }
        public UltraGridRow GridRow { get; }
    }

    public class RowExportingEventArgs : ExcelExportEventArgs
    {
        public RowExportingEventArgs(UltraGridRow row, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { GridRow = row; }
        public UltraGridRow GridRow { get; }
    }

    public class CellExportingEventArgs : ExcelExportEventArgs
    {
        public CellExportingEventArgs(UltraGridRow row, UltraGridColumn column, object value, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c)
        {
            GridRow = row;
            GridColumn = column;
            Value = value;
        }
        public UltraGridRow GridRow { get; }
        public UltraGridColumn GridColumn { get; }
        public object Value { get; set; }
    }

    public class CellExportedEventArgs : ExcelExportEventArgs
    {
        public CellExportedEventArgs(UltraGridRow row, UltraGridColumn column, object value, Workbook w, Worksheet s, int r, int c) : base(w, s, r, c) { GridRow = row; GridColumn = column; Value = value; }
        /// <summary>The value that was exported.</summary>
        public object Value { get; }
        public UltraGridRow GridRow { get; }
        public UltraGridColumn GridColumn { get; }
    }

    public delegate void ExportStartedEventHandler(object sender, ExportStartedEventArgs e);
    public delegate void ExportEndingEventHandler(object sender, ExportEndingEventArgs e);
    public delegate void InitializeColumnEventHandler(object sender, InitializeColumnEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, ExcelExportInitializeRowEventArgs e);
    public delegate void HeaderRowExportingEventHandler(object sender, HeaderRowExportingEventArgs e);
    public delegate void HeaderCellExportingEventHandler(object sender, HeaderCellExportingEventArgs e);
    public delegate void RowExportingEventHandler(object sender, RowExportingEventArgs e);
    public delegate void CellExportingEventHandler(object sender, CellExportingEventArgs e);
    public delegate void CellExportedEventHandler(object sender, CellExportedEventArgs e);
}
