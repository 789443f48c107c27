/*
 * Exposes a flat set of internal static helpers that take plain object arguments, cast them to
 * concrete WinForms, Infragistics grid, NPOI and model types, and forward one call or property
 * access. They cover form and waiting-form handling during an export, NPOI workbook and cell-style
 * setup, and grid row, band and cell navigation. They also read fields of PhuLuc and ThanhVien
 * records and attach grid event handlers. Every cast is unchecked: an argument of another type
 * throws InvalidCastException inside the helper before the target member runs, and a null argument
 * passes the cast and fails on member access. No helper keeps state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using JALRERO.Frm.Utils;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Service595;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTree;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleDungChung;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using Point = System.Drawing.Point;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Object = System.Object;
using Infragistics.Win.UltraWinToolbars;
using System.IO.Compression;
using Infragistics.Win.UltraWinExplorerBar;
using JALRERO.Core595;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
        /// <summary>
        /// Advances a non-generic enumerator; false means it has moved past the last item, after
        /// which Current must not be read.
        /// </summary>
        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// TopMost true keeps the form above all non-topmost windows, including those of other
        /// applications.
        /// </summary>
        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        /// <summary>
        /// The waiting-form helpers work only on an FWaitingExportExcel or a subclass of it, and
        /// call its own progress-bar methods.
        /// </summary>
        internal static void ResetWaitingProgress(object waitingForm)
        {
            ((FWaitingExportExcel)waitingForm).ResetProgressBar();
        }

        /// <summary>
        /// Showing with an owner keeps the modeless form above its owner and minimizes it along
        /// with the owner; the owner must implement IWin32Window.
        /// </summary>
        internal static void ShowFormWithOwner(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        /// <summary>
        /// Processes all queued window messages now, letting a progress form repaint during a long
        /// loop on the UI thread. User clicks and key presses queued meanwhile are handled too, so
        /// their handlers can run in the middle of the caller's work.
        /// </summary>
        internal static void DoApplicationEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// The three arguments must be strings or null and are passed in order to
        /// ExcelWrite.CreateTeamplate.
        /// </summary>
        internal static object CreateExcelTemplate(object excelWrite, object first, object second, object third)
        {
            return ((ExcelWrite)excelWrite).CreateTeamplate((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// NPOI's WorkbookFactory reads the stream and picks the workbook format from its content,
        /// so the caller need not know whether the file is .xls or .xlsx.
        /// </summary>
        internal static object CreateWorkbook(object stream)
        {
            return WorkbookFactory.Create((Stream)stream);
        }

        /// <summary>
        /// The sheet index is zero-based, so 0 is the first sheet.
        /// </summary>
        internal static object GetWorkbookSheetAt(object workbook, int index)
        {
            return ((IWorkbook)workbook).GetSheetAt(index);
        }

        internal static void SetWaitingMaxProgress(object waitingForm, int val)
        {
            ((FWaitingExportExcel)waitingForm).SetMaxProgressBar(val);
        }

        internal static object GetHeaderCaption(object header)
        {
            return ((HeaderBase)header).Caption;
        }

        /// <summary>
        /// Returns the ExcelNote of a grid column configuration, untyped.
        /// </summary>
        internal static object GetColumnExcelNote(object config)
        {
            return ((System.CauHinhCotGrid)config).ExcelNote;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatStrings(null, "x") gives "x"; a
        /// non-string argument fails on the cast.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// NPOI cell styles belong to the workbook and can be shared by several cells, so changing
        /// the returned style through the setters below also changes every cell that uses it.
        /// </summary>
        internal static object GetExcelCellStyle(object cell)
        {
            return ((ICell)cell).CellStyle;
        }

        /// <summary>
        /// Colors are NPOI short color indexes such as those in HSSFColor; with a solid fill
        /// pattern, the foreground color is what fills the cell.
        /// </summary>
        internal static void SetStyleFillForegroundColor(object style, short color)
        {
            ((ICellStyle)style).FillForegroundColor = color;
        }

        internal static void SetStyleFillPattern(object style, NPOI.SS.UserModel.FillPattern pattern)
        {
            ((ICellStyle)style).FillPattern = pattern;
        }

        internal static void SetStyleFillBackgroundColor(object style, short color)
        {
            ((ICellStyle)style).FillBackgroundColor = color;
        }

        internal static void SetStyleVerticalAlignment(object style, NPOI.SS.UserModel.VerticalAlignment alignment)
        {
            ((ICellStyle)style).VerticalAlignment = alignment;
        }

        internal static void SetStyleWrapText(object style, bool wrap)
        {
            ((ICellStyle)style).WrapText = wrap;
        }

        /// <summary>
        /// Each border setter covers one side, so a full box around a cell takes all four calls.
        /// </summary>
        internal static void SetStyleBorderBottom(object style, NPOI.SS.UserModel.BorderStyle border)
        {
            ((ICellStyle)style).BorderBottom = border;
        }

        internal static void SetStyleBorderLeft(object style, NPOI.SS.UserModel.BorderStyle border)
        {
            ((ICellStyle)style).BorderLeft = border;
        }

        internal static void SetStyleBorderRight(object style, NPOI.SS.UserModel.BorderStyle border)
        {
            ((ICellStyle)style).BorderRight = border;
        }

        internal static void SetStyleBorderTop(object style, NPOI.SS.UserModel.BorderStyle border)
        {
            ((ICellStyle)style).BorderTop = border;
        }

        internal static void SetStyleAlignment(object style, NPOI.SS.UserModel.HorizontalAlignment alignment)
        {
            ((ICellStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Border colors also take short color indexes and only show on sides whose border style is
        /// not None.
        /// </summary>
        internal static void SetStyleBottomBorderColor(object style, short color)
        {
            ((ICellStyle)style).BottomBorderColor = color;
        }

        internal static void SetStyleLeftBorderColor(object style, short color)
        {
            ((ICellStyle)style).LeftBorderColor = color;
        }

        internal static void SetStyleRightBorderColor(object style, short color)
        {
            ((ICellStyle)style).RightBorderColor = color;
        }

        internal static void SetStyleTopBorderColor(object style, short color)
        {
            ((ICellStyle)style).TopBorderColor = color;
        }

        internal static void SetGridCellValue(object cell, object value)
        {
            ((UltraGridCell)cell).Value = value;
        }

        /// <summary>
        /// The column name and format must be strings; the value is passed untyped to
        /// BaseModel.CustomColumn.
        /// </summary>
        internal static object GetModelCustomColumn(object model, object columnName, object value, object format)
        {
            return ((BaseModel)model).CustomColumn((string)columnName, value, (string)format);
        }

        /// <summary>
        /// Child-band helpers chain from a parent row: its ChildBands, then one child band by
        /// index, then that band's rows.
        /// </summary>
        internal static object GetRowChildBands(object row)
        {
            return ((UltraGridRow)row).ChildBands;
        }

        internal static object GetChildBandAt(object childBands, int index)
        {
            return ((ChildBandsCollection)childBands)[index];
        }

        internal static object GetChildBandRows(object childBand)
        {
            return ((UltraGridChildBand)childBand).Rows;
        }

        /// <summary>
        /// ListObject is the data-source item behind the grid row.
        /// </summary>
        internal static object GetRowListObject(object row)
        {
            return ((UltraGridRow)row).ListObject;
        }

        internal static void IncreaseWaitingProgress(object waitingForm)
        {
            ((FWaitingExportExcel)waitingForm).IncreaseProgressBar();
        }

        /// <summary>
        /// Sizes one zero-based sheet column from the contents present at the time of the call, so
        /// it belongs after the rows are written.
        /// </summary>
        internal static void AutoSizeSheetColumn(object sheet, int column)
        {
            ((ISheet)sheet).AutoSizeColumn(column);
        }

        /// <summary>
        /// The PhuLuc and ThanhVien getters each return one field as object, boxing any value-type
        /// field.
        /// </summary>
        internal static object GetPhuLucHoTenChuHo(object phuLuc)
        {
            return ((PhuLuc)phuLuc).Hoten_Chuho;
        }

        internal static object GetPhuLucDienThoai(object phuLuc)
        {
            return ((PhuLuc)phuLuc).DienThoai;
        }

        /// <summary>
        /// Reads LoaiGiayTo_ from a TK1TS_PhuLuc_595_Model rather than from a PhuLuc.
        /// </summary>
        internal static object GetPhuLucModelLoaiGiayTo(object model)
        {
            return ((TK1TS_PhuLuc_595_Model)model).LoaiGiayTo_;
        }

        internal static object GetPhuLucSoGiayTo(object phuLuc)
        {
            return ((PhuLuc)phuLuc).SoGiayTo;
        }

        internal static object GetPhuLucMaTinh(object phuLuc)
        {
            return ((PhuLuc)phuLuc).MaTinh;
        }

        internal static object GetPhuLucMaHuyen(object phuLuc)
        {
            return ((PhuLuc)phuLuc).MaHuyen;
        }

        internal static object GetPhuLucMaXa(object phuLuc)
        {
            return ((PhuLuc)phuLuc).MaXa;
        }

        internal static object GetPhuLucMaThon(object phuLuc)
        {
            return ((PhuLuc)phuLuc).MaThon;
        }

        internal static object GetThanhVienHoTen(object thanhVien)
        {
            return ((ThanhVien)thanhVien).HoTen;
        }

        internal static object GetThanhVienMasoJALRERO(object thanhVien)
        {
            return ((ThanhVien)thanhVien).MasoJALRERO;
        }

        internal static object GetThanhVienNgaySinh(object thanhVien)
        {
            return ((ThanhVien)thanhVien).NgaySinh;
        }

        internal static object GetThanhVienMatinhKS(object thanhVien)
        {
            return ((ThanhVien)thanhVien).Matinh_KS;
        }

        internal static object GetThanhVienMahuyenKS(object thanhVien)
        {
            return ((ThanhVien)thanhVien).Mahuyen_KS;
        }

        internal static object GetThanhVienMaxaKS(object thanhVien)
        {
            return ((ThanhVien)thanhVien).Maxa_KS;
        }

        internal static object GetThanhVienMoiQuanHe(object thanhVien)
        {
            return ((ThanhVien)thanhVien).MoiQuanHe;
        }

        internal static object GetThanhVienCMND(object thanhVien)
        {
            return ((ThanhVien)thanhVien).CMND;
        }

        internal static object GetThanhVienGhichu(object thanhVien)
        {
            return ((ThanhVien)thanhVien).Ghichu;
        }

        /// <summary>
        /// Writes the whole workbook to the given stream.
        /// </summary>
        internal static void WriteWorkbook(object workbook, object stream)
        {
            ((IWorkbook)workbook).Write((Stream)stream);
        }

        /// <summary>
        /// Close on a form shown modelessly also disposes it.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// The text and caption are cast to string; the returned DialogResult tells which of the
        /// given buttons was pressed.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Lets static code reach the instance's UltraGridCellExporting by passing the control as
        /// an object; the event args must be CellExportingEventArgs.
        /// </summary>
        internal static void CallGridCellExporting(object control, object sender, object e)
        {
            ((UcBase595)control).UltraGridCellExporting(sender, (CellExportingEventArgs)e);
        }

        /// <summary>
        /// Gives the grid row that the header cell being exported belongs to.
        /// </summary>
        internal static object GetHeaderExportingGridRow(object e)
        {
            return ((HeaderCellExportingEventArgs)e).GridRow;
        }

        internal static object GetExportInitializeRow(object e)
        {
            return ((ExcelExportInitializeRowEventArgs)e).Row;
        }

        /// <summary>
        /// SkipRow true leaves this row out of the exported sheet, and the export continues with
        /// the next row.
        /// </summary>
        internal static void SetExportSkipRow(object e, bool skip)
        {
            ((ExcelExportInitializeRowEventArgs)e).SkipRow = skip;
        }

        /// <summary>
        /// Runs DeleteRowGrid_Op on the given UcBase595 instance.
        /// </summary>
        internal static void CallDeleteRowGrid(object control)
        {
            ((UcBase595)control).DeleteRowGrid_Op();
        }

        /// <summary>
        /// ActiveRow is null when no row is active.
        /// </summary>
        internal static object GetGridActiveRow(object grid)
        {
            return ((UltraGridBase)grid).ActiveRow;
        }

        /// <summary>
        /// Returns an enumerator over rows of the given type within the band range from band down
        /// to lowestLevelBand; advance it with EnumeratorMoveNext.
        /// </summary>
        internal static object GetRowsEnumerator(object rows, GridRowType rowType, object band, object lowestLevelBand)
        {
            return ((RowsCollection)rows).GetRowEnumerator(rowType, (UltraGridBand)band, (UltraGridBand)lowestLevelBand);
        }

        /// <summary>
        /// AddNew adds a row to the band's data and returns that row.
        /// </summary>
        internal static object AddNewBandRow(object band)
        {
            return ((UltraGridBand)band).AddNew();
        }

        internal static object GetGridActiveCell(object grid)
        {
            return ((UltraGrid)grid).ActiveCell;
        }

        internal static object GetCellRow(object cell)
        {
            return ((UltraGridCell)cell).Row;
        }

        /// <summary>
        /// Index is the row's position within its own rows collection, not across the whole grid.
        /// </summary>
        internal static int GetRowIndex(object row)
        {
            return ((UltraGridRow)row).Index;
        }

        /// <summary>
        /// A column's Index is its position in the band's Columns collection, which may differ from
        /// the order shown on screen.
        /// </summary>
        internal static int GetColumnIndex(object column)
        {
            return ((UltraGridColumn)column).Index;
        }

        /// <summary>
        /// UpdateData commits pending grid edits to the data source.
        /// </summary>
        internal static void UpdateGridData(object grid)
        {
            ((UltraGridBase)grid).UpdateData();
        }

        /// <summary>
        /// Update repaints already invalidated areas right away, whereas RefreshControl invalidates
        /// the whole control and its children and then repaints.
        /// </summary>
        internal static void UpdateUltraControl(object control)
        {
            ((UltraControlBase)control).Update();
        }

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        /// <summary>
        /// DataBind rebinds the grid to its data source.
        /// </summary>
        internal static void DataBindGrid(object grid)
        {
            ((UltraGridBase)grid).DataBind();
        }

        /// <summary>
        /// Forwards to UIGrid after casting; both column names must be strings.
        /// </summary>
        internal static void CallGetTextToComboRow(object row, object columnName, object textColumnName)
        {
            UIGrid.GetTextToComboRow((UltraGridRow)row, (string)columnName, (string)textColumnName);
        }

        /// <summary>
        /// Tests a key on any Infragistics keyed collection, such as a row's cells or a band's
        /// columns, so callers can check it before indexing by it.
        /// </summary>
        internal static bool KeyExistsInCollection(object collection, object key)
        {
            return ((Infragistics.Shared.KeyedSubObjectsCollectionBase)collection).Exists((string)key);
        }

        internal static bool CallCheckValueCell(object cell)
        {
            return UIGrid.CheckValueCell((UltraGridCell)cell);
        }

        internal static void CallFixColumnDate(object column)
        {
            UIGridColumn.FixColumnDate((UltraGridColumn)column);
        }

        internal static void CallFixColumnMonthYear(object column)
        {
            UIGridColumn.FixColumnMonthYear((UltraGridColumn)column);
        }

        /// <summary>
        /// getMonthYear and getYear receive the value as a string; a non-string value fails on the
        /// cast.
        /// </summary>
        internal static object CallGetMonthYear(object value)
        {
            return System.StringUtil.getMonthYear((string)value);
        }

        internal static void CallFixColumnYear(object column)
        {
            UIGridColumn.FixColumnYear((UltraGridColumn)column);
        }

        internal static object CallGetYear(object value)
        {
            return System.StringUtil.getYear((string)value);
        }

        /// <summary>
        /// Returns whatever LogFile.LogExceptionAddMessage returns, untyped.
        /// </summary>
        internal static object CallLogExceptionAddMessage(object exception, object first, object second)
        {
            return System.LogFile.LogExceptionAddMessage((Exception)exception, (string)first, (string)second);
        }

        /// <summary>
        /// Activation controls whether the cell can be activated and edited.
        /// </summary>
        internal static void SetCellActivation(object cell, Activation activation)
        {
            ((UltraGridCell)cell).Activation = activation;
        }

        /// <summary>
        /// Each handler must be of the exact delegate type it is cast to; a delegate of another
        /// type with the same signature does not convert and throws InvalidCastException. Every
        /// call adds one more subscription, and none of these helpers removes one.
        /// </summary>
        internal static void AddBeforeRowInsertHandler(object grid, object handler)
        {
            ((UltraGrid)grid).BeforeRowInsert += (BeforeRowInsertEventHandler)handler;
        }

        internal static void AddInitializeLayoutHandler(object grid, object handler)
        {
            ((UltraGrid)grid).InitializeLayout += (InitializeLayoutEventHandler)handler;
        }

        internal static void AddInitializeRowHandler(object grid, object handler)
        {
            ((UltraGrid)grid).InitializeRow += (Infragistics.Win.UltraWinGrid.InitializeRowEventHandler)handler;
        }

        internal static void AddAfterCellUpdateHandler(object grid, object handler)
        {
            ((UltraGrid)grid).AfterCellUpdate += (CellEventHandler)handler;
        }

        internal static void AddAfterRowInsertHandler(object grid, object handler)
        {
            ((UltraGrid)grid).AfterRowInsert += (RowEventHandler)handler;
        }

        internal static void AddGridErrorHandler(object grid, object handler)
        {
            ((UltraGrid)grid).Error += (Infragistics.Win.UltraWinGrid.ErrorEventHandler)handler;
        }

        internal static void AddCellDataErrorHandler(object grid, object handler)
        {
            ((UltraGrid)grid).CellDataError += (CellDataErrorEventHandler)handler;
        }

        internal static void AddDoubleClickHeaderHandler(object grid, object handler)
        {
            ((UltraGrid)grid).DoubleClickHeader += (DoubleClickHeaderEventHandler)handler;
        }

        internal static void AddAfterExitEditModeHandler(object grid, object handler)
        {
            ((UltraGrid)grid).AfterExitEditMode += (EventHandler)handler;
        }

        internal static void AddKeyPressHandler(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        internal static void AddBeforePerformActionHandler(object grid, object handler)
        {
            ((UltraGrid)grid).BeforePerformAction += (BeforeUltraGridPerformActionEventHandler)handler;
        }

        /// <summary>
        /// Returns KeyActionMappings untyped; pair it with RemoveKeyActionMapping, which accepts
        /// any mapping collection through the base types.
        /// </summary>
        internal static object GetGridKeyActionMappings(object grid)
        {
            return ((UltraGrid)grid).KeyActionMappings;
        }

        internal static void RemoveKeyActionMapping(object mappings, object mapping)
        {
            ((KeyActionMappingsBase)mappings).Remove((KeyActionMappingBase)mapping);
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// newItems must be a ToolStripItem array, and its items are appended after the existing
        /// ones.
        /// </summary>
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        /// <summary>
        /// Name, size and text setters for any WinForms control.
        /// </summary>
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
    }
}
