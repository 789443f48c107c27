/*
 * Thin static helpers for the registration form, each doing exactly one property read, property
 * write or method call. Most take plain object arguments and cast them to the concrete type first,
 * so a wrong type fails with InvalidCastException at the cast and a null target fails with
 * NullReferenceException. They cover control state and layout, copying values onto a dangky_dichvu
 * record, reading ThongTin and CertUtil fields, file and folder access, and preparing, signing and
 * writing an XmlDocument. No helper keeps any state, so the order of calls comes entirely from the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm.Models;

namespace JALRERO.Frm
{
    public partial class FDangKySD_HN : Form
    {
        /// <summary>
        /// Returns the control's string Text typed as object, so the caller must cast it back to
        /// string.
        /// </summary>
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetCaptionFont()
        {
            return SystemFonts.CaptionFont;
        }

        /// <summary>
        /// Returns a string typed as object, which is the type ShouldConvertToTcvn casts its
        /// fontName argument to.
        /// </summary>
        internal static object GetSystemFontName(object font)
        {
            return ((Font)font).SystemFontName;
        }

        /// <summary>
        /// The converter's bool result comes back boxed as object, so callers must unbox it with
        /// (bool) before testing it.
        /// </summary>
        internal static object ShouldConvertToTcvn(object text, object fontName)
        {
            return UnicodeConverter.ShouldConvertUnicodeToTCVN((string)text, (string)fontName);
        }

        /// <summary>
        /// A (string) cast lets null through, so a null text reaches the Text setter, while a
        /// non-string argument throws before the control is touched.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        /// <summary>
        /// Unlike most getters here, this returns a typed bool, so no unboxing is needed.
        /// </summary>
        internal static bool GetDiaBanHN(object thongTin)
        {
            return ((ThongTin)thongTin).DiaBanHN;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void ClearHighlights(object validateHighlight)
        {
            ((Utils.ValidateHighlight)validateHighlight).ClearAllHighlight();
        }

        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        /// <summary>
        /// Shows the form modally over the given owner and blocks until it closes; the owner must
        /// implement IWin32Window or the cast throws.
        /// </summary>
        internal static DialogResult ShowDialogWithOwner(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        /// <summary>
        /// The Set… helpers for dangky_dichvu each assign one member. A null value passes through
        /// the (string) cast unchanged, so an empty input stays null on the record rather than
        /// becoming an empty string.
        /// </summary>
        internal static void SetTenCongTy(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).TenCongTy = (string)value;
        }

        internal static void SetMaDonVi(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).MaDonVi = (string)value;
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static void SetCoQuanJALREROQuanLy(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).CoQuanJALREROQuanLy = (string)value;
        }

        internal static void SetTenChuTheCTS(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).TenChuTheCTS = (string)value;
        }

        internal static void SetTenToChucCKS(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).TenToChucCKS = (string)value;
        }

        internal static void SetSoSerialCTS(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).SoSerialCTS = (string)value;
        }

        /// <summary>
        /// Returns the editor's Value untouched as object; the date setters below take a typed
        /// DateTime, so this value must be converted before it is passed to them.
        /// </summary>
        internal static object GetDateTimeEditorValue(object editor)
        {
            return ((UltraDateTimeEditor)editor).Value;
        }

        /// <summary>
        /// DateTime is passed by value here, so no cast or unboxing happens inside the setter.
        /// </summary>
        internal static void SetThoiHanTuNgay(object dangKy, DateTime value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).ThoiHanTuNgay = value;
        }

        internal static void SetThoiHanDenNgay(object dangKy, DateTime value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).ThoiHanDenNgay = value;
        }

        internal static void SetEmail(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).Email = (string)value;
        }

        /// <summary>
        /// TextEditorControlBase is the shared Infragistics base type, so any of its text editors
        /// can be passed in. The Value is returned as object, not as Text.
        /// </summary>
        internal static object GetTextEditorValue(object editor)
        {
            return ((TextEditorControlBase)editor).Value;
        }

        /// <summary>
        /// The converted phone number comes back as object; SetSoDienThoai later casts it to
        /// string.
        /// </summary>
        internal static object ToPhoneNumber(object text)
        {
            return Utils.ControlUtils.ConvertPhoneNumber((string)text);
        }

        internal static void SetSoDienThoai(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).SoDienThoai = (string)value;
        }

        /// <summary>
        /// Local wall-clock time, not UTC, is what NgayDangKy receives when fed from here.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetNgayDangKy(object dangKy, DateTime value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).NgayDangKy = value;
        }

        internal static void SetDangHoatDong(object dangKy, bool value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).DangHoatDong = value;
        }

        internal static void SetNgayNgungDichVu(object dangKy, DateTime value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).NgayNgungDichVu = value;
        }

        internal static void SetLyDoNgung(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).LyDoNgung = (string)value;
        }

        /// <summary>
        /// tenfilehoso and the lowercase madonvi are separate members from the MaDonVi assigned by
        /// SetMaDonVi, so setting one does not change the other.
        /// </summary>
        internal static void SetTenFileHoSo(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).tenfilehoso = (string)value;
        }

        internal static void SetMaDonViHoSo(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).madonvi = (string)value;
        }

        internal static object GetMaSoThue(object thongTin)
        {
            return ((ThongTin)thongTin).MaSoThue;
        }

        /// <summary>
        /// Assigns the lowercase masothue member of the record; the value is typically read from
        /// ThongTin.MaSoThue by GetMaSoThue above.
        /// </summary>
        internal static void SetMaSoThue(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).masothue = (string)value;
        }

        internal static object GetMaCQBHXH(object thongTin)
        {
            return ((ThongTin)thongTin).MaCQBHXH;
        }

        internal static void SetMaCoQuanQL(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).macoquanql = (string)value;
        }

        internal static object GetIdDonVi(object thongTin)
        {
            return ((ThongTin)thongTin).IdDonVi;
        }

        internal static void SetIdCongTy(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).IdCongTy = (string)value;
        }

        internal static void SetNguoiGiaoDich(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).NguoiGiaoDich = (string)value;
        }

        internal static void SetSoCMND(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).SoCMND = (string)value;
        }

        internal static void SetNgayCapCMND(object dangKy, DateTime value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).NgayCapCMND = value;
        }

        internal static void SetTenTinhCapCMND(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).TenTinhCapCMND = (string)value;
        }

        /// <summary>
        /// Returns a Guid struct, while SetDangKyID casts its value to string, so the Guid must be
        /// turned into text (for example with ToString()) before it is stored.
        /// </summary>
        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        internal static void SetDangKyID(object dangKy, object value)
        {
            ((JALRERO.Utils.dangky_dichvu)dangKy).DangKyID = (string)value;
        }

        internal static object GetMaLoaiHinhKD(object thongTin)
        {
            return ((ThongTin)thongTin).MaLoaiHinhKD;
        }

        /// <summary>
        /// Returns the lookup result as object; GetTen casts it to dmBase, so the lookup result
        /// must derive from dmBase or be null (null makes GetTen throw NullReferenceException).
        /// </summary>
        internal static object GetKhoiDonViTheoMa(object ma)
        {
            return JALRERO.Services.CacheLayer.KhoiDonViCL.LayKhoiDonViTheoMa((string)ma);
        }

        internal static object GetTen(object item)
        {
            return ((JALRERO.Core.Domain.dmBase)item).ten;
        }

        internal static void SetMaLoaiHinhKD(object thongTin, object value)
        {
            ((ThongTin)thongTin).MaLoaiHinhKD = (string)value;
        }

        /// <summary>
        /// Returns a time-based file name as object, ready to be one of the pieces joined by
        /// ConcatStrings or ConcatObjects.
        /// </summary>
        internal static object GetTenFileTheoThoiGian(DateTime time)
        {
            return StringUtil.TenFileTheoThoiGian(time);
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Each argument is cast to string, so a non-string part throws, while a null part is
        /// treated as empty by string.Concat. For example, "C:\App", "\", "Out" gives "C:\App\Out".
        /// </summary>
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders and does nothing if
        /// the folder already exists. The returned DirectoryInfo is boxed as object.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Unlike ConcatStrings, any object is accepted and converted with ToString(), and null
        /// parts become empty, so numbers or a Guid can be joined without casting.
        /// </summary>
        internal static object ConcatObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Passes the registration record, company info, folder and file name to the envelope
        /// builder and returns its bool result unchanged.
        /// </summary>
        internal static bool GenerateDangKyIvan(object envelope, object dangKy, object thongTin, object filePath, object fileName)
        {
            return ((Envelope)envelope).Generate_DK_IVAN((JALRERO.Utils.dangky_dichvu)dangKy, (ThongTin)thongTin, (string)filePath, (string)fileName);
        }

        /// <summary>
        /// Reads the whole file into one string, detecting the encoding from a byte-order mark and
        /// otherwise reading it as UTF-8.
        /// </summary>
        internal static object ReadAllText(object path)
        {
            return File.ReadAllText((string)path);
        }

        /// <summary>
        /// This must be set before LoadFromReader runs, because XmlDocument keeps or drops
        /// whitespace only while loading. Kept whitespace stays part of the content that a later
        /// signature covers.
        /// </summary>
        internal static void SetPreserveWhitespace(object document, bool preserve)
        {
            ((XmlDocument)document).PreserveWhitespace = preserve;
        }

        internal static void LoadFromReader(object document, object reader)
        {
            ((XmlDocument)document).Load((XmlReader)reader);
        }

        /// <summary>
        /// Passing null for standalone leaves the attribute out of the declaration; the returned
        /// XmlDeclaration is boxed as object.
        /// </summary>
        internal static object CreateXmlDeclaration(object document, object version, object encoding, object standalone)
        {
            return ((XmlDocument)document).CreateXmlDeclaration((string)version, (string)encoding, (string)standalone);
        }

        internal static void SetDeclarationEncoding(object declaration, object encoding)
        {
            ((XmlDeclaration)declaration).Encoding = (string)encoding;
        }

        internal static void SetDeclarationStandalone(object declaration, object standalone)
        {
            ((XmlDeclaration)declaration).Standalone = (string)standalone;
        }

        internal static bool IsNull(object text)
        {
            return StringUtil.IsNull((string)text);
        }

        internal static object GetCertSoSerial(object cert)
        {
            return ((CertUtil)cert).SoSerialCTS;
        }

        internal static object GetDangKySoSerial(object dangKy)
        {
            return ((JALRERO.Utils.dangky_dichvu)dangKy).SoSerialCTS;
        }

        /// <summary>
        /// C# string != compares the characters, not the references, so two equal serials in
        /// different string instances count as equal. Two nulls also count as equal.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetCertificate(object cert)
        {
            return ((CertUtil)cert).certificate;
        }

        /// <summary>
        /// The two string arguments are passed straight through to SignXMLNew in the same order,
        /// and its result is returned as object.
        /// </summary>
        internal static object SignXml(object document, object certificate, object first, object second)
        {
            return System.Security.IvanSign.SignXMLNew((XmlDocument)document, (X509Certificate2)certificate, (string)first, (string)second);
        }

        /// <summary>
        /// Path.GetDirectoryName returns null for a root path such as "C:\", so a caller that
        /// builds a path from the result has to allow for null.
        /// </summary>
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Writes the node's markup to the writer. CloseWriter must run afterwards to flush
        /// buffered output, or the target file may be left incomplete.
        /// </summary>
        internal static void WriteNodeTo(object node, object writer)
        {
            ((XmlNode)node).WriteTo((XmlWriter)writer);
        }

        internal static void CloseWriter(object writer)
        {
            ((XmlWriter)writer).Close();
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// The extension includes the leading dot, e.g. ".xml" for "a.xml", and is empty when there
        /// is none.
        /// </summary>
        internal static object GetExtension(object path)
        {
            return Path.GetExtension((string)path);
        }

        internal static object GetDangKyDichVuContent(object dangKy, object content)
        {
            return IVan.GetDangKyDichVuContentHN((JALRERO.Utils.dangky_dichvu)dangKy, (string)content);
        }

        /// <summary>
        /// The argument must be a FileInfo rather than a path string, or the cast throws.
        /// </summary>
        internal static object CompressFile(object file)
        {
            return Utils.CompressMultiFile.Compress((FileInfo)file);
        }

        internal static object ReadAllBytes(object path)
        {
            return File.ReadAllBytes((string)path);
        }

        internal static object GetServicesClient()
        {
            return global::ServicesClient.GetServicesClient();
        }

        internal static object GetTaiKhoan(object thongTin)
        {
            return ((ThongTin)thongTin).TaiKhoan;
        }

        internal static object GetMatKhauMaHoa(object thongTin)
        {
            return ((ThongTin)thongTin).MatKhauMaHoa;
        }

        /// <summary>
        /// string.IndexOf(string) uses a culture-sensitive comparison with the current culture. It
        /// returns -1 when the value is not found and 0 when the value is empty.
        /// </summary>
        internal static int IndexOf(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// The certificate end date comes back as a typed DateTime; SetDateTimeEditorValue accepts
        /// it as object, which boxes it.
        /// </summary>
        internal static DateTime GetCertDenNgay(object cert)
        {
            return ((CertUtil)cert).DenNgay;
        }

        internal static void SetDateTimeEditorValue(object editor, object value)
        {
            ((UltraDateTimeEditor)editor).Value = value;
        }

        internal static DateTime GetCertTuNgay(object cert)
        {
            return ((CertUtil)cert).TuNgay;
        }

        internal static object GetCertTenToChucCap(object cert)
        {
            return ((CertUtil)cert).TenToChucCapCKS;
        }

        internal static object GetCertTenChuThe(object cert)
        {
            return ((CertUtil)cert).TenChuTheCTS;
        }

        internal static object GetEmail(object thongTin)
        {
            return ((ThongTin)thongTin).Email;
        }

        internal static object GetDienThoai(object thongTin)
        {
            return ((ThongTin)thongTin).DienThoai;
        }

        /// <summary>
        /// Modal like ShowDialogWithOwner, but with no explicit owner, so WinForms uses the active
        /// window as the owner.
        /// </summary>
        internal static DialogResult ShowDialogModal(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Calls the protected Dispose(bool), which is reachable only because this helper is part
        /// of the same class. Passing true also disposes managed components.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FDangKySD_HN)form).Dispose(disposing);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Every SuspendLayout must be matched later by a ResumeLayout on the same control, or
        /// layout for that control stays paused. SuspendChildLayout below does the same call.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit must be followed by EndInit on the same object, or the component's
        /// initialisation is left open.
        /// </summary>
        internal static void BeginInit(object initializable)
        {
            ((ISupportInitialize)initializable).BeginInit();
        }

        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding the control to the collection also makes the collection's owner its parent. The
        /// first argument must be a Control.ControlCollection, such as the value returned by
        /// GetControls.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// Location and Size are value types passed in typed, so only the control itself is cast.
        /// </summary>
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// TabIndex sets the keyboard focus order among sibling controls.
        /// </summary>
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static Color GetBlack()
        {
            return Color.Black;
        }
    }
}
