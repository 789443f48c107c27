/*
 * Static wrappers that each take object arguments, cast them to a concrete grid, Excel exporter,
 * workbook, NPOI sheet, model or string type, and forward to a single member or event. None keeps
 * any state, so call order is set only by the callers. Exporter handlers must be added before an
 * Export call to fire during it, and removed afterwards, or they fire again on later exports by
 * the same exporter. A wrong runtime type throws InvalidCastException at the cast, while a null
 * passes a reference cast and then throws NullReferenceException on member access. Several
 * wrappers mirror steps in UcBase595, such as the worksheet cell chain and enumerator disposal.
 */
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using JALRERO.Utils;
using FX.Core;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        /// <summary>
        /// AddNew is resolved by runtime binding on whatever object is passed. A missing member
        /// throws RuntimeBinderException, and the value must convert implicitly to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCopyDataAddNew(object a) {
            return ((dynamic)a).AddNew;
        }

        /// <summary>
        /// b must be a string or null; the model's resulting list is returned boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallCopyData(object a, object b, object c, bool d) {
            return ((BaseModel)a).CopyData((string)b, c, d);
        }

        /// <summary>
        /// All three keys arrive as object and are cast to string, so a null passes through as
        /// null, as Hasdata in UcBase595 can supply when the context or batch is missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CallHasData(object a, object b, object c, object d) {
            return ((BaseModel)a).Hasdata((string)b, (string)c, (string)d);
        }

        /// <summary>
        /// Opens a path or command through Process.Start. The returned Process is null when no new
        /// process was started, for example when an already running process handles the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object a) {
            return System.Diagnostics.Process.Start((string)a);
        }

        /// <summary>
        /// Works on any collection deriving from DisposableObjectCollectionBase; any other type
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object a) {
            return ((DisposableObjectCollectionBase)a).Count;
        }

        /// <summary>
        /// Forwards to GetInfo on a UcBase595 instance; any other control type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetInfo(object a) {
            return ((UcBase595)a).GetInfo();
        }

        /// <summary>
        /// Counts the keys of the row-to-errors map of the kind AutoFixData returns in ValidateXML;
        /// zero there means there is nothing to highlight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetErrorKeyCount(object a) {
            return ((Dictionary<int, Dictionary<string, DataError>>.KeyCollection)a).Count;
        }

        /// <summary>
        /// Positional row lookup; callers keep b below the row count, as ValidateXML does by
        /// skipping larger indexes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object a, int b) {
            return ((RowsCollection)a)[b];
        }

        /// <summary>
        /// b is cast to string, so a non-string key fails before UIGrid.CheckUltraGridColumn is
        /// reached; the result comes back boxed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallCheckUltraGridColumn(object a, object b) {
            return UIGrid.CheckUltraGridColumn((UltraGridRow)a, (string)b);
        }

        /// <summary>
        /// Reads the Hidden flag set on this one cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCellHidden(object a) {
            return ((UltraGridCell)a).Hidden;
        }

        /// <summary>
        /// The message that ValidateXML uses as the highlight text for a cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataErrorMessage(object a) {
            return ((DataError)a).Message;
        }

        /// <summary>
        /// The same call ValidateXML makes for each error cell, with the error message as d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallHighlightGridCell(object a, object b, object c, object d) {
            ((ValidateHighlight)a).HighlightGrid_Cell((UltraGrid)b, (UltraGridCell)c, (string)d);
        }

        /// <summary>
        /// The same call ValidateXML makes for each row that has at least one marked cell, there
        /// with a resource string as d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallHighlightGridRow(object a, object b, object c, object d) {
            ((ValidateHighlight)a).HighlightGrid_Row((UltraGrid)b, (UltraGridRow)c, (string)d);
        }

        /// <summary>
        /// Accepts the args of any exporter event that derives from ExcelExportEventArgs, the base
        /// that also carries CurrentWorksheet and the current row and column indexes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExportWorkbook(object a) {
            return ((ExcelExportEventArgs)a).Workbook;
        }

        /// <summary>
        /// Sheet collection of a workbook, indexed by GetWorksheetAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheets(object a) {
            return ((Workbook)a).Worksheets;
        }

        /// <summary>
        /// Zero-based sheet position; 0 is the first sheet, the tab that Exporter_ExportEnding
        /// brings into view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetAt(object a, int b) {
            return ((WorksheetCollection)a)[b];
        }

        /// <summary>
        /// The layout that Exporter_ExportStarted edits before any row is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExportLayout(object a) {
            return ((ExportStartedEventArgs)a).Layout;
        }

        /// <summary>
        /// Band collection of a layout, walked with GetBandEnumerator or indexed with GetBandAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLayoutBands(object a) {
            return ((UltraGridLayout)a).Bands;
        }

        /// <summary>
        /// Together with MoveNextItem, GetCurrentBand and DisposeObject, this reproduces the band
        /// loop of Exporter_ExportStarted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandEnumerator(object a) {
            return ((BandsCollection)a).GetEnumerator();
        }

        /// <summary>
        /// Read this only after MoveNextItem has returned true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentBand(object a) {
            return ((BandEnumerator)a).Current;
        }

        /// <summary>
        /// Sets the band's indentation to b as given, with no range check here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandIndentation(object a, int b) {
            ((UltraGridBand)a).Indentation = b;
        }

        /// <summary>
        /// b sets whether rows of this band can be expanded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandExpandable(object a, bool b) {
            ((UltraGridBand)a).Expandable = b;
        }

        /// <summary>
        /// Works for any enumerator deriving from DisposableObjectEnumeratorBase, and returns false
        /// once it is past the last item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object a) {
            return ((DisposableObjectEnumeratorBase)a).MoveNext();
        }

        /// <summary>
        /// Casts straight to IDisposable, so unlike the as-check in UcBase595, a non-disposable
        /// argument throws InvalidCastException and a null throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) {
            ((IDisposable)a).Dispose();
        }

        /// <summary>
        /// The grid row behind the worksheet cell just written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExportedGridRow(object a) {
            return ((CellExportedEventArgs)a).GridRow;
        }

        /// <summary>
        /// Band of any GridItemBase, such as a row or a cell, and the input to GetBandIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemBand(object a) {
            return ((GridItemBase)a).Band;
        }

        /// <summary>
        /// Index 0 is the top-level band; the exporter handlers test it to cancel or clear
        /// everything else.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object a) {
            return ((UltraGridBand)a).Index;
        }

        /// <summary>
        /// The sheet the exporter is currently writing to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentWorksheet(object a) {
            return ((ExcelExportEventArgs)a).CurrentWorksheet;
        }

        /// <summary>
        /// First link of the chain worksheet, rows, row, cells, cell, value that
        /// Exporter_CellExported walks to rewrite a cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetRows(object a) {
            return ((Worksheet)a).Rows;
        }

        /// <summary>
        /// Worksheet row index of the current write; Exporter_CellExported treats 3 and above as
        /// data rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCurrentRowIndex(object a) {
            return ((ExcelExportEventArgs)a).CurrentRowIndex;
        }

        /// <summary>
        /// Zero-based row lookup; row 2 is the one read as header text in Exporter_CellExported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetRowAt(object a, int b) {
            return ((WorksheetRowCollection)a)[b];
        }

        /// <summary>
        /// Cells of one worksheet row, indexed by column with GetWorksheetCellAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetRowCells(object a) {
            return ((WorksheetRow)a).Cells;
        }

        /// <summary>
        /// Worksheet column index of the current write, used both for the header lookup in row 2
        /// and for the data cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCurrentColumnIndex(object a) {
            return ((ExcelExportEventArgs)a).CurrentColumnIndex;
        }

        /// <summary>
        /// Zero-based column lookup within a worksheet row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetCellAt(object a, int b) {
            return ((WorksheetCellCollection)a)[b];
        }

        /// <summary>
        /// Assigning null clears the cell, as Exporter_CellExportedXoaBandCon does for band 0 rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorksheetCellValue(object a, object b) {
            ((WorksheetCell)a).Value = b;
        }

        /// <summary>
        /// The band whose header row is about to be written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderRowBand(object a) {
            return ((HeaderRowExportingEventArgs)a).Band;
        }

        /// <summary>
        /// Columns of a band, walked with GetColumnEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object a) {
            return ((UltraGridBand)a).Columns;
        }

        /// <summary>
        /// Used with MoveNextItem, GetCurrentColumn and DisposeObject, as in the two header
        /// handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnEnumerator(object a) {
            return ((ColumnsCollection)a).GetEnumerator();
        }

        /// <summary>
        /// Read this only after MoveNextItem has returned true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentColumn(object a) {
            return ((ColumnEnumerator)a).Current;
        }

        /// <summary>
        /// The header whose caption the header handlers replace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeader(object a) {
            return ((UltraGridColumn)a).Header;
        }

        /// <summary>
        /// Key of any KeyedSubObjectBase, such as a grid column; for columns, this is the name
        /// Exporter_CellExported compares against row 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetKey(object a) {
            return ((KeyedSubObjectBase)a).Key;
        }

        /// <summary>
        /// b must be a string or null; it becomes the exported header text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderCaption(object a, object b) {
            ((HeaderBase)a).Caption = (string)b;
        }

        /// <summary>
        /// Works for event args deriving from CancelEventArgs, such as the header row and row
        /// exporting args; true skips that item in the export.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object a, bool b) {
            ((System.ComponentModel.CancelEventArgs)a).Cancel = b;
        }

        /// <summary>
        /// The tooltip text that Exporter_HeaderRowExportingTheoGhiChu uses as caption when it is
        /// not empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderToolTipText(object a) {
            return ((HeaderBase)a).ToolTipText;
        }

        /// <summary>
        /// Raw worksheet value; it is null when the cell holds nothing, and calling ToString on
        /// that null throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetCellValue(object a) {
            return ((WorksheetCell)a).Value;
        }

        /// <summary>
        /// Cells of a grid row, looked up by column key with GetGridCellByKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowCells(object a) {
            return ((UltraGridRow)a).Cells;
        }

        /// <summary>
        /// The grid column of the cell just written; its Key picks the grid cell and is matched
        /// against row 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExportedGridColumn(object a) {
            return ((CellExportedEventArgs)a).GridColumn;
        }

        /// <summary>
        /// Looks up a grid cell by column key, as Exporter_CellExported does with the exported
        /// column's key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridCellByKey(object a, object b) {
            return ((CellsCollection)a)[(string)b];
        }

        /// <summary>
        /// Bound value, which can be null; Exporter_CellExported does not rewrite the cell when it
        /// is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridCellValue(object a) {
            return ((UltraGridCell)a).Value;
        }

        /// <summary>
        /// Column of the cell; its ValueList decides whether the raw value or the display text is
        /// exported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridCellColumn(object a) {
            return ((UltraGridCell)a).Column;
        }

        /// <summary>
        /// The column's input mask, returned boxed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnMaskInput(object a) {
            return ((UltraGridColumn)a).MaskInput;
        }

        /// <summary>
        /// Display text, which can differ from Value when a value list or format applies, as with
        /// the text Exporter_CellExported writes for value-list columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridCellText(object a) {
            return ((UltraGridCell)a).Text;
        }

        /// <summary>
        /// Ordinal substring test; a null b throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object a, object b) {
            return ((string)a).Contains((string)b);
        }

        /// <summary>
        /// Replaces every occurrence. A null or empty b throws, and a null c removes the matches,
        /// so text with a line feed, replaced with an empty string, comes back joined without it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringReplace(object a, object b, object c) {
            return ((string)a).Replace((string)b, (string)c);
        }

        /// <summary>
        /// Column data type; typeof(bool) is what triggers the 1/0 to X mapping in
        /// Exporter_CellExported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetColumnDataType(object a) {
            return ((UltraGridColumn)a).DataType;
        }

        /// <summary>
        /// Upper-cases using the current culture's rules, so results can differ between cultures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringToUpper(object a) {
            return ((string)a).ToUpper();
        }

        /// <summary>
        /// Forwards to the instance's UltraGridCellExported; c must be CellExportedEventArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallUltraGridCellExported(object a, object b, object c) {
            ((UcBase595)a).UltraGridCellExported(b, (CellExportedEventArgs)c);
        }

        /// <summary>
        /// The row about to be exported; Exporter_RowExporting cancels it when its band is not 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExportingGridRow(object a) {
            return ((RowExportingEventArgs)a).GridRow;
        }

        /// <summary>
        /// Display layout of a grid, the target of SetViewStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayLayout(object a) {
            return ((UltraGridBase)a).DisplayLayout;
        }

        /// <summary>
        /// Sets the layout's view style to b, which decides how the grid shows bands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewStyle(object a, ViewStyle b) {
            ((UltraGridLayout)a).ViewStyle = b;
        }

        /// <summary>
        /// Each call adds one more subscription, so adding the same handler twice makes it run
        /// twice per cell; a null b adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellExported(object a, object b) {
            ((UltraGridExcelExporter)a).CellExported += (CellExportedEventHandler)b;
        }

        /// <summary>
        /// Header row handlers added here can rename captions or cancel child band headers, as in
        /// UcBase595.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHeaderRowExporting(object a, object b) {
            ((UltraGridExcelExporter)a).HeaderRowExporting += (HeaderRowExportingEventHandler)b;
        }

        /// <summary>
        /// Row handlers added here can cancel rows, as Exporter_RowExporting does for child bands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRowExporting(object a, object b) {
            ((UltraGridExcelExporter)a).RowExporting += (RowExportingEventHandler)b;
        }

        /// <summary>
        /// Adds a handler for the exporter's InitializeRow event; duplicates run once per
        /// subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddInitializeRow(object a, object b) {
            ((UltraGridExcelExporter)a).InitializeRow += (Infragistics.Win.UltraWinGrid.ExcelExport.InitializeRowEventHandler)b;
        }

        /// <summary>
        /// Adds a handler for the exporter's InitializeColumn event; duplicates run once per
        /// subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddInitializeColumn(object a, object b) {
            ((UltraGridExcelExporter)a).InitializeColumn += (Infragistics.Win.UltraWinGrid.ExcelExport.InitializeColumnEventHandler)b;
        }

        /// <summary>
        /// Adds a handler that runs for each header cell as it is exported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHeaderCellExporting(object a, object b) {
            ((UltraGridExcelExporter)a).HeaderCellExporting += (HeaderCellExportingEventHandler)b;
        }

        /// <summary>
        /// ExportStarted runs before any row is written, which is where Exporter_ExportStarted
        /// resets band header styles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddExportStarted(object a, object b) {
            ((UltraGridExcelExporter)a).ExportStarted += (ExportStartedEventHandler)b;
        }

        /// <summary>
        /// Writes grid b to file c in format d and returns the workbook; handlers attached
        /// beforehand fire during this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExportGridToFile(object a, object b, object c, WorkbookFormat d) {
            return ((UltraGridExcelExporter)a).Export((UltraGrid)b, (string)c, d);
        }

        /// <summary>
        /// Removes one subscription of the handler; removing one that is not attached does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveHeaderRowExporting(object a, object b) {
            ((UltraGridExcelExporter)a).HeaderRowExporting -= (HeaderRowExportingEventHandler)b;
        }

        /// <summary>
        /// Pairs with AddCellExported; without it, the handler stays on the exporter and rewrites
        /// cells in later exports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveCellExported(object a, object b) {
            ((UltraGridExcelExporter)a).CellExported -= (CellExportedEventHandler)b;
        }

        /// <summary>
        /// CellExporting fires before a cell is written, and CellExported after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellExporting(object a, object b) {
            ((UltraGridExcelExporter)a).CellExporting += (CellExportingEventHandler)b;
        }

        /// <summary>
        /// ExportEnding fires after all rows are written, which is where Exporter_ExportEnding
        /// brings the first sheet tab into view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddExportEnding(object a, object b) {
            ((UltraGridExcelExporter)a).ExportEnding += (ExportEndingEventHandler)b;
        }

        /// <summary>
        /// Reads an existing workbook file from path a.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadWorkbook(object a) {
            return Workbook.Load((string)a);
        }

        /// <summary>
        /// Window options of a workbook, the target of the scroll bar and selected sheet setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWindowOptions(object a) {
            return ((Workbook)a).WindowOptions;
        }

        /// <summary>
        /// Sets which scroll bars the workbook window shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object a, Infragistics.Documents.Excel.ScrollBars b) {
            ((WindowOptions)a).ScrollBars = b;
        }

        /// <summary>
        /// Sets which sheet is selected when the workbook opens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedWorksheet(object a, object b) {
            ((WindowOptions)a).SelectedWorksheet = (Worksheet)b;
        }

        /// <summary>
        /// Exports grid b into workbook c starting at row d and column e. With d set to 2, a header
        /// written first lands on row 2 and the data from row 3 on, the layout
        /// Exporter_CellExported expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExportGridToWorkbook(object a, object b, object c, int d, int e) {
            return ((UltraGridExcelExporter)a).Export((UltraGrid)b, (Workbook)c, d, e);
        }

        /// <summary>
        /// Key count of a map from row index to a list of strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListKeyCount(object a) {
            return ((Dictionary<int, List<string>>.KeyCollection)a).Count;
        }

        /// <summary>
        /// Format object of a worksheet cell, the target of the border and font color setters
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellFormat(object a) {
            return ((WorksheetCell)a).CellFormat;
        }

        /// <summary>
        /// Returns Color.Black as a System.Drawing.Color struct. The border and font setters need
        /// it wrapped in a WorkbookColorInfo first, because casting the boxed Color throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor() {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Each border edge is set separately, so a full frame needs all four setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBottomBorderColor(object a, object b) {
            ((IWorksheetCellFormat)a).BottomBorderColorInfo = (WorkbookColorInfo)b;
        }

        /// <summary>
        /// b must already be a WorkbookColorInfo; a boxed Color fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTopBorderColor(object a, object b) {
            ((IWorksheetCellFormat)a).TopBorderColorInfo = (WorkbookColorInfo)b;
        }

        /// <summary>
        /// b must already be a WorkbookColorInfo; a boxed Color fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLeftBorderColor(object a, object b) {
            ((IWorksheetCellFormat)a).LeftBorderColorInfo = (WorkbookColorInfo)b;
        }

        /// <summary>
        /// b must already be a WorkbookColorInfo; a boxed Color fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRightBorderColor(object a, object b) {
            ((IWorksheetCellFormat)a).RightBorderColorInfo = (WorkbookColorInfo)b;
        }

        /// <summary>
        /// Font of a cell format, the target of SetFontColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellFont(object a) {
            return ((IWorksheetCellFormat)a).Font;
        }

        /// <summary>
        /// b must already be a WorkbookColorInfo, as with the border setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontColor(object a, object b) {
            ((IWorkbookFont)a).ColorInfo = (WorkbookColorInfo)b;
        }

        /// <summary>
        /// Positional band lookup; 0 is the top-level band.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandAt(object a, int b) {
            return ((BandsCollection)a)[b];
        }

        /// <summary>
        /// Hides or shows a worksheet row or column, both of which derive from RowColumnBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowColumnHidden(object a, bool b) {
            ((RowColumnBase)a).Hidden = b;
        }

        /// <summary>
        /// Writes the workbook to path b.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveWorkbook(object a, object b) {
            ((Workbook)a).Save((string)b);
        }

        /// <summary>
        /// NPOI returns null for a row that was never created, so callers fall back to
        /// CreateSheetRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetRow(object a, int b) {
            return ((NPOI.SS.UserModel.ISheet)a).GetRow(b);
        }

        /// <summary>
        /// Creates the row at zero-based index b on an NPOI sheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateSheetRow(object a, int b) {
            return ((NPOI.SS.UserModel.ISheet)a).CreateRow(b);
        }

        /// <summary>
        /// NPOI returns null for a cell that was never created, so callers fall back to
        /// CreateRowCell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCell(object a, int b) {
            return ((NPOI.SS.UserModel.IRow)a).GetCell(b);
        }

        /// <summary>
        /// Creates the cell at zero-based column b in an NPOI row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateRowCell(object a, int b) {
            return ((NPOI.SS.UserModel.IRow)a).CreateCell(b);
        }

        /// <summary>
        /// Stores b as the cell's string value; b must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStringValue(object a, object b) {
            ((NPOI.SS.UserModel.ICell)a).SetCellValue((string)b);
        }

        /// <summary>
        /// Collection of the open forms, enumerated through GetReadOnlyCollectionEnumerator because
        /// it derives from ReadOnlyCollectionBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOpenForms() {
            return Application.OpenForms;
        }

        /// <summary>
        /// Enumerator over a ReadOnlyCollectionBase, used with MoveNext and GetEnumeratorCurrent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReadOnlyCollectionEnumerator(object a) {
            return ((System.Collections.ReadOnlyCollectionBase)a).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveNext has returned true; before that, or once past the end, the
        /// collection enumerator throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object a) {
            return ((System.Collections.IEnumerator)a).Current;
        }
    }
}
