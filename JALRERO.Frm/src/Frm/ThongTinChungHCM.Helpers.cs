/*
 * Static one-step forwarders used by the ThongTinChungHCM form. Each method takes its operands as
 * object, casts them to the control, model or string type it expects, and then does exactly one
 * thing: it reads or writes a property, or makes one call into a library or cache class. The
 * methods fall into these groups: reading fields of the shared ThongTin held by CurrentContext,
 * writing edited values back to ThongTin and OrganizationBase, name lookups for province, district
 * and ward, string and list helpers, and designer-style control setup. None of the methods keeps
 * state, so they can be called in any order. A wrong argument type throws InvalidCastException at
 * the cast, and a null target throws NullReferenceException on member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Models;
using JALRERO.Services.CacheLayer;
using DataObject;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Control = System.Windows.Forms.Control;
using ValidateHighlight = JALRERO.Frm.Utils.ValidateHighlight;

namespace JALRERO.Frm.Frm
{
	public partial class ThongTinChungHCM : UcBaseThongTin
	{
		/// <summary>
		/// Because of the cast to UcBaseThongTin, any control that derives from that base is
		/// accepted; the flag is handed unchanged to its EnabledText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledText(object a, bool enabled)
		{
			((UcBaseThongTin)a).EnabledText(enabled);
		}

		/// <summary>
		/// The cast uses the Utils ValidateHighlight named by the using alias above, so passing an
		/// object of a different type with the same name fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearAllHighlight(object a)
		{
			((ValidateHighlight)a).ClearAllHighlight();
		}

		/// <summary>
		/// Sets the combo's DataSource; the two methods below set DisplayMember and ValueMember on
		/// the same combo, and those cast their argument to string, so only a string or null may be
		/// passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDataSource(object a, object b)
		{
			((UltraComboEditor)a).DataSource = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDisplayMember(object a, object b)
		{
			((UltraComboEditor)a).DisplayMember = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboValueMember(object a, object b)
		{
			((UltraComboEditor)a).ValueMember = (string)b;
		}

		/// <summary>
		/// Each call adds one more subscription, so adding the same delegate twice makes it run
		/// twice per value change; a delegate that is not an EventHandler fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddValueChangedHandler(object a, object b)
		{
			((TextEditorControlBase)a).ValueChanged += (EventHandler)b;
		}

		/// <summary>
		/// Returns whatever CurrentContext holds, without casting it; the ThongTin getters below
		/// cast it when they read a field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentThongTinChung()
		{
			return CurrentContext.ThongTinChung;
		}

		/// <summary>
		/// This getter and every later Get method that casts to ThongTin read one property as
		/// object; a null ThongTin throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTenDangNhap(object a)
		{
			return ((ThongTin)a).TenDangNhap;
		}

		/// <summary>
		/// A null or "" argument returns true; an argument that is not a string throws instead of
		/// returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object a)
		{
			return string.IsNullOrEmpty((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaTinhThanh(object a)
		{
			return ((ThongTin)a).MaTinhThanh;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditorValue(object a, object b)
		{
			((TextEditorControlBase)a).Value = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorValue(object a)
		{
			return ((TextEditorControlBase)a).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIdDonVi(object a)
		{
			return ((ThongTin)a).IdDonVi;
		}

		/// <summary>
		/// String == compares ordinally and is case-sensitive: "HCM" vs "hcm" gives false, two
		/// nulls give true, and null vs "" gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object a, object b)
		{
			return (string)a == (string)b;
		}

		/// <summary>
		/// Passes the code string to CQBHXHCL.LayCQBHXH and returns its result untyped; GetMaSms
		/// expects a dmCQBHXH.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LayCQBHXH(object a)
		{
			return CQBHXHCL.LayCQBHXH((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaSms(object a)
		{
			return ((dmCQBHXH)a).ma_sms;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object a, object b)
		{
			((Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTenDonVi(object a)
		{
			return ((ThongTin)a).TenDonVi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaSoThue(object a)
		{
			return ((ThongTin)a).MaSoThue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNamTaiChinh(object a)
		{
			return ((ThongTin)a).NamTaiChinh;
		}

		/// <summary>
		/// int.Parse uses the current culture: "12" gives 12, while "" or "12a" throws
		/// FormatException, null throws ArgumentNullException, and "3000000000" throws
		/// OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object a)
		{
			return int.Parse((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaDonVi(object a)
		{
			return ((ThongTin)a).MaDonVi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDiDong(object a)
		{
			return ((ThongTin)a).DiDong;
		}

		/// <summary>
		/// Passes the string to ControlUtils.ConvertPhoneNumber and returns its result as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertPhoneNumber(object a)
		{
			return ControlUtils.ConvertPhoneNumber((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEmail(object a)
		{
			return ((ThongTin)a).Email;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDienThoai(object a)
		{
			return ((ThongTin)a).DienThoai;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFax(object a)
		{
			return ((ThongTin)a).Fax;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChuTaiKhoan(object a)
		{
			return ((ThongTin)a).ChuTaiKhoan;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChiNhanhNganHang(object a)
		{
			return ((ThongTin)a).ChiNhanhNganHang;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSoTaiKhoan(object a)
		{
			return ((ThongTin)a).SoTaiKhoan;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNoiMoTaiKhoan(object a)
		{
			return ((ThongTin)a).NoiMoTaiKhoan;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNguoiKy(object a)
		{
			return ((ThongTin)a).NguoiKy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChucDanhNguoiKy(object a)
		{
			return ((ThongTin)a).ChucDanhNguoiKy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaLoaiHinhKD(object a)
		{
			return ((ThongTin)a).MaLoaiHinhKD;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaCQBHXH(object a)
		{
			return ((ThongTin)a).MaCQBHXH;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDiaChi(object a)
		{
			return ((ThongTin)a).DiaChi;
		}

		/// <summary>
		/// The test is ordinal and case-sensitive: "Quan 1".Contains("quan") is false, and a null
		/// needle throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringContains(object a, object b)
		{
			return ((string)a).Contains((string)b);
		}

		/// <summary>
		/// b must be a string array of separators. Example: "a,,b" split on {","} gives
		/// ["a","","b"] with None and ["a","b"] with RemoveEmptyEntries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object a, object b, StringSplitOptions c)
		{
			return ((string)a).Split((string[])b, c);
		}

		/// <summary>
		/// The cast accepts only List&lt;string&gt;, so any other list type fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object a)
		{
			return ((List<string>)a).Count;
		}

		/// <summary>
		/// Trim removes leading and trailing whitespace only, so inner spaces stay: "  Q 1 "
		/// becomes "Q 1".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object a)
		{
			return ((string)a).Trim();
		}

		/// <summary>
		/// ToLower without an argument uses the thread's current culture, so the result can vary by
		/// culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerString(object a)
		{
			return ((string)a).ToLower();
		}

		/// <summary>
		/// Passes both strings in the order given to StringUtil.UnsignString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnsignString(object a, object b)
		{
			return StringUtil.UnsignString((string)a, (string)b);
		}

		/// <summary>
		/// Later items shift down by one: removing index 0 from ["a","b","c"] leaves ["b","c"]. An
		/// index outside 0..Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveListItemAt(object a, int b)
		{
			((List<string>)a).RemoveAt(b);
		}

		/// <summary>
		/// ToArray builds a new array, so later changes to the list do not show up in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListToArray(object a)
		{
			return ((List<string>)a).ToArray();
		}

		/// <summary>
		/// The argument order is source, source index, destination, destination index, length.
		/// Example: copying 2 items from index 1 of ["a","b","c"] into index 0 of a string[2] gives
		/// ["b","c"]. A range that runs past either array throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArray(object a, int b, object c, int d, int e)
		{
			Array.Copy((Array)a, b, (Array)c, d, e);
		}

		/// <summary>
		/// The separator comes first: ", " with ["Q1","HCM"] gives "Q1, HCM", and null elements
		/// join as empty text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object a, object b)
		{
			return string.Join((string)a, (string[])b);
		}

		/// <summary>
		/// Passes the name and flag through to TinhThanhCL.LayTheoTen; GetTen and GetMa below read
		/// the result through its dmBase type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LayTinhThanhTheoTen(object a, bool b)
		{
			return TinhThanhCL.LayTheoTen((string)a, b);
		}

		/// <summary>
		/// GetTen and GetMa cast to dmBase, so they work on any catalogue entry derived from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTen(object a)
		{
			return ((dmBase)a).ten;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMa(object a)
		{
			return ((dmBase)a).ma;
		}

		/// <summary>
		/// The district lookup takes two strings and a flag, and the ward lookup below takes three
		/// strings and a flag, passed through in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LayQuanHuyenTheoTen(object a, object b, bool c)
		{
			return QuanHuyenCL.LayTheoTen((string)a, (string)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LayPhuongXaTheoTen(object a, object b, object c, bool d)
		{
			return PhuongXaCL.LayTheoTen((string)a, (string)b, (string)c, d);
		}

		/// <summary>
		/// string.Concat(object[]) joins each element's ToString and treats null elements as empty:
		/// {"Q", 1, null} gives "Q1".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object a)
		{
			return string.Concat((object[])a);
		}

		/// <summary>
		/// Reads Value from UltraMaskedEdit, which is a separate control type from the
		/// TextEditorControlBase used by GetEditorValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaskedEditValue(object a)
		{
			return ((UltraMaskedEdit)a).Value;
		}

		/// <summary>
		/// This setter and the five after it each write one string field of OrganizationBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTelReceiver(object a, object b)
		{
			((OrganizationBase)a).tel_receiver = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrganizationDienThoai(object a, object b)
		{
			((OrganizationBase)a).dien_thoai = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrganizationTenNguoiKy(object a, object b)
		{
			((OrganizationBase)a).ten_nguoi_ky = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrganizationDiaChi(object a, object b)
		{
			((OrganizationBase)a).dia_chi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrganizationMailLienLac(object a, object b)
		{
			((OrganizationBase)a).mail_lien_lac = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrganizationJobTitle(object a, object b)
		{
			((OrganizationBase)a).job_title = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTaiKhoan(object a)
		{
			return ((ThongTin)a).TaiKhoan;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMatKhauMaHoa(object a)
		{
			return ((ThongTin)a).MatKhauMaHoa;
		}

		/// <summary>
		/// Returns ConnectGateway's bool, passing the organization first and then the two strings
		/// in the order given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CapNhatThongTinTaiKhoan(object a, object b, object c)
		{
			return JALRERO.Utils.ConnectGateway.CapNhatThongTinTaiKhoan((OrganizationBase)a, (string)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDiaChi(object a, object b)
		{
			((ThongTin)a).DiaChi = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEmail(object a, object b)
		{
			((ThongTin)a).Email = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDiDong(object a, object b)
		{
			((ThongTin)a).DiDong = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDienThoai(object a, object b)
		{
			((ThongTin)a).DienThoai = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNguoiKy(object a, object b)
		{
			((ThongTin)a).NguoiKy = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChucDanhNguoiKy(object a, object b)
		{
			((ThongTin)a).ChucDanhNguoiKy = (string)b;
		}

		/// <summary>
		/// Reads ma_vung from a dmQuanHuyen rather than from dmBase; SetMaVung below stores a
		/// string into ThongTin.MaVung.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaVung(object a)
		{
			return ((dmQuanHuyen)a).ma_vung;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaVung(object a, object b)
		{
			((ThongTin)a).MaVung = (string)b;
		}

		/// <summary>
		/// Writes a ThongTin back through CurrentContext.SetThongTinChung, the counterpart of
		/// GetCurrentThongTinChung.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetThongTinChung(object a)
		{
			CurrentContext.SetThongTinChung((ThongTin)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledText2(object a, bool enabled)
		{
			((UcBaseThongTin)a).EnabledText2(enabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object a)
		{
			return ((Control)a).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object a, bool b)
		{
			((Control)a).Enabled = b;
		}

		/// <summary>
		/// This method and the next both pass the same kind of string argument to IVan but call
		/// different methods on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDangKyDichVuInfoHN(object a)
		{
			return IVan.GetDangKyDichVuInfoHN((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDangKyDichVuInfo(object a)
		{
			return IVan.GetDangKyDichVuInfo((string)a);
		}

		/// <summary>
		/// Any IDisposable is accepted; a null argument throws NullReferenceException before
		/// Dispose can run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		/// <summary>
		/// By the ISupportInitialize contract, initialization is deferred until a matching EndInit
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitObject(object a)
		{
			((ISupportInitialize)a).BeginInit();
		}

		/// <summary>
		/// This method and SuspendChildLayout both call SuspendLayout. Suspensions nest, so each
		/// one needs its own ResumeLayout before layout runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendChildLayout(object a)
		{
			((Control)a).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSystemControlColor()
		{
			return SystemColors.Control;
		}

		/// <summary>
		/// Sets BackColor on an appearance object rather than on a control; SetEditorAppearance
		/// attaches such an appearance to an editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor(object a, Color b)
		{
			((AppearanceBase)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditorAppearance(object a, object b)
		{
			((TextEditorControlBase)a).Appearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object a, Color b)
		{
			((Control)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object a, object b)
		{
			((Control)a).Font = (Font)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object a, Padding b)
		{
			((Control)a).Margin = b;
		}

		/// <summary>
		/// MaxLength limits how many characters can be typed into the editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditorMaxLength(object a, int b)
		{
			((TextEditorControlBase)a).MaxLength = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}

		/// <summary>
		/// The alignment is given as text, and Infragistics parses it through the
		/// TextHAlignAsString and TextVAlignAsString properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextHAlign(object a, object b)
		{
			((AppearanceBase)a).TextHAlignAsString = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextVAlign(object a, object b)
		{
			((AppearanceBase)a).TextVAlignAsString = (string)b;
		}

		/// <summary>
		/// The cast targets Infragistics.Win.Misc ControlBase, not a WinForms Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiscControlAppearance(object a, object b)
		{
			((ControlBase)a).Appearance = (AppearanceBase)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Writes BackColorInternal on the same Infragistics ControlBase type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColorInternal(object a, Color b)
		{
			((ControlBase)a).BackColorInternal = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object a, Color b)
		{
			((Control)a).ForeColor = b;
		}

		/// <summary>
		/// Returns the live child collection, so AddControl below changes the control itself.
		/// Adding a control that already has a parent moves it to this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		/// <summary>
		/// Sets DropDownStyle on the UltraComboEditor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDropDownStyle(object a, Infragistics.Win.DropDownStyle b)
		{
			((UltraComboEditor)a).DropDownStyle = b;
		}

		/// <summary>
		/// EditAs and InputMask below both set up the same UltraMaskedEdit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditAs(object a, EditAsType b)
		{
			((UltraMaskedEdit)a).EditAs = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInputMask(object a, object b)
		{
			((UltraMaskedEdit)a).InputMask = (string)b;
		}

		/// <summary>
		/// AutoScaleDimensions is read together with AutoScaleMode, so both are set on the same
		/// ContainerControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object a, SizeF b)
		{
			((ContainerControl)a).AutoScaleDimensions = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object a, AutoScaleMode b)
		{
			((ContainerControl)a).AutoScaleMode = b;
		}

		/// <summary>
		/// Returns the same live Controls collection as GetControls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object a)
		{
			return ((Control)a).Controls;
		}
	}
}
