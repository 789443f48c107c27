using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using Infragistics.Win.UltraWinGrid;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsThuTucOfDotKeKhai(ThuTuc thuTuc)
        {
            return StringEquals(GetMaThuTuc(thuTuc), GetMaQuyTrinh(tkDotKeKhai_Ket_Xuat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
#if PROTECTION_RUNTIME // the obfuscator's runtime (RmIkcajMnhGdLUcbCl) is not built
            RmIkcajMnhGdLUcbCl.c3f0K5m9nlmekmncJf.JgQvfLhzFl16F();
#endif
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveObject(object control, object form)
        {
            JALRERO.Frm.Utils.UIControls.MoveObj((Control)control, (Form)form);
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHoSoCount(object list)
        {
            return ((List<HoSoModel>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(int id)
        {
            return RuntimeSupport.HiddenStrings.Get(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIniFile()
        {
            return JALRERO.Frm.Utils.IniFile.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIniValue(object iniFile, object section, object key)
        {
            return ((JALRERO.Frm.Utils.IniFile)iniFile).Read((string)section, (string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static norvovan.tokenutil.MessageResult CheckToken()
        {
            return norvovan.tokenutil.TokenUtil.CheckToken();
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
        internal static bool IsNullString(object text)
        {
            return StringUtil.IsNull((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCertificate(object certUtil)
        {
            return ((CertUtil)certUtil).certificate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static norvovan.tokenutil.MessageResult IsValidCertificate(object certificate)
        {
            return norvovan.tokenutil.TokenUtil.IsValidCertificate((System.Security.Cryptography.X509Certificates.X509Certificate2)certificate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSerialNumber(object certificate)
        {
            return ((System.Security.Cryptography.X509Certificates.X509Certificate2)certificate).SerialNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimAllString(object text)
        {
            return StringUtil.TrimAll((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialogWithOwner(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JoinThread(object thread)
        {
            ((System.Threading.Thread)thread).Join();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaToKhai(object fileToKhai)
        {
            return ((FileToKhai)fileToKhai).MaToKhai;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((UltraGridBase)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object rows, GridRowType rowType, object band, object lowestLevelBand)
        {
            return ((RowsCollection)rows).GetRowEnumerator(rowType, (UltraGridBand)band, (UltraGridBand)lowestLevelBand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemBand(object item)
        {
            return ((GridItemBase)item).Band;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKey(object keyedObject)
        {
            return ((Infragistics.Shared.KeyedSubObjectBase)keyedObject).Key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object member)
        {
            return ((System.Reflection.MemberInfo)member).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandAllRows(object rows, bool recursive)
        {
            ((RowsCollection)rows).ExpandAll(recursive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConsole(object value)
        {
            Console.WriteLine(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearAllHighlight(object highlight)
        {
            ((ValidateHighlight)highlight).ClearAllHighlight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object separator, object values)
        {
            return string.Join((string)separator, (string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogException(object exception, LogFileType logFileType, object message)
        {
            return LogFile.LogExceptionToFile((Exception)exception, logFileType, (string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDiaBanHN(object thongTin)
        {
            return ((ThongTin)thongTin).DiaBanHN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTaiKhoan(object thongTin)
        {
            return ((ThongTin)thongTin).TaiKhoan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatKhauMaHoa(object thongTin)
        {
            return ((ThongTin)thongTin).MatKhauMaHoa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadThuTucTheoDot(object model, object dotKeKhai, object thuTuc)
        {
            return ((KetXuatBaoCao_Model)model).LoadThuTucTheoDot((tkDotKeKhai)dotKeKhai, (ThuTuc)thuTuc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoSoChon(object hoSo, bool chon)
        {
            ((HoSoModel)hoSo).chon = chon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object bindingSource, object dataSource)
        {
            ((BindingSource)bindingSource).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((UltraGridBase)grid).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCoQuanJALREROQuanLy(object dangKy)
        {
            return ((dangky_dichvu)dangKy).CoQuanJALREROQuanLy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDanhMucMa(object danhMuc)
        {
            return ((dmBase)danhMuc).ma;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaCoQuanQL(object dangKy, object ma)
        {
            ((dangky_dichvu)dangKy).macoquanql = (string)ma;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateGridData(object grid)
        {
            ((UltraGridBase)grid).UpdateData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateUltraControl(object control)
        {
            ((Infragistics.Win.UltraControlBase)control).Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DataBindGrid(object grid)
        {
            ((UltraGridBase)grid).DataBind();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTip(object toolTip, object control, object caption)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayout(object eventArgs)
        {
            return ((InitializeLayoutEventArgs)eventArgs).Layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoFitStyle(object layout, AutoFitStyle autoFitStyle)
        {
            ((UltraGridLayout)layout).AutoFitStyle = autoFitStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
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
        internal static object CreateParameterExpression(Type type, object name)
        {
            return System.Linq.Expressions.Expression.Parameter(type, (string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMethodFromHandle(System.RuntimeMethodHandle handle)
        {
            return System.Reflection.MethodBase.GetMethodFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreatePropertyExpression(object expression, object propertyAccessor)
        {
            return System.Linq.Expressions.Expression.Property((System.Linq.Expressions.Expression)expression, (System.Reflection.MethodInfo)propertyAccessor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByKey(object columns, object key)
        {
            return ((ColumnsCollection)columns)[(string)key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeader(object column)
        {
            return ((UltraGridColumn)column).Header;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderCheckBoxVisibility(object header, HeaderCheckBoxVisibility visibility)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)header).CheckBoxVisibility = visibility;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderCheckBoxAlignment(object header, HeaderCheckBoxAlignment alignment)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)header).CheckBoxAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderCheckBoxSynchronization(object header, HeaderCheckBoxSynchronization synchronization)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)header).CheckBoxSynchronization = synchronization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAppearance(object column)
        {
            return ((UltraGridColumn)column).CellAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageHAlign(object appearance, Infragistics.Win.HAlign align)
        {
            ((Infragistics.Win.AppearanceBase)appearance).ImageHAlign = align;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageVAlign(object appearance, Infragistics.Win.VAlign align)
        {
            ((Infragistics.Win.AppearanceBase)appearance).ImageVAlign = align;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellActivation(object column, Infragistics.Win.UltraWinGrid.Activation activation)
        {
            ((UltraGridColumn)column).CellActivation = activation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayLayout(object grid)
        {
            return ((UltraGridBase)grid).DisplayLayout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutOverride(object layout)
        {
            return ((UltraGridLayout)layout).Override;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowRowFiltering(object gridOverride, Infragistics.Win.DefaultableBoolean allow)
        {
            ((UltraGridOverride)gridOverride).AllowRowFiltering = allow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReInitialize(object eventArgs)
        {
            return ((InitializeRowEventArgs)eventArgs).ReInitialize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInitializedRow(object eventArgs)
        {
            return ((InitializeRowEventArgs)eventArgs).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KeyExists(object collection, object key)
        {
            return ((Infragistics.Shared.KeyedSubObjectsCollectionBase)collection).Exists((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((UltraGridRow)row).Cells;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonAppearance(object cell)
        {
            return ((UltraGridCell)cell).ButtonAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage1()
        {
            return Resources.HtvbADA57g();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object appearance, object image)
        {
            ((Infragistics.Win.AppearanceBase)appearance).Image = image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage2()
        {
            return Resources.QjYbTdRFHv();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage3()
        {
            return Resources.AujbIvR3PX();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage4()
        {
            return Resources.rSMbEvmphH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((UltraGridCell)cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage5()
        {
            return Resources.awEbZtHMtL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((UltraGridBand)band).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventCell(object eventArgs)
        {
            return ((CellEventArgs)eventArgs).Cell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellColumn(object cell)
        {
            return ((UltraGridCell)cell).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellRow(object cell)
        {
            return ((UltraGridCell)cell).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckValueCell(object cell)
        {
            return Utils.UIGrid.CheckValueCell((UltraGridCell)cell);
        }
    }
}
