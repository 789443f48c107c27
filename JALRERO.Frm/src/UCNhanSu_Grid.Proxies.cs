/*
 * Thin static wrappers, one per member, that take untyped object arguments, cast them to the
 * concrete WinForms, Infragistics grid, or application type, and forward a single property read,
 * property write, event subscription, or call. NoInlining keeps each wrapper as its own call
 * instead of letting the JIT merge it into the caller. A wrong argument type fails at the cast
 * with InvalidCastException, and a null instance argument fails with NullReferenceException on
 * member access. Many wrappers are meant to be chained, each passing its object result into the
 * next, such as layout to override to appearance, or event args to cell to row to index.
 */
using JALRERO;
using JALRERO.Frm.ModuleNhanSu;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Frm.Utils;
using DataObject;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using IniFile = JALRERO.Frm.Utils.IniFile;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// The value is returned boxed as object, and IsDiaBanHN and GetIdDonVi cast it back to
        /// ThongTin to read single fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDiaBanHN(object thongTin)
        {
            return ((ThongTin)thongTin).DiaBanHN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIniFile()
        {
            return IniFile.Instance;
        }

        /// <summary>
        /// Section and key are cast to string, and a null passes through the cast unchanged to
        /// IniFile.Read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIni(object iniFile, object section, object key)
        {
            return ((IniFile)iniFile).Read((string)section, (string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The handler must be a CellEventHandler delegate. Subscribing the same handler twice
        /// makes it run twice, because no wrapper here removes subscriptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterCellUpdate(object grid, object handler)
        {
            ((UltraGrid)grid).AfterCellUpdate += (CellEventHandler)handler;
        }

        /// <summary>
        /// AfterRowsDeleted and AfterExitEditMode take a plain EventHandler, while AfterRowInsert
        /// below needs a RowEventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterRowsDeleted(object grid, object handler)
        {
            ((UltraGrid)grid).AfterRowsDeleted += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterExitEditMode(object grid, object handler)
        {
            ((UltraGrid)grid).AfterExitEditMode += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterRowInsert(object grid, object handler)
        {
            ((UltraGrid)grid).AfterRowInsert += (RowEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The cast is to UltraGridBase, so any grid-derived control is accepted. The result feeds
        /// GetOverride, then GetActiveCellAppearance, then SetBorderColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayLayout(object grid)
        {
            return ((UltraGridBase)grid).DisplayLayout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOverride(object layout)
        {
            return ((UltraGridLayout)layout).Override;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveCellAppearance(object gridOverride)
        {
            return ((UltraGridOverride)gridOverride).ActiveCellAppearance;
        }

        /// <summary>
        /// The Color struct is returned directly, not boxed, to match the typed parameter of
        /// SetBorderColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRoyalBlue()
        {
            return Color.RoyalBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object appearance, Color color)
        {
            ((AppearanceBase)appearance).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveCellBorderThickness(object gridOverride, int thickness)
        {
            ((UltraGridOverride)gridOverride).ActiveCellBorderThickness = thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object button)
        {
            ((UltraButtonBase)button).PerformClick();
        }

        /// <summary>
        /// ActiveCell is null when no cell is active, and passing that null to the cell wrappers
        /// below throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveCell(object grid)
        {
            return ((UltraGrid)grid).ActiveCell;
        }

        /// <summary>
        /// The bool from PerformAction is returned unchanged, and the shift and control flags are
        /// forwarded as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PerformGridAction(object grid, UltraGridAction action, bool shift, bool control)
        {
            return ((UltraGrid)grid).PerformAction(action, shift, control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellInEditMode(object cell)
        {
            return ((UltraGridCell)cell).IsInEditMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueListResolved(object cell)
        {
            return ((UltraGridCell)cell).ValueListResolved;
        }

        /// <summary>
        /// IsCellDroppedDown and SetCellDroppedDown read and write the same DroppedDown property,
        /// so a caller can toggle a cell's dropdown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellDroppedDown(object cell)
        {
            return ((UltraGridCell)cell).DroppedDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellDroppedDown(object cell, bool droppedDown)
        {
            ((UltraGridCell)cell).DroppedDown = droppedDown;
        }

        /// <summary>
        /// ActiveRow can be null, in the same way as ActiveCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveRow(object grid)
        {
            return ((UltraGridBase)grid).ActiveRow;
        }

        /// <summary>
        /// This starts a chain that runs from the event cell through GetCellRow and GetRowIndex, or
        /// through GetCellColumn and GetKey, to find which row and column changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventCell(object args)
        {
            return ((CellEventArgs)args).Cell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellRow(object cell)
        {
            return ((UltraGridCell)cell).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object row)
        {
            return ((UltraGridRow)row).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellColumn(object cell)
        {
            return ((UltraGridCell)cell).Column;
        }

        /// <summary>
        /// The cast is to KeyedSubObjectBase, so the key of any keyed grid object, such as a
        /// column, can be read through this one wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKey(object item)
        {
            return ((KeyedSubObjectBase)item).Key;
        }

        /// <summary>
        /// GetTypeFromHandle, CreateParameterExpression, GetMethodFromHandle, and
        /// CreatePropertyExpression together build an expression tree of the form
        /// parameter.Property from runtime handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateParameterExpression(Type type, object name)
        {
            return System.Linq.Expressions.Expression.Parameter(type, (string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMethodFromHandle(RuntimeMethodHandle handle)
        {
            return MethodBase.GetMethodFromHandle(handle);
        }

        /// <summary>
        /// The accessor is cast to MethodInfo, and Expression.Property throws ArgumentException if
        /// that method is not a property accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreatePropertyExpression(object expression, object propertyAccessor)
        {
            return System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)expression, (MethodInfo)propertyAccessor);
        }

        /// <summary>
        /// String == compares values ordinally, two nulls count as equal, and a non-string argument
        /// throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((UltraGridRow)row).Cells;
        }

        /// <summary>
        /// The key is cast to string and used with the collection's string indexer. KeyExists can
        /// check a key beforehand on any keyed collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByKey(object cells, object key)
        {
            return ((CellsCollection)cells)[(string)key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((UltraGridCell)cell).Value;
        }

        /// <summary>
        /// A null reference casts to string and reports true, while a non-string object throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings, so Concat3(null, "a", null)
        /// returns "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Pending window messages are processed on the calling thread, so event handlers can run
        /// again inside the caller before this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// StartThread, ShowDialogWithOwner, and JoinThread match the order RefreshGrid uses: start
        /// the worker, block on a modal dialog, then join once the dialog has closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogWithOwner(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JoinThread(object thread)
        {
            ((Thread)thread).Join();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewStyle(object layout, Infragistics.Win.UltraWinGrid.ViewStyle viewStyle)
        {
            ((UltraGridLayout)layout).ViewStyle = viewStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowSelectorNumberStyle(object gridOverride, RowSelectorNumberStyle style)
        {
            ((UltraGridOverride)gridOverride).RowSelectorNumberStyle = style;
        }

        /// <summary>
        /// The layout from InitializeLayout event args feeds GetBands, GetBandAt, GetBandColumns,
        /// and GetColumnByKey, which select a column for SetColumnValueList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInitializeLayout(object args)
        {
            return ((InitializeLayoutEventArgs)args).Layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBands(object layout)
        {
            return ((UltraGridLayout)layout).Bands;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAt(object bands, int index)
        {
            return ((BandsCollection)bands)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object band)
        {
            return ((UltraGridBand)band).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByKey(object columns, object key)
        {
            return ((ColumnsCollection)columns)[(string)key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIdDonVi(object thongTin)
        {
            return ((ThongTin)thongTin).IdDonVi;
        }

        /// <summary>
        /// The value list must implement IValueList, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnValueList(object column, object valueList)
        {
            ((UltraGridColumn)column).ValueList = (IValueList)valueList;
        }

        /// <summary>
        /// Cell button images are set in a chain: GetCellButtonAppearance, then GetImages and
        /// GetImageByKey on an ImageList, then SetAppearanceImage. The ImageList string indexer
        /// returns null for an unknown key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellButtonAppearance(object column)
        {
            return ((UltraGridColumn)column).CellButtonAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageByKey(object images, object key)
        {
            return ((ImageList.ImageCollection)images)[(string)key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object appearance, object image)
        {
            ((AppearanceBase)appearance).Image = image;
        }

        /// <summary>
        /// The ResourceFactory getters below each cast the factory and return one cached list or
        /// value list, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceFactory()
        {
            return ResourceFactory.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuocGiaValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucQuocGiaCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGioiTinhList(object factory)
        {
            return ((ResourceFactory)factory).ListGioiTinh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDanTocValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucDanTocCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTinhValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucTinhCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBenhVienValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucBenhVienCache;
        }

        /// <summary>
        /// GetMaVungSsEnums and GetMaVungLttEnums call static GetEnums methods and need no factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaVungSsEnums()
        {
            return ma_vung_ss_type.GetEnums();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaVungLttEnums()
        {
            return ma_vung_ltt_type.GetEnums();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMucHuongDRAROLORValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucMucHuongDRAROLORCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCCNSList(object factory)
        {
            return ((ResourceFactory)factory).ListCCNS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHinhThucNhanValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucHinhThucNhanCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLoaiGiayToValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucLoaiGiayToCache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNguoiThamGiaList(object factory)
        {
            return ((ResourceFactory)factory).ListNguoiThamGia;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMoiQuanHeValueList(object factory)
        {
            return ((ResourceFactory)factory).ValueListDanhMucMoiQuanHeCache;
        }

        /// <summary>
        /// The band enumerator is used with MoveNext, which must return true before GetCurrentBand
        /// is read, and with DisposeObject once the loop ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandsEnumerator(object bands)
        {
            return ((BandsCollection)bands).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentBand(object enumerator)
        {
            return ((BandEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandLayout(object band)
        {
            return ((UltraGridBand)band).Layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object gridOverride, ColumnAutoSizeMode mode)
        {
            ((UltraGridOverride)gridOverride).ColumnAutoSizeMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((UltraGridBand)band).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandMaxRows(object band, int maxRows)
        {
            ((UltraGridBand)band).MaxRows = maxRows;
        }

        /// <summary>
        /// The enumerator must derive from DisposableObjectEnumeratorBase, which the BandEnumerator
        /// from GetBandsEnumerator is expected to satisfy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            return ((DisposableObjectEnumeratorBase)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Whatever LogExceptionToFile returns is passed back boxed. The message is cast to string,
        /// so null is allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogException(object exception, System.LogFileType logType, object message)
        {
            return LogFile.LogExceptionToFile((Exception)exception, logType, (string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventRow(object args)
        {
            return ((RowEventArgs)args).Row;
        }

        /// <summary>
        /// The cast is to GridItemBase, so the band can be read through this one call from either a
        /// row or a cell passed as that base type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemBand(object item)
        {
            return ((GridItemBase)item).Band;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentRow(object row)
        {
            return ((UltraGridRow)row).ParentRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KeyExists(object collection, object key)
        {
            return ((KeyedSubObjectsCollectionBase)collection).Exists((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((UltraGridCell)cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object member)
        {
            return ((System.Reflection.MemberInfo)member).Name;
        }

        /// <summary>
        /// ListObject is the data source item bound to the row, which callers cast back to their
        /// model type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListObject(object row)
        {
            return ((UltraGridRow)row).ListObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInitializeRow(object args)
        {
            return ((InitializeRowEventArgs)args).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImportFilePath(object form)
        {
            return ((FChonFileImportNhanSu)form).FilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsImportExcel595(object form)
        {
            return ((FChonFileImportNhanSu)form).IsExcel595;
        }

        /// <summary>
        /// Unlike ShowDialogWithOwner, this shows the dialog with no explicit owner window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// File.Exists returns false, rather than throwing, for null, empty, or invalid paths. That
        /// makes it usable as a check before StartProcess opens a file built with GetStartupPath
        /// and Concat2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Process.Start can return null when no new process is started, for example when an
        /// existing process handles the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithDefault(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Selected row handling chains GetSelected, GetSelectedRows, and then GetCount or
        /// GetSelectedRowsEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelected(object grid)
        {
            return ((UltraGrid)grid).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object selected)
        {
            return ((Selected)selected).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection)
        {
            return ((SparseCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowsEnumerator(object rows)
        {
            return ((SelectedRowsCollection)rows).GetEnumerator();
        }
    }
}
