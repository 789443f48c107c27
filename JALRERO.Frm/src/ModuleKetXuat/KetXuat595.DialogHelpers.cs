/*
 * Gathers thin static wrappers, each forwarding one call or property access to WinForms dialogs,
 * Infragistics grid objects, file and process APIs, generated resources, the log file or a
 * service's transaction methods. None of them holds state or adds checks. Each one returns and
 * throws as the call it forwards does, and other code in the control combines them into grid
 * setup, file dialogs and save steps.
 */
using JALRERO.Core595.Base;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
	public partial class KetXuat595 : UserControl
	{
		/// <summary>
		/// When set to true, the dialog warns the user about a path that does not exist instead of
		/// accepting it.
		/// </summary>
		internal static void SetCheckPathExists(FileDialog dialog, bool value)
		{
			dialog.CheckPathExists = value;
		}

		/// <summary>
		/// Returns the unit code boxed as object, so callers must cast it back.
		/// </summary>
		internal static object GetMaDonVi(ThongTin thongTin)
		{
			return thongTin.MaDonVi;
		}

		/// <summary>
		/// Fills the {0} and {1} placeholders: FormatText("{0}-{1}", "a", 2) gives "a-2", and a
		/// placeholder beyond {1} throws FormatException.
		/// </summary>
		internal static string FormatText(string format, object arg0, object arg1)
		{
			return string.Format(format, arg0, arg1);
		}

		internal static void SetFileName(FileDialog dialog, string fileName)
		{
			dialog.FileName = fileName;
		}

		/// <summary>
		/// Blocks until the user closes the dialog, which stays modal to the given owner window.
		/// </summary>
		internal static DialogResult ShowDialogWithOwner(CommonDialog dialog, IWin32Window owner)
		{
			return dialog.ShowDialog(owner);
		}

		internal static string GetFileName(FileDialog dialog)
		{
			return dialog.FileName;
		}

		/// <summary>
		/// True for both null and the empty string, unlike GetTextLength, which throws on null.
		/// </summary>
		internal static bool IsNullOrEmptyText(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		internal static int GetTextLength(string value)
		{
			return value.Length;
		}

		internal static object LogException(Exception ex, LogFileType type, string message)
		{
			return LogFile.LogExceptionToFile(ex, type, message);
		}

		internal static AppearanceBase GetCellAppearance(UltraGridCell cell)
		{
			return cell.Appearance;
		}

		/// <summary>
		/// Each image getter reads a property of the generated resource class and returns it as
		/// object, ready to assign to an appearance's Image.
		/// </summary>
		internal static object GetImage1()
		{
			return Resources.Image1;
		}

		internal static void SetAppearanceImage(AppearanceBase appearance, object image)
		{
			appearance.Image = image;
		}

		internal static object GetImage2()
		{
			return Resources.Image2;
		}

		internal static void SetCellValue(UltraGridCell cell, object value)
		{
			cell.Value = value;
		}

		internal static object GetImage3()
		{
			return Resources.Image3;
		}

		/// <summary>
		/// Expands the row together with all of its descendant rows, not just its direct children.
		/// </summary>
		internal static void ExpandRow(UltraGridRow row)
		{
			row.ExpandAll();
		}

		internal static void SetCellStyle(UltraGridCell cell, Infragistics.Win.UltraWinGrid.ColumnStyle style)
		{
			cell.Style = style;
		}

		internal static object GetImage4()
		{
			return Resources.Image4;
		}

		internal static void SetImageHAlign(AppearanceBase appearance, HAlign align)
		{
			appearance.ImageHAlign = align;
		}

		internal static void SetImageVAlign(AppearanceBase appearance, VAlign align)
		{
			appearance.ImageVAlign = align;
		}

		internal static void RefreshCell(UltraGridCell cell)
		{
			cell.Refresh();
		}

		/// <summary>
		/// Rebinds the grid to its current data source so the rows reflect changes in the
		/// underlying data.
		/// </summary>
		internal static void BindGrid(UltraGridBase grid)
		{
			grid.DataBind();
		}

		internal static object GetWriteExcelMessage(WriteExcelEventArgs args)
		{
			return args.Message;
		}

		internal static void UpdateLoading(FLoading1 loading, string message)
		{
			loading.Update(message);
		}

		internal static UltraGridCell GetClickedCell(ClickCellEventArgs args)
		{
			return args.Cell;
		}

		internal static char GetKeyChar(KeyPressEventArgs args)
		{
			return args.KeyChar;
		}

		/// <summary>
		/// Null when no cell in the grid is active.
		/// </summary>
		internal static UltraGridCell GetActiveCell(UltraGrid grid)
		{
			return grid.ActiveCell;
		}

		/// <summary>
		/// The index is the row's position within its own parent collection, so rows in different
		/// bands or groups can share a value.
		/// </summary>
		internal static int GetRowIndex(UltraGridRow row)
		{
			return row.Index;
		}

		internal static int GetColumnIndex(UltraGridColumn column)
		{
			return column.Index;
		}

		internal static UltraGridLayout GetDisplayLayout(UltraGridBase grid)
		{
			return grid.DisplayLayout;
		}

		internal static BandsCollection GetBands(UltraGridLayout layout)
		{
			return layout.Bands;
		}

		internal static UltraGridBand GetBand(BandsCollection bands, int index)
		{
			return bands[index];
		}

		internal static ColumnsCollection GetColumns(UltraGridBand band)
		{
			return band.Columns;
		}

		/// <summary>
		/// Together with MoveNext and GetCurrentColumn, this lets a caller walk a band's columns by
		/// hand. MoveNext must return true before Current is read.
		/// </summary>
		internal static ColumnEnumerator GetColumnEnumerator(ColumnsCollection columns)
		{
			return columns.GetEnumerator();
		}

		internal static UltraGridColumn GetCurrentColumn(ColumnEnumerator enumerator)
		{
			return enumerator.Current;
		}

		internal static void SetColumnHidden(UltraGridColumn column, bool hidden)
		{
			column.Hidden = hidden;
		}

		internal static bool MoveNext(DisposableObjectEnumeratorBase enumerator)
		{
			return enumerator.MoveNext();
		}

		/// <summary>
		/// Looks up the column by its key; KeyExists lets a caller test the key first.
		/// </summary>
		internal static UltraGridColumn GetColumnByKey(ColumnsCollection columns, string key)
		{
			return columns[key];
		}

		internal static Infragistics.Win.UltraWinGrid.ColumnHeader GetColumnHeader(UltraGridColumn column)
		{
			return column.Header;
		}

		internal static void SetCheckBoxVisibility(Infragistics.Win.UltraWinGrid.ColumnHeader header, HeaderCheckBoxVisibility visibility)
		{
			header.CheckBoxVisibility = visibility;
		}

		internal static void SetCheckBoxAlignment(Infragistics.Win.UltraWinGrid.ColumnHeader header, HeaderCheckBoxAlignment alignment)
		{
			header.CheckBoxAlignment = alignment;
		}

		internal static void SetCheckBoxSynchronization(Infragistics.Win.UltraWinGrid.ColumnHeader header, HeaderCheckBoxSynchronization synchronization)
		{
			header.CheckBoxSynchronization = synchronization;
		}

		internal static void SetHeaderFixed(HeaderBase header, bool isFixed)
		{
			header.Fixed = isFixed;
		}

		internal static void SetColumnMinWidth(UltraGridColumn column, int width)
		{
			column.MinWidth = width;
		}

		internal static void SetColumnMaxWidth(UltraGridColumn column, int width)
		{
			column.MaxWidth = width;
		}

		internal static void SetColumnWidth(UltraGridColumn column, int width)
		{
			column.Width = width;
		}

		internal static void SetVisiblePosition(HeaderBase header, int position)
		{
			header.VisiblePosition = position;
		}

		internal static void SetHeaderCaption(HeaderBase header, string caption)
		{
			header.Caption = caption;
		}

		/// <summary>
		/// The Activation value decides whether cells in the column can be entered and edited.
		/// </summary>
		internal static void SetCellActivation(UltraGridColumn column, Activation activation)
		{
			column.CellActivation = activation;
		}

		internal static UltraGridLayout GetLayout(InitializeLayoutEventArgs args)
		{
			return args.Layout;
		}

		internal static void SetAutoFitStyle(UltraGridLayout layout, Infragistics.Win.UltraWinGrid.AutoFitStyle style)
		{
			layout.AutoFitStyle = style;
		}

		internal static UltraGridOverride GetOverride(UltraGridLayout layout)
		{
			return layout.Override;
		}

		internal static void SetRowSizing(UltraGridOverride gridOverride, RowSizing sizing)
		{
			gridOverride.RowSizing = sizing;
		}

		internal static void SetRowSelectors(UltraGridOverride gridOverride, DefaultableBoolean value)
		{
			gridOverride.RowSelectors = value;
		}

		internal static void SetCellMultiLine(UltraGridColumn column, DefaultableBoolean value)
		{
			column.CellMultiLine = value;
		}

		internal static AppearanceBase GetOverrideCellAppearance(UltraGridOverride gridOverride)
		{
			return gridOverride.CellAppearance;
		}

		internal static void SetBorderAlpha(AppearanceBase appearance, Alpha alpha)
		{
			appearance.BorderAlpha = alpha;
		}

		internal static AppearanceBase GetRowAppearance(UltraGridOverride gridOverride)
		{
			return gridOverride.RowAppearance;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetBorderColor(AppearanceBase appearance, Color color)
		{
			appearance.BorderColor = color;
		}

		internal static void SetCellPadding(UltraGridOverride gridOverride, int padding)
		{
			gridOverride.CellPadding = padding;
		}

		internal static UltraGridColumn GetCheckedColumn(AfterHeaderCheckStateChangedEventArgs args)
		{
			return args.Column;
		}

		internal static void SetViewStyle(UltraGridLayout layout, Infragistics.Win.UltraWinGrid.ViewStyle style)
		{
			layout.ViewStyle = style;
		}

		/// <summary>
		/// The executable's folder has no trailing separator, so a file name joined to it with
		/// ConcatText needs one added.
		/// </summary>
		internal static string GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static string FormatText(string format, object arg0)
		{
			return string.Format(format, arg0);
		}

		/// <summary>
		/// Null arguments count as empty: ConcatText(null, "x") gives "x".
		/// </summary>
		internal static string ConcatText(string first, string second)
		{
			return string.Concat(first, second);
		}

		/// <summary>
		/// Returns false rather than throwing for a null, empty or malformed path, or for one the
		/// process cannot access.
		/// </summary>
		internal static bool FileExists(string path)
		{
			return File.Exists(path);
		}

		internal static AppearanceBase GetCellButtonAppearance(UltraGridColumn column)
		{
			return column.CellButtonAppearance;
		}

		internal static object GetImage5()
		{
			return Resources.Image5;
		}

		internal static AppearanceBase GetColumnCellAppearance(UltraGridColumn column)
		{
			return column.CellAppearance;
		}

		internal static void SetAllowRowFiltering(UltraGridOverride gridOverride, DefaultableBoolean value)
		{
			gridOverride.AllowRowFiltering = value;
		}

		/// <summary>
		/// True when the grid raises InitializeRow again for a row it has already set up, which
		/// lets a handler skip one-time work.
		/// </summary>
		internal static bool IsReInitialize(InitializeRowEventArgs args)
		{
			return args.ReInitialize;
		}

		internal static UltraGridRow GetInitializedRow(InitializeRowEventArgs args)
		{
			return args.Row;
		}

		internal static bool KeyExists(KeyedSubObjectsCollectionBase collection, string key)
		{
			return collection.Exists(key);
		}

		internal static AppearanceBase GetButtonAppearance(UltraGridCell cell)
		{
			return cell.ButtonAppearance;
		}

		internal static object GetImage6()
		{
			return Resources.Image6;
		}

		internal static object GetImage7()
		{
			return Resources.Image7;
		}

		internal static object GetImage8()
		{
			return Resources.Image8;
		}

		internal static object GetImage9()
		{
			return Resources.Image9;
		}

		internal static bool IsNotNullText(string value)
		{
			return StringUtil.IsNotNull(value);
		}

		/// <summary>
		/// Like FileExists, this returns false instead of throwing for a null or unusable path.
		/// </summary>
		internal static bool DirectoryExists(string path)
		{
			return Directory.Exists(path);
		}

		/// <summary>
		/// Hands the name to the shell, so a document opens in its associated program. The result
		/// can be null when no new process is started.
		/// </summary>
		internal static Process StartProcess(string fileName)
		{
			return System.Diagnostics.Process.Start(fileName);
		}

		internal static string ConcatText(string first, string second, string third)
		{
			return string.Concat(first, second, third);
		}

		/// <summary>
		/// Null for a row in the top band, which has no parent.
		/// </summary>
		internal static UltraGridRow GetParentRow(UltraGridRow row)
		{
			return row.ParentRow;
		}

		internal static object GetFileXem(FileToKhaiModel model)
		{
			return model.fileXem;
		}

		internal static object GetFileExport(FileToKhaiModel model)
		{
			return model.fileExport;
		}

		internal static void OpenFile(string path)
		{
			FilePathProcess.OpenFile(path);
		}

		internal static UltraGridGroupByRow GetGroupByRow(InitializeGroupByRowEventArgs args)
		{
			return args.Row;
		}

		/// <summary>
		/// The column whose values this group-by row collects.
		/// </summary>
		internal static UltraGridColumn GetGroupByColumn(UltraGridGroupByRow row)
		{
			return row.Column;
		}

		internal static Color GetDarkSeaGreenColor()
		{
			return Color.DarkSeaGreen;
		}

		internal static void SetBackColor(AppearanceBase appearance, Color color)
		{
			appearance.BackColor = color;
		}

		internal static AppearanceBase GetHeaderAppearance(HeaderBase header)
		{
			return header.Appearance;
		}

		internal static Color GetPaleTurquoiseColor()
		{
			return Color.PaleTurquoise;
		}

		internal static Color GetNavyColor()
		{
			return Color.Navy;
		}

		internal static void SetForeColor(AppearanceBase appearance, Color color)
		{
			appearance.ForeColor = color;
		}

		/// <summary>
		/// The shared value of the rows gathered under this group-by row.
		/// </summary>
		internal static object GetGroupByValue(UltraGridGroupByRow row)
		{
			return row.Value;
		}

		internal static void SetRowDescription(UltraGridRow row, string description)
		{
			row.Description = description;
		}

		/// <summary>
		/// The object returned here is the transaction token, which must be passed to exactly one
		/// of CommitTransaction or RollbackTransaction.
		/// </summary>
		internal static object BeginTransaction(IBaseService<nsLaoDong, Guid> service)
		{
			return service.BeginTran();
		}

		internal static Guid GetLaoDongId(D02TS_LaoDong_595Base laoDong)
		{
			return laoDong.ID_LaoDong_595;
		}

		internal static object GetPA(JALRERO.Core595.Domain.D02_TS.LaoDong laoDong)
		{
			return laoDong.PA;
		}

		internal static void SetAmndState(nsLaoDongBase laoDong, string state)
		{
			laoDong.amnd_state = state;
		}

		internal static void CommitTransaction(IBaseService<nsLaoDong, Guid> service, object transaction)
		{
			service.CommitTran(transaction);
		}

		internal static void RollbackTransaction(IBaseService<nsLaoDong, Guid> service, object transaction)
		{
			service.RolbackTran(transaction);
		}

		/// <summary>
		/// Returns only the message text, without the exception type or stack trace.
		/// </summary>
		internal static string GetExceptionMessage(Exception ex)
		{
			return ex.Message;
		}

		internal static object LogMessage(LogFileType type, string source, string message)
		{
			return LogFile.LogToFile(type, source, message);
		}
	}
}
