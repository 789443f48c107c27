/*
 * More object-typed static adapters for the same form, each casting its arguments and forwarding a
 * single call. Some build LINQ expression nodes. Others bind combo editors, walk a control
 * collection to read tags, values and texts, and mark fields through an ErrorProvider. Further
 * groups cover threads, dialogs and message boxes, schema-validation event data, and file, path,
 * directory and INI helpers. The rest check a token and certificate, read the certificate's owner,
 * issuer, serial and validity dates, sign a PDF, and fill the TK3TS content and the HosoDKLanDauHN
 * content and signature fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using Infragistics.Win.UltraWinEditors;
using norvovan.tokenutil;
using IniFile = JALRERO.Frm.Utils.IniFile;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class FDangKyLanDauHN_595 : Form
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveControl(object a, object b)
		{
			UIControls.MoveObj((Control)a, (Form)b);
		}

		/// <summary>
		/// Returns a constant, matching the shape of the two bool-returning delegates passed to
		/// ShowOnTop in the send routine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Turns a RuntimeTypeHandle back into a Type, which CreateParameter and CreateConstant
		/// then take.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}

		/// <summary>
		/// Creates a parameter node of type a. A null name gives an unnamed parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateParameter(Type a, object b)
		{
			return Expression.Parameter(a, (string)b);
		}

		/// <summary>
		/// Returns a MethodBase. CreateProperty casts it to MethodInfo, so the handle must belong
		/// to a property getter or setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMethodFromHandle(RuntimeMethodHandle a)
		{
			return MethodBase.GetMethodFromHandle(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateProperty(object a, object b)
		{
			// Throws ArgumentException if the method is not a property accessor, or if it does not
			// belong to the type of expression a.
			return Expression.Property((Expression)a, (MethodInfo)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateConstant(object a, Type b)
		{
			// Passing the type lets a null constant still have a type, for example null with
			// typeof(string).
			return Expression.Constant(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEqual(object a, object b)
		{
			// Both operands need the same type, or an equality operator defined between them;
			// otherwise InvalidOperationException is thrown.
			return Expression.Equal((Expression)a, (Expression)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateNotEqual(object a, object b)
		{
			return Expression.NotEqual((Expression)a, (Expression)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateAndAlso(object a, object b)
		{
			// Both operands must be bool. The right side is evaluated only when the left side is
			// true.
			return Expression.AndAlso((Expression)a, (Expression)b);
		}

		/// <summary>
		/// Set SetComboValueMember and SetComboDisplayMember to property names that exist on the
		/// items of this source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDataSource(object a, object b)
		{
			((UltraComboEditor)a).DataSource = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboValueMember(object a, object b)
		{
			((UltraComboEditor)a).ValueMember = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDisplayMember(object a, object b)
		{
			((UltraComboEditor)a).DisplayMember = (string)b;
		}

		/// <summary>
		/// An index of -1 clears the selection. An index past the item count throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboSelectedIndex(object a, int b)
		{
			((UltraComboEditor)a).SelectedIndex = b;
		}

		/// <summary>
		/// Removes every error icon this provider is showing, which is typically done before a new
		/// validation pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearErrorProvider(object a)
		{
			((ErrorProvider)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			// The result is a ControlCollection. GetControlsEnumerator casts it to
			// ArrangedElementCollection, which ControlCollection derives from.
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsEnumerator(object a)
		{
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)a).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object a)
		{
			// Only valid after EnumeratorMoveNext has returned true.
			return ((IEnumerator)a).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object a)
		{
			// Returns whatever SetTag stored, which may be null.
			return ((Control)a).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object a, object b)
		{
			// Compares strings by value, and null == null is true. A non-string tag makes the cast
			// throw.
			return (string)a == (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorValue(object a)
		{
			return ((TextEditorControlBase)a).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusEditor(object a)
		{
			// Returns false when the editor cannot take focus, for example when it is hidden or
			// disabled.
			return ((TextEditorControlBase)a).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetError(object a, object b, object c)
		{
			((ErrorProvider)a).SetError((Control)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object a)
		{
			return ((Control)a).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object a)
		{
			// A string of spaces counts as neither null nor empty.
			return string.IsNullOrEmpty((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object a)
		{
			// Returns false once the end is reached, after which Current must not be read.
			return ((IEnumerator)a).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseLoadingForm()
		{
			ZThreadLoadingFrm.CloseForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object a)
		{
			((Form)a).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object a)
		{
			((Thread)a).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object a, object b)
		{
			// An overload of the one-argument ShowFormDialog in the same partial class, with an
			// owner window added so the dialog stays in front of b.
			return ((Form)a).ShowDialog((IWin32Window)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void JoinThread(object a)
		{
			((Thread)a).Join();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object a, object b, MessageBoxButtons c, MessageBoxIcon d)
		{
			// Returns the button the user pressed, such as Yes or No when c offers them.
			return MessageBox.Show((string)a, (string)b, c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object a, object b, object c)
		{
			// Fills only {0} and {1}. A {2} in the format string throws FormatException.
			return string.Format((string)a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static XmlSeverityType GetValidationSeverity(object a)
		{
			// Lets a validation callback tell Error from Warning.
			return ((ValidationEventArgs)a).Severity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementName(object a)
		{
			return ((XElement)a).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalName(object a)
		{
			// Drops the namespace, so {urn:x}NoiDung gives NoiDung.
			return ((XName)a).LocalName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetValidationMessage(object a)
		{
			return ((ValidationEventArgs)a).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object a, object b)
		{
			// A null part is treated as an empty string.
			return (string)a + (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowCommonDialog(object a)
		{
			// Read FileName only after this returns OK.
			return ((CommonDialog)a).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDialogFileName(object a)
		{
			return ((FileDialog)a).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileExtension(object a)
		{
			// Keeps the dot and the original case, so a.pdf gives .pdf. The result is null for a
			// null path and empty when there is no extension.
			return Path.GetExtension((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperString(object a)
		{
			// Uses the current culture, so .pdf becomes .PDF.
			return ((string)a).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetFileLength(object a)
		{
			// The size in bytes. Reading it for a file that does not exist throws
			// FileNotFoundException.
			return ((FileInfo)a).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object a, object b)
		{
			((Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearTextBox(object a)
		{
			((TextBoxBase)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTK3TSSignature(object a, object b)
		{
			((TK3TS)a).Cky = (string)b;
		}

		/// <summary>
		/// NoiDung here comes from the TK3_TS namespace imported above. It is a different type from
		/// the HosoDKLanDauHN NoiDung used by the Hoso setters further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungSTT(object a, int b)
		{
			((NoiDung)a).STT = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungMaDonVi(object a, object b)
		{
			((NoiDung)a).MaDonVi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object a)
		{
			// Removes leading and trailing whitespace only.
			return ((string)a).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungTenDonVi(object a, object b)
		{
			((NoiDung)a).TenDonVi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungMaSoThue(object a, object b)
		{
			((NoiDung)a).MaSoThue = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungDiaChiDKKD(object a, object b)
		{
			((NoiDung)a).DiaChiDKKD = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungDiaChi(object a, object b)
		{
			((NoiDung)a).DiaChi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungLoaiHinh(object a, object b)
		{
			((NoiDung)a).LoaiHinh = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungDienThoai(object a, object b)
		{
			((NoiDung)a).DienThoai = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungEmail(object a, object b)
		{
			((NoiDung)a).Email = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungSoQuyetDinh(object a, object b)
		{
			((NoiDung)a).SoQuyetDinh = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungNoiCapQuyetDinh(object a, object b)
		{
			((NoiDung)a).NoiCapQuyetDinh = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object a)
		{
			// Parsing 12 works. An empty string or 1.5 throws FormatException, a value outside the
			// int range throws OverflowException, and null throws ArgumentNullException.
			return int.Parse((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungNoiDungs(object a, object b)
		{
			((NoiDung)a).NoiDungs = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNoiDungHoSoKemTheo(object a, object b)
		{
			((NoiDung)a).HoSoKemTheo = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTK3TSNoiDung(object a, object b)
		{
			((TK3TS)a).NoiDung = (NoiDung)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			// The folder of the executable, without a trailing separator.
			return Application.StartupPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatStringArray(object a, object b)
		{
			// b must be an object array; each element fills {0}, {1} and so on in order.
			return string.Format((string)a, (object[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object a)
		{
			return Directory.Exists((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object a)
		{
			// Also creates any missing parent folders, and returns the existing folder's
			// information if it is already there.
			return Directory.CreateDirectory((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIniFile()
		{
			return IniFile.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadIniValue(object a, object b, object c)
		{
			return ((IniFile)a).Read((string)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerString(object a)
		{
			// Uses the current culture, just as ToUpperString does.
			return ((string)a).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object a, object b)
		{
			return (string)a != (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MessageResult CheckToken()
		{
			return TokenUtil.CheckToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullString(object a)
		{
			return StringUtil.IsNull((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCertificate(object a)
		{
			// Pass the result to IsValidCertificate, which casts it to X509Certificate2.
			return ((CertUtil)a).certificate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MessageResult IsValidCertificate(object a)
		{
			return TokenUtil.IsValidCertificate((X509Certificate2)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object a, object b, object c, object d)
		{
			return (string)a + (string)b + (string)c + (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageText(object a)
		{
			return MessageBox.Show((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCertOwnerName(object a)
		{
			return ((CertUtil)a).TenChuTheCTS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCertIssuerName(object a)
		{
			return ((CertUtil)a).TenToChucCapCKS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCertSerial(object a)
		{
			return ((CertUtil)a).SoSerialCTS;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCertValidFrom(object a)
		{
			// Together with GetCertValidTo, gives the certificate's validity period as DateTime
			// values that callers can format with GetInvariantCulture.
			return ((CertUtil)a).TuNgay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInvariantCulture()
		{
			return CultureInfo.InvariantCulture;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCertValidTo(object a)
		{
			return ((CertUtil)a).DenNgay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDataErrorCount(object a)
		{
			// Zero means the list holds no data errors.
			return ((List<DataError>)a).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataErrorPropertyName(object a)
		{
			return ((DataError)a).PropertyName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataErrorMessage(object a)
		{
			return ((DataError)a).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object a)
		{
			// Null elements count as empty strings.
			return string.Concat((string[])a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFile(object a, object b, bool c)
		{
			// With c set to false, an existing target file throws IOException instead of being
			// overwritten.
			File.Copy((string)a, (string)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SignPdf(object a, object b)
		{
			return ((CertUtil)a).SignPdf((string)b);
		}

		/// <summary>
		/// Refers to Hoso by its full name so that it resolves to the HosoDKLanDauHN type rather
		/// than the TK3_TS namespace imported above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoSignature(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.Hoso)a).CKy_Dvi = (string)b;
		}

		/// <summary>
		/// The setters from here down write to the HosoDKLanDauHN NoiDung, not the TK3_TS one
		/// filled by the SetNoiDung methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoTenCoQuan(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).TenCoQuan = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoMaCoQuan(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).MaCoQuan = (string)b;
		}

		/// <summary>
		/// Takes an int, so any code read from text must first go through ParseInt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoLoaiDoiTuong(object a, int b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).LoaiDoiTuong = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoTenDoiTuong(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).TenDoiTuong = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoMaSoThue(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).MaSoThue = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoDienThoai(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).DienThoai = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoEmail(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).Email = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoNguoiLienHe(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).NguoiLienHe = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoDiaChi(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).DiaChi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoDiaChiLienHe(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).DiaChiLienHe = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoDienThoaiLienHe(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).DienThoaiLienHe = (string)b;
		}

		/// <summary>
		/// The date is stored as a string, so the caller formats it first, for example from GetNow
		/// with the invariant culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHosoNgayLap(object a, object b)
		{
			((JALRERO.Core595.XML.HosoDKLanDauHN.NoiDung)a).NgayLap = (string)b;
		}
	}
}
