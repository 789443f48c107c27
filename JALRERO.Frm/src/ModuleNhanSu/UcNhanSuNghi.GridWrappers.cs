/*
 * Most of these static helpers take loosely typed object arguments, cast them to a concrete grid,
 * form, threading, expression-tree or domain type, and forward to one property, method or factory
 * on it, returning the result as object or as a value type. Every member carries
 * MethodImplOptions.NoInlining, so the JIT keeps each one as its own call instead of folding it
 * into its caller. The helpers share no state and are linked only through the objects they return,
 * for example DisplayLayout to Bands to a band to its Override. An argument of the wrong type
 * fails at the cast with InvalidCastException, and a null argument whose member is read fails with
 * NullReferenceException.
 */
using JALRERO.Core595;
using JALRERO.Core595.Controller;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Core595.Properties;
using JALRERO.Frm.ModuleDanhMuc_PhongNghiepVu;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using FX.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
	public partial class UcNhanSuNghi : UserControl
	{
		/// <summary>
		/// Resolves the Type for a runtime type handle, which is the same step the C# typeof
		/// operator performs, so its result can feed CreateParameter or CreateConstant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// The name is cast to string, so a null name gives an unnamed parameter expression.
		/// Together with CreatePropertyExpression, CreateConstant, CreateEqual and CreateAndAlso it
		/// can build a predicate tree such as x =&gt; x.A == 1 &amp;&amp; x.B == 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateParameter(Type type, object name)
		{
			return Expression.Parameter(type, (string)name);
		}

		/// <summary>
		/// Returns a MethodBase. CreatePropertyExpression casts it to MethodInfo, so only a method
		/// handle, not a constructor handle, can be passed on there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMethodFromHandle(RuntimeMethodHandle handle)
		{
			return MethodBase.GetMethodFromHandle(handle);
		}

		/// <summary>
		/// Expression.Property with a MethodInfo requires that method to be a property accessor and
		/// throws ArgumentException otherwise. The result is a member access on the given instance
		/// expression, such as x.ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreatePropertyExpression(object expression, object method)
		{
			return Expression.Property((Expression)expression, (MethodInfo)method);
		}

		/// <summary>
		/// The first link of the chain DisplayLayout, Bands, GetBandAt, GetBandOverride. Each step
		/// returns object, so the next helper in the chain must receive exactly the type produced
		/// by the previous one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayLayout(object grid)
		{
			return ((UltraGridBase)grid).DisplayLayout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBands(object layout)
		{
			return ((UltraGridLayout)layout).Bands;
		}

		/// <summary>
		/// Reads a band by its position in the collection; index 0 is the root band of the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandAt(object bands, int index)
		{
			return ((BandsCollection)bands)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandOverride(object band)
		{
			return ((UltraGridBand)band).Override;
		}

		/// <summary>
		/// Settings on a band's Override apply to that band only, not to the whole layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellClickAction(object gridOverride, CellClickAction action)
		{
			((UltraGridOverride)gridOverride).CellClickAction = action;
		}

		/// <summary>
		/// These constant helpers take no arguments and touch no state, so they can stand wherever
		/// a bool value is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
		{
			return false;
		}

		/// <summary>
		/// Fails with InvalidCastException unless the event arguments are KeyEventArgs. A mouse or
		/// cell event cannot be passed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object e)
		{
			return ((KeyEventArgs)e).KeyCode;
		}

		/// <summary>
		/// The cell obtained here can go to GetCellColumn then GetColumnIndex, or to GetCellRow
		/// then GetRowIndex, to locate the cell by column and row position.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnIndex(object column)
		{
			return ((UltraGridColumn)column).Index;
		}

		/// <summary>
		/// The object returned here is the transaction that CommitLaoDongTransaction or
		/// RollbackLaoDongTransaction casts back to the service's transaction type. All three
		/// helpers cast the service to the same IBaseService&lt;nsLaoDong, Guid&gt; interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BeginLaoDongTransaction(object service)
		{
			return ((IBaseService<nsLaoDong, Guid>)service).BeginTran();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellRow(object cell)
		{
			return ((UltraGridCell)cell).Row;
		}

		/// <summary>
		/// The row index is its position inside its own rows collection, not a key of the bound
		/// record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowIndex(object row)
		{
			return ((UltraGridRow)row).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Guid GetViewId(object view)
		{
			return ((LaoDongView)view).ID;
		}

		/// <summary>
		/// Stores the value on the shared nsLaoDongBase type, so any object derived from it is
		/// accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAmndState(object laoDong, object state)
		{
			((nsLaoDongBase)laoDong).amnd_state = (string)state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CommitLaoDongTransaction(object service, object transaction)
		{
			((IBaseService<nsLaoDong, Guid>)service).CommitTran(transaction);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RollbackLaoDongTransaction(object service, object transaction)
		{
			((IBaseService<nsLaoDong, Guid>)service).RolbackTran(transaction);
		}

		/// <summary>
		/// Passes the exception, log type and message straight through and returns whatever the
		/// logger returns, as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LogException(object exception, LogFileType type, object message)
		{
			return LogFile.LogExceptionToFile((Exception)exception, type, (string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Guid GetLaoDongId(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).ID;
		}

		/// <summary>
		/// The layout comes from InitializeLayoutEventArgs, which UltraGrid raises when a data
		/// source is bound. SetGridDataSource can therefore cause this event to fire.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLayout(object e)
		{
			return ((InitializeLayoutEventArgs)e).Layout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandColumns(object band)
		{
			return ((UltraGridBand)band).Columns;
		}

		/// <summary>
		/// The enumerator returned here is a ColumnEnumerator. That is the type GetCurrentColumn
		/// casts to, and its base type is what MoveNextColumn casts to. It can be advanced with
		/// MoveNextColumn, read with GetCurrentColumn after each true result, and released with
		/// DisposeObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnEnumerator(object columns)
		{
			return ((ColumnsCollection)columns).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentColumn(object enumerator)
		{
			return ((ColumnEnumerator)enumerator).Current;
		}

		/// <summary>
		/// Works for any keyed Infragistics item, not only columns, because it casts to
		/// KeyedSubObjectBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKey(object item)
		{
			return ((KeyedSubObjectBase)item).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHidden(object column, bool hidden)
		{
			((UltraGridColumn)column).Hidden = hidden;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnHeader(object column)
		{
			return ((UltraGridColumn)column).Header;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderCaption(object header, object caption)
		{
			((HeaderBase)header).Caption = (string)caption;
		}

		/// <summary>
		/// The enumerator starts before the first column, so this must return true before
		/// GetCurrentColumn reads a column. A false result means the columns are exhausted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextColumn(object enumerator)
		{
			return ((DisposableObjectEnumeratorBase)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// Looks the column up by its string key instead of its position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnByKey(object columns, object key)
		{
			return ((ColumnsCollection)columns)[(string)key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnStyle(object column, ColumnStyle style)
		{
			((UltraGridColumn)column).Style = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellButtonAppearance(object column)
		{
			return ((UltraGridColumn)column).CellButtonAppearance;
		}

		/// <summary>
		/// Appearance.Image is typed as object, so the value is stored exactly as given, without
		/// any check of its type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceImage(object appearance, object image)
		{
			((AppearanceBase)appearance).Image = image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonDisplayStyle(object column, ButtonDisplayStyle style)
		{
			((UltraGridColumn)column).ButtonDisplayStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellActivation(object column, Activation activation)
		{
			((UltraGridColumn)column).CellActivation = activation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageHAlign(object appearance, HAlign align)
		{
			((AppearanceBase)appearance).ImageHAlign = align;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageVAlign(object appearance, VAlign align)
		{
			((AppearanceBase)appearance).ImageVAlign = align;
		}

		/// <summary>
		/// GetImages and GetImageAt read one image out of an ImageList. An index outside the
		/// collection makes the ImageList indexer throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageAt(object images, int index)
		{
			return ((ImageList.ImageCollection)images)[index];
		}

		/// <summary>
		/// The MinWidth, Width and MaxWidth setters each assign a single bound. The value passed to
		/// each must fit the other two bounds set on the same column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinWidth(object column, int width)
		{
			((UltraGridColumn)column).MinWidth = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWidth(object column, int width)
		{
			((UltraGridColumn)column).Width = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxWidth(object column, int width)
		{
			((UltraGridColumn)column).MaxWidth = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeMode(object column, ColumnAutoSizeMode mode)
		{
			((UltraGridColumn)column).AutoSizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeEdit(object column, DefaultableBoolean value)
		{
			((UltraGridColumn)column).AutoSizeEdit = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderFixed(object header, bool isFixed)
		{
			((HeaderBase)header).Fixed = isFixed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// string.Concat treats each null string as empty, so ConcatStrings("a", null, "b") gives
		/// "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Expression.Equal throws InvalidOperationException when no equality operator exists for
		/// the two operand types. Both sides therefore need matching types, which CreateConstant's
		/// explicit type argument can supply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEqual(object left, object right)
		{
			return Expression.Equal((Expression)left, (Expression)right);
		}

		/// <summary>
		/// The value must be assignable to the given type, or Expression.Constant throws
		/// ArgumentException. A null value is accepted only with a reference or nullable type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateConstant(object value, Type type)
		{
			return Expression.Constant(value, type);
		}

		/// <summary>
		/// AndAlso short-circuits, so the right operand is evaluated only when the left one is
		/// true. Both operands must be bool expressions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateAndAlso(object left, object right)
		{
			return Expression.AndAlso((Expression)left, (Expression)right);
		}

		/// <summary>
		/// This overload works on any non-generic IEnumerator, unlike MoveNextColumn, which accepts
		/// only the grid's column enumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Start may be called only once per Thread. JoinThread then blocks the calling thread
		/// until the started thread finishes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object thread)
		{
			((Thread)thread).Start();
		}

		/// <summary>
		/// ShowDialog blocks until the form closes and returns its DialogResult. This overload
		/// centres and parents the dialog on the given owner window.
		/// </summary>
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
		internal static DialogResult ShowDialogForm(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Returns which button the user pressed, for example DialogResult.Yes for
		/// MessageBoxButtons.YesNo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetModelStt(object model, int stt)
		{
			((NsLaoDongModel)model).STT = stt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaPhongBan(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).MaPhongBan;
		}

		/// <summary>
		/// The value is cast to string first, so a non-string argument throws instead of returning
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}

		/// <summary>
		/// Reads the static CurrentContext.ThongTinChung on every call, so it returns whatever that
		/// property returns at the moment of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetThongTinChung()
		{
			return CurrentContext.ThongTinChung;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTenDonVi(object thongTin)
		{
			return ((ThongTin)thongTin).TenDonVi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaPhongBan(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).MaPhongBan = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhongBanTen(object phongBan)
		{
			return ((nsPhongBan595)phongBan).ten;
		}

		/// <summary>
		/// Forwards the Guid to the service's GetByIDLaoDong and returns its result as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhuLucByLaoDongId(object service, Guid laoDongId)
		{
			return ((ItkTK1TS_PhuLuc_595Service)service).GetByIDLaoDong(laoDongId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHotenChuho(object phuLuc)
		{
			return ((PhuLuc)phuLuc).Hoten_Chuho;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPhuLucStt(object model, int stt)
		{
			((PhuLuc_TK1TS_Model)model).STT = stt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPhuLucIsNtg(object model, int value)
		{
			((PhuLuc_TK1TS_Model)model).IS_NTG = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNameProperty(object item, object name)
		{
			((DictonaryWriteExcel)item).NameProperty = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellIndex(object item, CellExcel cell)
		{
			((DictonaryWriteExcel)item).CellIndex = cell;
		}

		/// <summary>
		/// IniFile.Instance is read on every call. ReadIniValue then reads one key inside one
		/// section of that file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIniFile()
		{
			return IniFile.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadIniValue(object iniFile, object section, object key)
		{
			return ((IniFile)iniFile).Read((string)section, (string)key);
		}

		/// <summary>
		/// String.ToLower uses the current culture, and a null value throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerString(object value)
		{
			return ((string)value).ToLower();
		}

		/// <summary>
		/// The string == operator compares by value with ordinal rules. Two nulls are equal, but
		/// null and an empty string are not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMatinhKs(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Matinh_KS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDanhMucTen(object item)
		{
			return ((dmBase)item).ten;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatinhKs(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Matinh_KS = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMahuyenKs(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Mahuyen_KS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMahuyenKs(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Mahuyen_KS = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaxaKs(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Maxa_KS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxaKs(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Maxa_KS = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMatinhNn(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Matinh_NN;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatinhNn(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Matinh_NN = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMahuyenNn(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Mahuyen_NN;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMahuyenNn(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Mahuyen_NN = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaxaNn(object laoDong)
		{
			return ((nsLaoDongBase)laoDong).Maxa_NN;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxaNn(object laoDong, object value)
		{
			((nsLaoDongBase)laoDong).Maxa_NN = (string)value;
		}

		/// <summary>
		/// Assigns the int field _CellIndex, which is a separate member from the CellExcel-typed
		/// CellIndex set by SetCellIndex.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellIndexValue(object item, int index)
		{
			((DictonaryWriteExcel)item)._CellIndex = index;
		}

		/// <summary>
		/// The BindingSource and grid setters only replace DataSource. The grid reacts by rebinding
		/// its rows to the new source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBindingDataSource(object bindingSource, object dataSource)
		{
			((BindingSource)bindingSource).DataSource = dataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(object grid, object dataSource)
		{
			((UltraGridBase)grid).DataSource = dataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateControl(object control)
		{
			((UltraControlBase)control).Update();
		}

		/// <summary>
		/// The object overload turns each argument into text and treats null as empty, so
		/// ConcatObjects("a", 5, null) gives "a5".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// BeginInit defers the component's initialisation until a matching EndInit call on the
		/// same component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// UltraPanel places its child controls in ClientArea rather than in the panel itself, so
		/// children are added through this area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelClientArea(object panel)
		{
			return ((UltraPanel)panel).ClientArea;
		}

		/// <summary>
		/// SuspendLayout keeps the control's layout logic from running until ResumeLayout is called
		/// on that same control. SuspendChildLayout below makes the identical call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendChildLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
	}
}
