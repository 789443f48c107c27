/*
 * Static internal one-line adapters that take plain object arguments, cast each one to its
 * concrete type and call a single member. They cover grid, drop-down, editor and binding
 * properties, expression and reflection factories, enumerator steps, Excel export cells, context
 * fields and model loading. An argument of the wrong type throws InvalidCastException at the cast,
 * while a null passes through reference casts and reaches the member itself. The wrappers hold no
 * state, but some only make sense chained, such as the enumerator and worksheet groups, where call
 * order matters.
 */
namespace JALRERO.Frm.Module595ToKhai
{
    using JALRERO.Core595.DanhMuc;
    using JALRERO.Core595.Domain.D03_TS;
    using JALRERO.Core595.Model;
    using JALRERO.Enum;
    using JALRERO.Frm;
    using JALRERO.Frm.Properties;
    using JALRERO.Frm.Utils;
    using JALRERO.Interfaces595;
    using JALRERO.Service595;
    using Castle.Windsor;
    using LORSANIA.Data;
    using Infragistics.Documents.Excel;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class tkD03 : UcBase595
    {
        /// <summary>
        /// Returns a constant, so any branch that tests it always goes the same way; AlwaysFalse
        /// below is its opposite.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Returns CurrentContext.ThongTinChung as object. GetDiaBanHN, GetIdDonVi and
        /// GetTenDangNhap cast their argument to ThongTin, so they throw for any other type.
        /// </summary>
        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        internal static bool GetDiaBanHN(object thongTin)
        {
            return ((ThongTin) thongTin).DiaBanHN;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control) control).Visible = visible;
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((UltraGridBase) grid).DataSource = dataSource;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Expression.Parameter accepts a null name. The (string) cast means a non-string name
        /// throws instead of being converted.
        /// </summary>
        internal static object CreateParameter(Type type, object name)
        {
            return Expression.Parameter(type, (string) name);
        }

        /// <summary>
        /// MethodBase.GetMethodFromHandle may return a constructor, which the (MethodInfo) cast in
        /// CreateProperty would reject.
        /// </summary>
        internal static object GetMethodFromHandle(RuntimeMethodHandle handle)
        {
            return MethodBase.GetMethodFromHandle(handle);
        }

        /// <summary>
        /// Expression.Property with a MethodInfo builds a property access from an accessor. The
        /// method must be a property getter or setter, or ArgumentException is thrown.
        /// </summary>
        internal static object CreateProperty(object expression, object method)
        {
            return Expression.Property((Expression) expression, (MethodInfo) method);
        }

        /// <summary>
        /// DisplayMember names the data-source property the drop-down shows, and SetValueMember
        /// below names the one written to the cell. Both must name members of the drop-down's data
        /// source.
        /// </summary>
        internal static void SetDisplayMember(object dropDown, object member)
        {
            ((UltraDropDownBase) dropDown).DisplayMember = (string) member;
        }

        internal static void SetValueMember(object dropDown, object member)
        {
            ((UltraDropDownBase) dropDown).ValueMember = (string) member;
        }

        internal static object GetGridRows(object grid)
        {
            return ((UltraGridBase) grid).Rows;
        }

        /// <summary>
        /// Indexes into the rows collection, so an index past the last row throws; an empty grid
        /// has no row 0.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((RowsCollection) rows)[index];
        }

        internal static void SetSelectedRow(object dropDown, object row)
        {
            ((UltraDropDownBase) dropDown).SelectedRow = (UltraGridRow) row;
        }

        /// <summary>
        /// The cast needs exactly a List&lt;dmLoaiDoiTuong&gt;; another list type throws. An empty
        /// list gives 0.
        /// </summary>
        internal static int GetLoaiDoiTuongCount(object list)
        {
            return ((List<dmLoaiDoiTuong>) list).Count;
        }

        internal static void SetComboSelectedIndex(object combo, int index)
        {
            ((UltraComboEditor) combo).SelectedIndex = index;
        }

        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        /// <summary>
        /// string.Concat treats null as empty: ConcatStrings(null, "x") gives "x", and two nulls
        /// give an empty string.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        internal static void SetHinhThucTinhId(object hinhThucTinh, object id)
        {
            ((HinhThucTinh) hinhThucTinh).ID = (string) id;
        }

        internal static void SetHinhThucTinhName(object hinhThucTinh, object name)
        {
            ((HinhThucTinh) hinhThucTinh).Name = (string) name;
        }

        internal static object GetFileMau(object first, object second)
        {
            return FilePathProcess.FileMau((string) first, (string) second);
        }

        internal static object GetNumericValue(object editor)
        {
            return ((UltraNumericEditor) editor).Value;
        }

        /// <summary>
        /// Takes an int, so the boxed value from GetNumericValue must be converted by the caller,
        /// and a null editor value cannot be passed.
        /// </summary>
        internal static void SetSoTheDRAROLOR(object thongTinKhac, int value)
        {
            ((ThongTinKhac) thongTinKhac).SoTheDRAROLOR = value;
        }

        internal static object GetComboValue(object combo)
        {
            return ((UltraCombo) combo).Value;
        }

        /// <summary>
        /// Returns 0.0 when ConvertStringToDoubleVN gives no value, so a missing result and a real
        /// zero look the same to the caller.
        /// </summary>
        internal static double ConvertToDoubleVN(object text)
        {
            return StringUtil.ConvertStringToDoubleVN((string) text).GetValueOrDefault();
        }

        /// <summary>
        /// Takes an ulong, so the double from ConvertToDoubleVN needs an explicit conversion before
        /// it reaches LuongCoSo.
        /// </summary>
        internal static void SetLuongCoSo(object thongTinKhac, ulong value)
        {
            ((ThongTinKhac) thongTinKhac).LuongCoSo = value;
        }

        internal static object GetTextEditorValue(object editor)
        {
            return ((TextEditorControlBase) editor).Value;
        }

        internal static void SetLoaiDoiTuong(object thongTinKhac, object value)
        {
            ((ThongTinKhac) thongTinKhac).LoaiDoiTuong = (string) value;
        }

        internal static void SetHinhThucTinh(object thongTinKhac, object value)
        {
            ((ThongTinKhac) thongTinKhac).HinhThucTinh = (string) value;
        }

        internal static object GetBindingDataSource(object bindingSource)
        {
            return ((BindingSource) bindingSource).DataSource;
        }

        internal static object GetIdDonVi(object thongTin)
        {
            return ((ThongTin) thongTin).IdDonVi;
        }

        internal static object GetTenDangNhap(object thongTin)
        {
            return ((ThongTin) thongTin).TenDangNhap;
        }

        internal static object GetMaPhongBan(object laoDong)
        {
            return ((LaoDong) laoDong).MaPhongBan;
        }

        /// <summary>
        /// Arguments pass through in order. tkD02_HN.SaveData calls the same service method with
        /// IdDonVi, TenDangNhap and a row's MaPhongBan, and replaces MaPhongBan only when the
        /// result is neither null nor empty.
        /// </summary>
        internal static object TaoPhongBanTheoTen(object service, object first, object second, object third)
        {
            return ((InsPhongBan595Service) service).TaoPhongBanTheoTen((string) first, (string) second, (string) third);
        }

        /// <summary>
        /// Null gives true; a non-string argument throws at the cast instead of counting as empty.
        /// </summary>
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string) text);
        }

        internal static void SetMaPhongBan(object laoDong, object value)
        {
            ((LaoDong) laoDong).MaPhongBan = (string) value;
        }

        /// <summary>
        /// UpdateData commits pending cell edits to the bound data. tkD02_HN.ValidateData calls it
        /// before reading rows so that the edit in progress is checked too.
        /// </summary>
        internal static void UpdateGridData(object grid)
        {
            ((UltraGridBase) grid).UpdateData();
        }

        internal static object GetIcon()
        {
            return Resources.D3i6j1jURK();
        }

        /// <summary>
        /// Icon.ToBitmap creates a new Bitmap on each call, which the caller then owns.
        /// </summary>
        internal static object IconToBitmap(object icon)
        {
            return ((Icon) icon).ToBitmap();
        }

        /// <summary>
        /// The band arguments may be null, as in tkD02_HN.ValidateData, which then walks rows of
        /// every band; rowType picks which kinds of rows come back.
        /// </summary>
        internal static object GetRowEnumerator(object rows, GridRowType rowType, object band, object lowestLevelBand)
        {
            return ((RowsCollection) rows).GetRowEnumerator(rowType, (UltraGridBand) band, (UltraGridBand) lowestLevelBand);
        }

        /// <summary>
        /// GetEnumerator, MoveNext, GetCurrent and DisposeObject spell out a foreach by hand.
        /// MoveNext must return true before GetCurrent is read, and DisposeObject then needs an
        /// object that implements IDisposable.
        /// </summary>
        internal static object GetEnumerator(object enumerable)
        {
            return ((IEnumerable) enumerable).GetEnumerator();
        }

        /// <summary>
        /// Current has no defined value before the first MoveNext or after MoveNext has returned
        /// false.
        /// </summary>
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator) enumerator).Current;
        }

        internal static object GetBand(object item)
        {
            return ((GridItemBase) item).Band;
        }

        internal static object GetKey(object item)
        {
            return ((KeyedSubObjectBase) item).Key;
        }

        /// <summary>
        /// Type derives from MemberInfo, so this also gives a type's name. ValidateData in tkD02_HN
        /// compares band keys against such a name.
        /// </summary>
        internal static object GetMemberName(object member)
        {
            return ((MemberInfo) member).Name;
        }

        /// <summary>
        /// The string == operator compares values ordinally and case-sensitively: two nulls are
        /// equal, and null never equals "".
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return ((string) first) == ((string) second);
        }

        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator) enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable) disposable).Dispose();
        }

        internal static object LogExceptionToFile(object exception, LogFileType fileType, object message)
        {
            return LogFile.LogExceptionToFile((Exception) exception, fileType, (string) message);
        }

        /// <summary>
        /// The model must derive from BaseModel. The caller casts the returned object, as
        /// tkD02_HN.LoadInfo does to D02TS_ThongTinKhac_595.
        /// </summary>
        internal static object ModelLoadInfo(object model)
        {
            return ((BaseModel) model).LoadInfo();
        }

        internal static int GetSoTheDRAROLOR(object thongTinKhac)
        {
            return ((ThongTinKhac) thongTinKhac).SoTheDRAROLOR;
        }

        internal static void SetNumericValue(object editor, object value)
        {
            ((UltraNumericEditor) editor).Value = value;
        }

        internal static object GetLoaiDoiTuong(object thongTinKhac)
        {
            return ((ThongTinKhac) thongTinKhac).LoaiDoiTuong;
        }

        internal static void SetTextEditorValue(object editor, object value)
        {
            ((TextEditorControlBase) editor).Value = value;
        }

        internal static ulong GetLuongCoSo(object thongTinKhac)
        {
            return ((ThongTinKhac) thongTinKhac).LuongCoSo;
        }

        internal static void SetComboValue(object combo, object value)
        {
            ((UltraCombo) combo).Value = value;
        }

        internal static object GetHinhThucTinh(object thongTinKhac)
        {
            return ((ThongTinKhac) thongTinKhac).HinhThucTinh;
        }

        /// <summary>
        /// tkD02_HN.LoadData makes the same call with an empty key and false, then assigns the
        /// result to its binding source.
        /// </summary>
        internal static object LoadData(object model, object key, bool flag)
        {
            return ((BaseModel) model).LoadData((string) key, flag);
        }

        internal static void SetBindingDataSource(object bindingSource, object dataSource)
        {
            ((BindingSource) bindingSource).DataSource = dataSource;
        }

        /// <summary>
        /// GetLayout, GetBands, GetBandAt, GetColumns and GetColumn walk from InitializeLayout
        /// event arguments down to one column. This is the path tkD02_HN.InitializeLayout takes
        /// through Bands[0].
        /// </summary>
        internal static object GetLayout(object args)
        {
            return ((InitializeLayoutEventArgs) args).Layout;
        }

        internal static object GetBands(object layout)
        {
            return ((UltraGridLayout) layout).Bands;
        }

        internal static object GetBandAt(object bands, int index)
        {
            return ((BandsCollection) bands)[index];
        }

        internal static object GetColumns(object band)
        {
            return ((UltraGridBand) band).Columns;
        }

        internal static object GetColumn(object columns, object key)
        {
            return ((ColumnsCollection) columns)[(string) key];
        }

        /// <summary>
        /// A column value list applies to every cell of the column, while SetCellValueList gives
        /// one cell its own list, which the grid uses in place of the column's.
        /// </summary>
        internal static void SetColumnValueList(object column, object valueList)
        {
            ((UltraGridColumn) column).ValueList = (IValueList) valueList;
        }

        internal static object GetMaVungSsTypes()
        {
            return ma_vung_ss_type.GetEnums();
        }

        /// <summary>
        /// The form must be a tkD03. The call goes to its instance InitializeLayout_D03 with the
        /// arguments cast to InitializeLayoutEventArgs.
        /// </summary>
        internal static void InvokeInitializeLayout_D03(object form, object sender, object args)
        {
            ((tkD03) form).InitializeLayout_D03(sender, (InitializeLayoutEventArgs) args);
        }

        internal static object GetExportedGridColumn(object args)
        {
            return ((CellExportedEventArgs) args).GridColumn;
        }

        /// <summary>
        /// These helpers chain to reach the worksheet cell at the export's current position. Start
        /// with GetCurrentWorksheet(args), then take GetWorksheetRow(GetWorksheetRows(sheet),
        /// GetCurrentRowIndex(args)). Finish with GetWorksheetCell(GetWorksheetRowCells(row),
        /// GetCurrentColumnIndex(args)).
        /// </summary>
        internal static object GetCurrentWorksheet(object args)
        {
            return ((ExcelExportEventArgs) args).CurrentWorksheet;
        }

        internal static object GetWorksheetRows(object worksheet)
        {
            return ((Worksheet) worksheet).Rows;
        }

        internal static int GetCurrentRowIndex(object args)
        {
            return ((ExcelExportEventArgs) args).CurrentRowIndex;
        }

        internal static object GetWorksheetRow(object rows, int index)
        {
            return ((WorksheetRowCollection) rows)[index];
        }

        internal static object GetWorksheetRowCells(object row)
        {
            return ((WorksheetRow) row).Cells;
        }

        internal static int GetCurrentColumnIndex(object args)
        {
            return ((ExcelExportEventArgs) args).CurrentColumnIndex;
        }

        internal static object GetWorksheetCell(object cells, int index)
        {
            return ((WorksheetCellCollection) cells)[index];
        }

        internal static Type GetColumnDataType(object column)
        {
            return ((UltraGridColumn) column).DataType;
        }

        internal static object GetWorksheetCellValue(object cell)
        {
            return ((WorksheetCell) cell).Value;
        }

        internal static object GetExportedValue(object args)
        {
            return ((CellExportedEventArgs) args).Value;
        }

        /// <summary>
        /// Takes a DateTime, so a boxed cell or export value must be unboxed first and cannot be
        /// null.
        /// </summary>
        internal static object ConvertDateToStringVN(DateTime date)
        {
            return StringUtil.ConvertDateToStringVN(date);
        }

        internal static void SetWorksheetCellValue(object cell, object value)
        {
            ((WorksheetCell) cell).Value = value;
        }

        internal static object GetCellColumn(object cell)
        {
            return ((UltraGridCell) cell).Column;
        }

        /// <summary>
        /// Exists lets a caller test a column or cell key before indexing with GetColumn or
        /// GetCell.
        /// </summary>
        internal static bool KeyExists(object collection, object key)
        {
            return ((KeyedSubObjectsCollectionBase) collection).Exists((string) key);
        }

        internal static object GetRowCells(object row)
        {
            return ((UltraGridRow) row).Cells;
        }

        internal static object GetCell(object cells, object key)
        {
            return ((CellsCollection) cells)[(string) key];
        }

        internal static bool CheckValueCell(object cell)
        {
            return JALRERO.Frm.Utils.UIGrid.CheckValueCell((UltraGridCell) cell);
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox) checkBox).Checked;
        }

        internal static object ReadCellValue(object cell)
        {
            return ((UltraGridCell) cell).Value;
        }

        /// <summary>
        /// The new value reaches the bound row object once the row is committed, for example by
        /// UpdateRow or UpdateGridData.
        /// </summary>
        internal static void WriteCellValue(object cell, object value)
        {
            ((UltraGridCell) cell).Value = value;
        }

        internal static void SetCellValueList(object cell, object valueList)
        {
            ((UltraGridCell) cell).ValueList = (IValueList) valueList;
        }

        /// <summary>
        /// Tells which grid action is about to run. Passing the same args to SetCancel with true
        /// stops that action.
        /// </summary>
        internal static UltraGridAction GetUltraGridAction(object args)
        {
            return ((BeforeUltraGridPerformActionEventArgs) args).UltraGridAction;
        }

        internal static void ClearDictionary(object dictionary)
        {
            ((Dictionary<string, object>) dictionary).Clear();
        }

        /// <summary>
        /// ActiveRow is null when no row is active, and GetListObject then throws
        /// NullReferenceException on that null row.
        /// </summary>
        internal static object GetActiveRow(object grid)
        {
            return ((UltraGridBase) grid).ActiveRow;
        }

        internal static object GetListObject(object row)
        {
            return ((UltraGridRow) row).ListObject;
        }

        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs) args).Cancel = cancel;
        }

        internal static int GetDictionaryCount(object dictionary)
        {
            return ((Dictionary<string, object>) dictionary).Count;
        }

        /// <summary>
        /// Clear empties the list in place, so every reference to the same list, including a
        /// binding that holds it, sees it empty.
        /// </summary>
        internal static void ClearThanhVienList(object list)
        {
            ((List<TK1TS_ThanhVien_595_Model>) list).Clear();
        }

        internal static void ClearPhuLucList(object list)
        {
            ((List<TK1TS_PhuLuc_595_Model>) list).Clear();
        }

        /// <summary>
        /// UltraGridRow.Update commits the row's pending changes and returns whether the commit
        /// succeeded.
        /// </summary>
        internal static bool UpdateRow(object row)
        {
            return ((UltraGridRow) row).Update();
        }

        internal static object GetDisplayLayout(object grid)
        {
            return ((UltraGridBase) grid).DisplayLayout;
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((DisposableObjectCollectionBase) collection).Count;
        }
    }
}
