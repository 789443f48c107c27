/*
 * Defines TRACE for this file. Gives KetXuat595 a set of internal static wrappers that take plain
 * object arguments, cast them to the concrete WinForms, Infragistics, reflection, expression-tree
 * or project type, and make one call. Also includes ShowLichSuGiaoDich, which swaps this control
 * for a transaction-history view. Because every wrapper casts, an argument of another type throws
 * InvalidCastException, and null passed to a wrapper that then reads a member throws
 * NullReferenceException. Every method is marked NoInlining, so each wrapper stays a separate
 * call.
 */
#define TRACE

using JALRERO.Core.Domain;

using JALRERO.Core595;

using JALRERO.Core595.DanhMuc;

using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Data;
using JALRERO.Frm.Frm;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Model;
using JALRERO.Services.CacheLayer;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;

using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using norvovan.tokenutil;










namespace JALRERO.Frm.ModuleKetXuat
{
	public partial class KetXuat595 : UserControl
	{
		/// <summary>
		/// Shows the loading form with the text that GetString(8032) returns. Then the
		/// FLichSuGiaoDich view is added to this control's parent, shown and docked to fill before
		/// this control is removed, so the new view is in place first. The loading form is closed
		/// last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowLichSuGiaoDich(Form main, UltraPanel panel)
		{
			ZThreadLoadingFrm.ShowForm((string)GetString(8032), null);
			FLichSuGiaoDich fLichSuGiaoDich = new FLichSuGiaoDich();
			AddControl(GetControls(GetParent(this)), fLichSuGiaoDich);
			ShowControl(fLichSuGiaoDich);
			SetDock(fLichSuGiaoDich, DockStyle.Fill);
			RemoveControl(GetControls(GetParent(this)), this);
			CloseLoadingForm();
		}

		/// <summary>
		/// The event wrappers subscribe with +=, so calling one twice attaches the handler twice,
		/// and it then runs twice per event. The handler must be of the exact delegate type named
		/// in the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInitializeLayout(object grid, object handler)
		{
			((UltraGrid)grid).InitializeLayout += (InitializeLayoutEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInitializeRow(object grid, object handler)
		{
			((UltraGrid)grid).InitializeRow += (InitializeRowEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickCellButton(object grid, object handler)
		{
			((UltraGrid)grid).ClickCellButton += (CellEventHandler)handler;
		}

		/// <summary>
		/// Subscribes through UltraGridBase rather than UltraGrid, so any grid deriving from that
		/// base is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddAfterHeaderCheckStateChanged(object grid, object handler)
		{
			((UltraGridBase)grid).AfterHeaderCheckStateChanged += (AfterHeaderCheckStateChangedEventHandler)handler;
		}

		/// <summary>
		/// CellChange uses CellEventHandler, the same delegate type as ClickCellButton, so one
		/// handler method can be attached to both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellChange(object grid, object handler)
		{
			((UltraGrid)grid).CellChange += (CellEventHandler)handler;
		}

		/// <summary>
		/// Console.WriteLine calls ToString on the value; null writes an empty line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteConsole(object value)
		{
			Console.WriteLine(value);
		}

		/// <summary>
		/// A static helper cannot reach base.OnLoad, so it goes through the instance method
		/// BaseOnLoad; base.OnLoad raises the control's Load event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallBaseOnLoad(object control, object e)
		{
			((KetXuat595)control).BaseOnLoad((EventArgs)e);
		}

		private void BaseOnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		/// <summary>
		/// Application.Idle is a static event, so a handler added here and its target stay
		/// referenced until RemoveApplicationIdle is called with an equal delegate. Delegates are
		/// equal when their target and method match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddApplicationIdle(object handler)
		{
			Application.Idle += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveApplicationIdle(object handler)
		{
			Application.Idle -= (EventHandler)handler;
		}

		/// <summary>
		/// Expects a CellEventArgs; GetCellColumn, GetCellRow and GetCellText then read from the
		/// returned UltraGridCell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEventCell(object e)
		{
			return ((CellEventArgs)e).Cell;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellColumn(object cell)
		{
			return ((UltraGridCell)cell).Column;
		}

		/// <summary>
		/// Accepts any KeyedSubObjectBase and returns its string key; StringEquals can compare it
		/// with a column name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKey(object item)
		{
			return ((KeyedSubObjectBase)item).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Returns, as object, the entry stored under the numeric id in
		/// RuntimeSupport.HiddenStrings; callers cast it, as ShowLichSuGiaoDich does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetString(int id)
		{
			return RuntimeSupport.HiddenStrings.Get(id);
		}

		/// <summary>
		/// CreateParameter builds a ParameterExpression of the given type; the name may be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateParameter(Type type, object name)
		{
			return Expression.Parameter(type, (string)name);
		}

		/// <summary>
		/// MethodBase.GetMethodFromHandle without a type handle throws ArgumentException for a
		/// method declared on a generic type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMethodFromHandle(RuntimeMethodHandle handle)
		{
			return MethodBase.GetMethodFromHandle(handle);
		}

		/// <summary>
		/// Builds a property access on the given expression from a getter MethodInfo;
		/// Expression.Property throws ArgumentException when the method is not a property accessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateProperty(object expression, object method)
		{
			return Expression.Property((Expression)expression, (MethodInfo)method);
		}

		/// <summary>
		/// Casts both sides and uses string ==, which compares by value and treats two nulls as
		/// equal; a non-string argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellRow(object cell)
		{
			return ((UltraGridCell)cell).Row;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBand(object item)
		{
			return ((GridItemBase)item).Band;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBandIndex(object band)
		{
			return ((UltraGridBand)band).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellText(object cell)
		{
			return ((UltraGridCell)cell).Text;
		}

		/// <summary>
		/// bool.Parse accepts "True" or "False" in any letter case with surrounding white space;
		/// other text throws FormatException, and null throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ParseBool(object value)
		{
			return bool.Parse((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListObject(object row)
		{
			return ((UltraGridRow)row).ListObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChon(object model, bool value)
		{
			((FileToKhaiModel)model).chon = value;
		}

		/// <summary>
		/// UpdateData commits pending cell edits from the grid to its bound data source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateGridData(object grid)
		{
			((UltraGridBase)grid).UpdateData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateUltraControl(object control)
		{
			((UltraControlBase)control).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object control)
		{
			((Control)control).Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorValue(object editor)
		{
			return ((TextEditorControlBase)editor).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetThongTinChung()
		{
			return CurrentContext.ThongTinChung;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIdDonVi(object thongTin)
		{
			return ((ThongTin)thongTin).IdDonVi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetDiaBanHN(object thongTin)
		{
			return ((ThongTin)thongTin).DiaBanHN;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDataSource(object combo, object dataSource)
		{
			((UltraComboEditor)combo).DataSource = dataSource;
		}

		/// <summary>
		/// Returns local time, not UTC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditorValue(object editor, object value)
		{
			((TextEditorControlBase)editor).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboSelectedIndex(object combo, int index)
		{
			((UltraComboEditor)combo).SelectedIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboSelectionChanged(object combo, object handler)
		{
			((UltraComboEditor)combo).SelectionChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object progressBar, int value)
		{
			((UltraProgressBar)progressBar).Value = value;
		}

		/// <summary>
		/// Thread.Start throws ThreadStateException if the thread was already started; JoinThread
		/// blocks the caller until the thread ends.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object thread)
		{
			((Thread)thread).Start();
		}

		/// <summary>
		/// This overload sets the given window as the dialog's owner, while the ShowDialog wrapper
		/// without an owner lets WinForms use the currently active window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogOwner(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void JoinThread(object thread)
		{
			((Thread)thread).Join();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// Each count helper casts to one exact list type (List&lt;ThuTuc&gt;,
		/// List&lt;tkDotKeKhai&gt; or List&lt;HoSoModel&gt;); a list of another element type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountThuTuc(object list)
		{
			return ((List<ThuTuc>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBindingDataSource(object bindingSource, object dataSource)
		{
			((BindingSource)bindingSource).DataSource = dataSource;
		}

		/// <summary>
		/// dataMember must be a string or null because of the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataBinding(object grid, object dataSource, object dataMember)
		{
			((UltraGridBase)grid).SetDataBinding(dataSource, (string)dataMember);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountDotKeKhai(object list)
		{
			return ((List<tkDotKeKhai>)list).Count;
		}

		/// <summary>
		/// GetNam and GetThang read the period's year and month fields as ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNam(object dotKeKhai)
		{
			return ((tkDotKeKhai)dotKeKhai).nam;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetThang(object dotKeKhai)
		{
			return ((tkDotKeKhai)dotKeKhai).thang;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountHoSo(object list)
		{
			return ((List<HoSoModel>)list).Count;
		}

		/// <summary>
		/// BindingSource.Clear removes the items from the underlying list, not only from the
		/// binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearBinding(object bindingSource)
		{
			((BindingSource)bindingSource).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(object grid, object dataSource)
		{
			((UltraGridBase)grid).DataSource = dataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((UltraGridBase)grid).Rows;
		}

		/// <summary>
		/// With recursive set to true, ExpandAll also expands child rows at every nested level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandAllRows(object rows, bool recursive)
		{
			((RowsCollection)rows).ExpandAll(recursive);
		}

		/// <summary>
		/// Returns CoQuanJALREROQuanLy from a dangky_dichvu record; SetMaCoQuanQL writes macoquanql
		/// on the same type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCoQuanJALREROQuanLy(object dangKy)
		{
			return ((dangky_dichvu)dangKy).CoQuanJALREROQuanLy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LayCQBHXH(object ma)
		{
			return CQBHXHCL.LayCQBHXH((string)ma);
		}

		/// <summary>
		/// GetTenCore and GetTen read ten from two different dmBase classes in separate namespaces;
		/// an item of the other class fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTenCore(object item)
		{
			return ((JALRERO.Core.Domain.dmBase)item).ten;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTen(object item)
		{
			return ((JALRERO.Core595.DanhMuc.dmBase)item).ten;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMa(object item)
		{
			return ((JALRERO.Core595.DanhMuc.dmBase)item).ma;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaCoQuanQL(object dangKy, object value)
		{
			((dangky_dichvu)dangKy).macoquanql = (string)value;
		}

		/// <summary>
		/// Returns whatever LogFile.LogExceptionAddMessage produces for the exception, the message
		/// and the extra text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LogExceptionAddMessage(object exception, object message, object extra)
		{
			return LogFile.LogExceptionAddMessage((Exception)exception, (string)message, (string)extra);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBindingDataSource(object bindingSource)
		{
			return ((BindingSource)bindingSource).DataSource;
		}

		/// <summary>
		/// GetIniFile returns the shared IniFile.Instance, and ReadIni reads one key from one
		/// section of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIniFile()
		{
			return JALRERO.Frm.Utils.IniFile.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadIni(object iniFile, object section, object key)
		{
			return ((JALRERO.Frm.Utils.IniFile)iniFile).Read((string)section, (string)key);
		}

		/// <summary>
		/// ToLower uses the current culture, so the result can differ between machine locales; null
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLower(object value)
		{
			return ((string)value).ToLower();
		}

		/// <summary>
		/// Compares strings by value: two nulls are equal, while null and an empty string are not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MessageResult CheckToken()
		{
			return TokenUtil.CheckToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaSoThue(object thongTin)
		{
			return ((ThongTin)thongTin).MaSoThue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSoSerialCTS(object dangKy)
		{
			return ((dangky_dichvu)dangKy).SoSerialCTS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullString(object value)
		{
			return StringUtil.IsNull((string)value);
		}

		/// <summary>
		/// Reads the certificate field of a CertUtil; GetSerialNumber then returns that
		/// certificate's serial as a hexadecimal string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCertificate(object certUtil)
		{
			return ((CertUtil)certUtil).certificate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MessageResult IsValidCertificate(object certificate)
		{
			return TokenUtil.IsValidCertificate((X509Certificate2)certificate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSerialNumber(object certificate)
		{
			return ((X509Certificate2)certificate).SerialNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimAll(object value)
		{
			return StringUtil.TrimAll((string)value);
		}

		/// <summary>
		/// Together with GetEnumerator, MoveNext, GetCurrent and DisposeObject, this spells out a
		/// foreach loop step by step. Current is valid only after MoveNext returns true, and an
		/// enumerator that does not implement IDisposable fails the cast in DisposeObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowEnumerator(object rows, GridRowType rowType, object band, object lowestLevelBand)
		{
			return ((RowsCollection)rows).GetRowEnumerator(rowType, (UltraGridBand)band, (UltraGridBand)lowestLevelBand);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerator(object enumerable)
		{
			return ((IEnumerable)enumerable).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMemberName(object member)
		{
			return ((MemberInfo)member).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// The highlight wrappers forward to a ValidateHighlight instance; the row variants need
		/// the grid as UltraGrid, not just UltraGridBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearAllHighlight(object highlight)
		{
			((ValidateHighlight)highlight).ClearAllHighlight();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object row)
		{
			return ((UltraGridRow)row).Cells;
		}

		/// <summary>
		/// Looks a cell up by its column key string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCell(object cells, object key)
		{
			return ((CellsCollection)cells)[(string)key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckValueCell(object cell)
		{
			return UIGrid.CheckValueCell((UltraGridCell)cell);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object cell)
		{
			return ((UltraGridCell)cell).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HighlightGridRow(object highlight, object grid, object row, object message)
		{
			((ValidateHighlight)highlight).HighlightGrid_Row((UltraGrid)grid, (UltraGridRow)row, (string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HighlightGridRowClear(object highlight, object grid, object row)
		{
			((ValidateHighlight)highlight).HighlightGrid_RowClear((UltraGrid)grid, (UltraGridRow)row);
		}

		/// <summary>
		/// Copies the list into a new array. JoinStrings then joins it, and string.Join treats a
		/// null separator as empty and null items as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object separator, object values)
		{
			return string.Join((string)separator, (string[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		/// <summary>
		/// PerformClick raises the button's Click event as though the user had pressed it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformClick(object button)
		{
			((UltraButtonBase)button).PerformClick();
		}

		/// <summary>
		/// ParentForm returns the form that contains the control, or null when the control is not
		/// on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			return ((ContainerControl)control).ParentForm;
		}

		/// <summary>
		/// The dialog wrappers accept any FileDialog, so they serve both open and save dialogs;
		/// with RestoreDirectory true, the dialog puts the current directory back after it closes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRestoreDirectory(object dialog, bool value)
		{
			((FileDialog)dialog).RestoreDirectory = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTitle(object dialog, object title)
		{
			((FileDialog)dialog).Title = (string)title;
		}
	}
}
