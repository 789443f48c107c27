/*
 * CheckHD turns one duplicate employee into an overwrite answer. Unless the user asked not to be
 * asked again, it stores the record on an hb closure and runs that closure's apu through
 * eWu1xyKkkOGOsKyTGOXx, then returns 6 when _ghiDe is set and 7 otherwise. Most of the static
 * members that follow are one-line adapters. Each takes object arguments, casts them to a concrete
 * grid, form, thread, string or domain type, and performs a single get, set, call or event
 * subscription. An argument of the wrong type throws InvalidCastException at the cast, and a null
 * one fails at the member access.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.ListOfItems;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using JALRERO.Services.CacheLayer;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using JALRERO.Services;


namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        /// <summary>
        /// 6 and 7 match the integer values of DialogResult.Yes and DialogResult.No. Once
        /// _khongHoiLai is true no dialog runs, and the last stored _ghiDe answers every later
        /// record; for example, answering Yes with do-not-ask-again makes all following calls
        /// return 6.
        /// </summary>
        private int CheckHD(object obj)
        {
            if (!_khongHoiLai)
            {
                hb closure = new hb();
                closure.apt = this;
                closure.ns = obj as nsLaoDong;
                // An obj that is null or not an nsLaoDong returns 7 without asking, whatever
                // _ghiDe holds.
                if (closure.ns == null)
                {
                    return 7;
                }
                eWu1xyKkkOGOsKyTGOXx(this, new Action(closure.apu));
            }
            if (!_ghiDe)
            {
                return 7;
            }
            return 6;
        }

        private void goi_kiem_tra(object obj)
        {
            wqFFxjKBuFjCVMY7b3W3(ErBqyr0o94, obj);
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        internal static void InitializeRuntime()
        {
            RmIkcajMnhGdLUcbCl.c3f0K5m9nlmekmncJf.JgQvfLhzFl16F();
        }
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it with that result.
        /// </summary>
        internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Form)a).DialogResult = b;
        }
        /// <summary>
        /// b must be an InitializeLayoutEventHandler. Handlers are added alongside earlier
        /// subscribers, so calling this twice with the same handler makes it run twice per event.
        /// </summary>
        internal static void AddInitializeLayoutHandler(object a, object b)
        {
            ((UltraGrid)a).InitializeLayout += (InitializeLayoutEventHandler)b;
        }

        internal static void AddErrorHandler(object a, object b)
        {
            ((UltraGrid)a).Error += (ErrorEventHandler)b;
        }
        internal static void AddCellDataErrorHandler(object a, object b)
        {
            ((UltraGrid)a).CellDataError += (CellDataErrorEventHandler)b;
        }
        /// <summary>
        /// Disabling a container control also disables its child controls.
        /// </summary>
        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }
        internal static ErrorType GetErrorType(object a)
        {
            return ((ErrorEventArgs)a).ErrorType;
        }
        /// <summary>
        /// The info is returned as is; GetErrorCell dereferences it, so pass it on only when it is
        /// not null.
        /// </summary>
        internal static object GetMultiCellOperationErrorInfo(object a)
        {
            return ((ErrorEventArgs)a).MultiCellOperationErrorInfo;
        }
        internal static object GetErrorCell(object a)
        {
            return ((MultiCellOperationErrorInfo)a).ErrorCell;
        }
        /// <summary>
        /// a can be any object derived from CancelEventArgs.
        /// </summary>
        internal static void SetCancel(object a, bool b)
        {
            ((System.ComponentModel.CancelEventArgs)a).Cancel = b;
        }
        internal static object GetSelected(object a)
        {
            return ((UltraGrid)a).Selected;
        }
        internal static object GetSelectedCells(object a)
        {
            return ((Selected)a).Cells;
        }
        internal static int GetCount(object a)
        {
            return ((SparseCollectionBase)a).Count;
        }
        internal static object GetCellRow(object a)
        {
            return ((UltraGridCell)a).Row;
        }
        internal static int GetRowIndex(object a)
        {
            return ((UltraGridRow)a).Index;
        }
        /// <summary>
        /// b is a zero-based index that must be lower than the collection's count.
        /// </summary>
        internal static object GetSelectedCellAt(object a, int b)
        {
            return ((SelectedCellsCollection)a)[b];
        }
        internal static object GetString(int a)
        {
            return RuntimeSupport.HiddenStrings.Get(a);
        }
        /// <summary>
        /// b must be a string or null; any other object throws at the cast.
        /// </summary>
        internal static void SetErrorText(object a, object b)
        {
            ((ErrorEventArgs)a).ErrorText = (string)b;
        }
        internal static object GetErrorText(object a)
        {
            return ((ErrorEventArgs)a).ErrorText;
        }
        internal static void SetRaiseErrorEvent(object a, bool b)
        {
            ((CellDataErrorEventArgs)a).RaiseErrorEvent = b;
        }
        internal static void SetStayInEditMode(object a, bool b)
        {
            ((CellDataErrorEventArgs)a).StayInEditMode = b;
        }
        internal static object GetLayout(object a)
        {
            return ((InitializeLayoutEventArgs)a).Layout;
        }
        internal static object GetBands(object a)
        {
            return ((UltraGridLayout)a).Bands;
        }
        internal static object GetBandAt(object a, int b)
        {
            return ((BandsCollection)a)[b];
        }
        internal static object GetBandColumns(object a)
        {
            return ((UltraGridBand)a).Columns;
        }
        /// <summary>
        /// Current is meaningful only after MoveNextColumn has returned true, and the enumerator is
        /// released with DisposeObject when done.
        /// </summary>
        internal static object GetColumnEnumerator(object a)
        {
            return ((ColumnsCollection)a).GetEnumerator();
        }
        internal static object GetCurrentColumn(object a)
        {
            return ((ColumnEnumerator)a).Current;
        }
        internal static void SetColumnHidden(object a, bool b)
        {
            ((UltraGridColumn)a).Hidden = b;
        }
        internal static object GetColumnHeader(object a)
        {
            return ((UltraGridColumn)a).Header;
        }
        /// <summary>
        /// Two mapping item types carry a title, and each getter accepts only its own type.
        /// </summary>
        internal static object GetMappingItem595Title(object a)
        {
            return ((MappingItem595)a).title;
        }
        internal static void SetHeaderCaption(object a, object b)
        {
            ((HeaderBase)a).Caption = (string)b;
        }

        internal static bool MoveNextColumn(object a)
        {
            return ((DisposableObjectEnumeratorBase)a).MoveNext();
        }
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }
        internal static object GetMappingItemTitle(object a)
        {
            return ((MappingItem)a).title;
        }
        internal static void CloseForm(object a)
        {
            ((Form)a).Close();
        }
        /// <summary>
        /// A thread can be started once; a second Start on the same Thread throws
        /// ThreadStateException.
        /// </summary>
        internal static void StartThread(object a)
        {
            ((Thread)a).Start();
        }
        /// <summary>
        /// b must implement IWin32Window. The call blocks until the dialog closes and returns its
        /// result.
        /// </summary>
        internal static DialogResult ShowDialogWithOwner(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }
        /// <summary>
        /// Blocks the calling thread until the given thread ends.
        /// </summary>
        internal static void JoinThread(object a)
        {
            ((Thread)a).Join();
        }
        /// <summary>
        /// c must be a string or null.
        /// </summary>
        internal static object LogException(object a, LogFileType b, object c)
        {
            return LogFile.LogExceptionToFile((Exception)a, b, (string)c);
        }
        /// <summary>
        /// The cast needs exactly Dictionary&lt;nsLaoDong, nsQuaTrinhDong595&gt;; the nsNhanSu
        /// dictionary has its own counter, GetNhanSuCount.
        /// </summary>
        internal static int GetLaoDong595Count(object a)
        {
            return ((Dictionary<nsLaoDong, nsQuaTrinhDong595>)a).Count;
        }
        internal static bool IsRadioChecked(object a)
        {
            return ((RadioButton)a).Checked;
        }
        /// <summary>
        /// Changing ShowInTaskbar on a form whose handle already exists makes WinForms recreate
        /// that handle.
        /// </summary>
        internal static void SetShowInTaskbar(object a, bool b)
        {
            ((Form)a).ShowInTaskbar = b;
        }
        internal static object GetPhongBanID(object a)
        {
            return ((FPhongBanSelect)a).PhongBanID;
        }
        /// <summary>
        /// Commits pending cell edits in the grid to its data source.
        /// </summary>
        internal static void UpdateGridData(object a)
        {
            ((UltraGridBase)a).UpdateData();
        }
        /// <summary>
        /// string.Concat on objects turns null arguments into empty text; for example, (null, "A",
        /// 1) gives "A1".
        /// </summary>
        internal static object ConcatObjects(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }
        internal static object Concat2(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }
        /// <summary>
        /// a must be an object array; a string[] also passes through array covariance.
        /// </summary>
        internal static object ConcatArray(object a)
        {
            return string.Concat((object[])a);
        }
        internal static int GetNhanSuCount(object a)
        {
            return ((Dictionary<JALRERO.Core.Domain.nsNhanSu, JALRERO.Core.Domain.nsQuaTrinhDong>)a).Count;
        }
        /// <summary>
        /// Start with an argument requires a thread built with a ParameterizedThreadStart;
        /// otherwise it throws InvalidOperationException.
        /// </summary>
        internal static void StartThreadWithArg(object a, object b)
        {
            ((Thread)a).Start(b);
        }
        internal static object GetHoTen(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ho_ten;
        }
        /// <summary>
        /// Returns true for null as well as for empty text; white space counts as content.
        /// </summary>
        internal static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        internal static object GetHo(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ho;
        }
        internal static object GetTen(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ten;
        }
        internal static object Concat3(object a, object b, object c)
        {
            return string.Concat((string)a, (string)b, (string)c);
        }
        internal static void SetHoTenNhanSu(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).ho_ten = (string)b;
        }
        internal static object GetKcbMaBenhVien(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_benh_vien;
        }
        /// <summary>
        /// A null or empty separator array splits on white space.
        /// </summary>
        internal static object SplitChars(object a, object b)
        {
            return ((string)a).Split((char[])b);
        }
        internal static void SetKcbMaTinhThanh(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_tinh_thanh = (string)b;
        }
        internal static void SetKcbMaBenhVien(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_benh_vien = (string)b;
        }
        internal static object GetNgaySinh(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ngay_sinh;
        }
        internal static bool IsNotNullString(object a)
        {
            return StringUtil.IsNotNull((string)a);
        }
        /// <summary>
        /// Throws NullReferenceException for a null string.
        /// </summary>
        internal static int GetLength(object a)
        {
            return ((string)a).Length;
        }
        internal static object FormatDateVN(DateTime a)
        {
            return StringUtil.ConvertDateToStringVN(a);
        }
        internal static void SetNgaySinhNhanSu(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).ngay_sinh = (string)b;
        }
        internal static object GetCmndNgayCap(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ngay_cap;
        }
        internal static void SetCmndNgayCap(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ngay_cap = (string)b;
        }
        internal static object GetCmndMaNoiCap(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ma_noi_cap;
        }
        /// <summary>
        /// Removes only leading and trailing white space; inner spaces stay.
        /// </summary>
        internal static object TrimString(object a)
        {
            return ((string)a).Trim();
        }
        internal static object LayTinhThanhTheoTen(object a, bool b)
        {
            return TinhThanhCL.LayTheoTen((string)a, b);
        }
        internal static object GetMa(object a)
        {
            return ((JALRERO.Core.Domain.dmBase)a).ma;
        }
        internal static void SetCmndMaNoiCap(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ma_noi_cap = (string)b;
        }
        internal static object GetDanhMucTen(object a)
        {
            return ((JALRERO.Core.Domain.dmBase)a).ten;
        }
        internal static void SetCmndTenNoiCap(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ten_noi_cap = (string)b;
        }
        /// <summary>
        /// Reads the gioi_tinh_ member, while SetGioiTinh writes the integer gioi_tinh member; they
        /// are separate members.
        /// </summary>
        internal static object GetGioiTinhText(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).gioi_tinh_;
        }
        internal static void SetGioiTinh(object a, int b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).gioi_tinh = b;
        }
        internal static object GetQueQuanChiTiet(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_chi_tiet;
        }
        /// <summary>
        /// c decides whether empty pieces, such as the one between two adjacent separators, are
        /// kept.
        /// </summary>
        internal static object SplitStrings(object a, object b, StringSplitOptions c)
        {
            return ((string)a).Split((string[])b, c);
        }
        /// <summary>
        /// Each hometown and address setter writes one code or name field of nsNhanSu and touches
        /// nothing else.
        /// </summary>
        internal static void SetQueQuanTenPhuongXa(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_phuong_xa = (string)b;
        }
        /// <summary>
        /// ToLower follows the calling thread's current culture.
        /// </summary>
        internal static object ToLowerString(object a)
        {
            return ((string)a).ToLower();
        }
        /// <summary>
        /// Arguments follow Array.Copy: source, source index, target, target index, length. For
        /// example, (src, 1, dst, 0, 2) copies src[1] and src[2] into dst[0] and dst[1].
        /// </summary>
        internal static void CopyArray(object a, int b, object c, int d, int e)
        {
            Array.Copy((Array)a, b, (Array)c, d, e);
        }
        /// <summary>
        /// The separator comes first, then the pieces; for example, ("-", ["a","b"]) gives "a-b".
        /// </summary>
        internal static object JoinStrings(object a, object b)
        {
            return string.Join((string)a, (string[])b);
        }
        /// <summary>
        /// Ordinal, case-sensitive value comparison: two nulls are equal, but null and empty text
        /// are not.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }
        internal static void SetQueQuanMaTinhThanh(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_tinh_thanh = (string)b;
        }
        internal static void SetQueQuanTenTinhThanh(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_tinh_thanh = (string)b;
        }
        internal static object LayQuanHuyenTheoTen(object a, object b, bool c)
        {
            return QuanHuyenCL.LayTheoTen((string)a, (string)b, c);
        }
        internal static void SetQueQuanMaQuanHuyen(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_quan_huyen = (string)b;
        }
        internal static void SetQueQuanTenQuanHuyen(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_quan_huyen = (string)b;
        }
        internal static object LayPhuongXaTheoTen(object a, object b, object c, bool d)
        {
            return PhuongXaCL.LayTheoTen((string)a, (string)b, (string)c, d);
        }
        internal static void SetQueQuanMaPhuongXa(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_phuong_xa = (string)b;
        }
        internal static object GetDiaChiChiTiet(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_chi_tiet;
        }
        internal static void SetDiaChiMaTinhThanh(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_tinh_thanh = (string)b;
        }
        internal static void SetDiaChiTenTinhThanh(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_tinh_thanh = (string)b;
        }
        internal static void SetDiaChiMaQuanHuyen(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_quan_huyen = (string)b;
        }
        internal static void SetDiaChiTenQuanHuyen(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_quan_huyen = (string)b;
        }
        internal static void SetDiaChiMaPhuongXa(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_phuong_xa = (string)b;
        }
        internal static void SetDiaChiTenPhuongXa(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_phuong_xa = (string)b;
        }
    }
}
