using JALRERO.Core.Domain;
using JALRERO.Enum;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using ThongTin = JALRERO.Frm.ThongTin;

namespace JALRERO.Frm.Frm
{
    public partial class FDangKyNgung_HN : FControl
    {
#if PROTECTION_RUNTIME
        // Obfuscator leftover (its runtime is not rebuilt, see README).
        internal static void InitializeRuntime()
        {
            ProtectionRuntime.Initialize();
        }
#endif

        internal static object GetControlText(object a)
        {
            return ((Control)a).Text;
        }

        internal static object GetCaptionFont()
        {
            return SystemFonts.CaptionFont;
        }

        internal static object GetSystemFontName(object a)
        {
            return ((Font)a).SystemFontName;
        }

        internal static object ConvertUnicodeToTcvn(object a, object b)
        {
            return UnicodeConverter.ShouldConvertUnicodeToTCVN((string)a, (string)b);
        }

        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        internal static bool IsDiaBanHN(object a)
        {
            return ((ThongTin)a).DiaBanHN;
        }

        internal static void SetControlEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }

        internal static void LoadFormOf(object a)
        {
            ((FControl)a).LoadForm();
        }

        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        internal static void StartThread(object a)
        {
            ((Thread)a).Start();
        }

        internal static DialogResult ShowDialogWithOwner(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }

        internal static object GetCertificate(object a)
        {
            return ((CertUtil)a).certificate;
        }

        internal static DateTime GetCertDenNgay(object a)
        {
            return ((CertUtil)a).DenNgay;
        }

        internal static void SetDateEditorValue(object a, object b)
        {
            ((UltraDateTimeEditor)a).Value = b;
        }

        internal static DateTime GetCertTuNgay(object a)
        {
            return ((CertUtil)a).TuNgay;
        }

        internal static object GetCertSoSerial(object a)
        {
            return ((CertUtil)a).SoSerialCTS;
        }

        internal static object GetCertTenToChucCap(object a)
        {
            return ((CertUtil)a).TenToChucCapCKS;
        }

        internal static object GetCertTenChuThe(object a)
        {
            return ((CertUtil)a).TenChuTheCTS;
        }

        internal static object GetThongTinEmail(object a)
        {
            return ((ThongTin)a).Email;
        }

        internal static object GetThongTinDienThoai(object a)
        {
            return ((ThongTin)a).DienThoai;
        }

        internal static object ConvertPhoneNumber(object a)
        {
            return ControlUtils.ConvertPhoneNumber((string)a);
        }

        internal static object GetString(int a)
        {
            return RuntimeSupport.HiddenStrings.Get(a);
        }

        internal static void SetTenCongTy(object a, object b)
        {
            ((dangky_dichvu)a).TenCongTy = (string)b;
        }

        internal static void SetDangHoatDong(object a, bool b)
        {
            ((dangky_dichvu)a).DangHoatDong = b;
        }

        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }

        internal static object ConcatStrings(object a, object b, object c)
        {
            return string.Concat((string)a, (string)b, (string)c);
        }

        internal static void SetLyDoNgung(object a, object b)
        {
            ((dangky_dichvu)a).LyDoNgung = (string)b;
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetNgayNgungDichVu(object a, DateTime b)
        {
            ((dangky_dichvu)a).NgayNgungDichVu = b;
        }

        internal static void SetTenFileHoSo(object a, object b)
        {
            ((dangky_dichvu)a).tenfilehoso = (string)b;
        }

        internal static void SetMadonviField(object a, object b)
        {
            ((dangky_dichvu)a).madonvi = (string)b;
        }

        internal static object GetCoQuanJALREROQuanLy(object a)
        {
            return ((dangky_dichvu)a).CoQuanJALREROQuanLy;
        }

        internal static object LayTinhThanhTheoMa(object a)
        {
            return TinhThanhCL.LayTheoMa((string)a);
        }

        internal static object GetTen(object a)
        {
            return ((dmBase)a).ten;
        }

        internal static void SetTenCoQuanJALRERO(object a, object b)
        {
            ((dangky_dichvu)a).TenCoQuanJALRERO = (string)b;
        }

        internal static object TenFileTheoThoiGian(DateTime a)
        {
            return System.StringUtil.TenFileTheoThoiGian(a);
        }

        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        internal static object ConcatObjects(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static bool DirectoryExists(object a)
        {
            return Directory.Exists((string)a);
        }

        internal static object CreateDirectory(object a)
        {
            return Directory.CreateDirectory((string)a);
        }

        internal static void SetDkIvanFilePath(object a, object b)
        {
            ((DK_IVAN)a).FilePath = (string)b;
        }

        internal static bool GenerateDkIvanNgung(object a, object b, object c, object d)
        {
            return ((DK_IVAN)a).Generate_DK_IVAN_NGUNG((dangky_dichvu)b, (ThongTin)c, (string)d);
        }

        internal static object GetDkIvanFilePath(object a)
        {
            return ((DK_IVAN)a).FilePath;
        }

        internal static object ReadAllText(object a)
        {
            return File.ReadAllText((string)a);
        }

        internal static void SetPreserveWhitespace(object a, bool b)
        {
            ((XmlDocument)a).PreserveWhitespace = b;
        }

        internal static void LoadXml(object a, object b)
        {
            ((XmlDocument)a).LoadXml((string)b);
        }

        internal static object SelectSingleNode(object a, object b, object c)
        {
            return ((XmlNode)a).SelectSingleNode((string)b, (XmlNamespaceManager)c);
        }

        internal static object CreateXmlDeclaration(object a, object b, object c, object d)
        {
            return ((XmlDocument)a).CreateXmlDeclaration((string)b, (string)c, (string)d);
        }

        internal static void SetDeclarationEncoding(object a, object b)
        {
            ((XmlDeclaration)a).Encoding = (string)b;
        }

        internal static void SetDeclarationStandalone(object a, object b)
        {
            ((XmlDeclaration)a).Standalone = (string)b;
        }

        internal static bool IsNullString(object a)
        {
            return System.StringUtil.IsNull((string)a);
        }

        internal static object SignXmlDvi(object a, object b, object c, object d)
        {
            return System.Security.IvanSign.SignXmlDvi((XmlDocument)a, (System.Security.Cryptography.X509Certificates.X509Certificate2)b, (string)c, (string)d);
        }

        internal static object GetDirectoryName(object a)
        {
            return Path.GetDirectoryName((string)a);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static object GetBytes(object a, object b)
        {
            return ((Encoding)a).GetBytes((string)b);
        }

        internal static void WriteAllBytes(object a, object b)
        {
            File.WriteAllBytes((string)a, (byte[])b);
        }

        internal static bool FileExists(object a)
        {
            return File.Exists((string)a);
        }

        internal static object GetExtension(object a)
        {
            return Path.GetExtension((string)a);
        }

        internal static bool StringNotEquals(object a, object b)
        {
            return (string)a != (string)b;
        }

        internal static object GetDangKyDichVuContent(object a, object b)
        {
            return IVan.GetDangKyDichVuContent((dangky_dichvu)a, (string)b);
        }

        internal static object CompressFile(object a)
        {
            return CompressMultiFile.Compress((FileInfo)a);
        }

        internal static object ReadAllBytes(object a)
        {
            return File.ReadAllBytes((string)a);
        }

        internal static object GetServicesClient()
        {
            return global::ServicesClient.GetServicesClient();
        }

        internal static object GetTaiKhoan(object a)
        {
            return ((ThongTin)a).TaiKhoan;
        }

        internal static object GetMatKhauMaHoa(object a)
        {
            return ((ThongTin)a).MatKhauMaHoa;
        }

        internal static int IndexOfString(object a, object b)
        {
            return ((string)a).IndexOf((string)b);
        }

        internal static object ConcatArray(object a)
        {
            return string.Concat((object[])a);
        }

        internal static bool GenerateNgIvan(object a, object b, object c, object d, object e)
        {
            return ((Envelope)a).Generate_NG_IVAN((dangky_dichvu)b, (ThongTin)c, (string)d, (string)e);
        }

        internal static object GetFullName(object a)
        {
            return ((FileSystemInfo)a).FullName;
        }

        internal static void LoadXmlFromReader(object a, object b)
        {
            ((XmlDocument)a).Load((XmlReader)b);
        }

        internal static object SignXmlNew(object a, object b, object c, object d)
        {
            return System.Security.IvanSign.SignXMLNew((XmlDocument)a, (System.Security.Cryptography.X509Certificates.X509Certificate2)b, (string)c, (string)d);
        }

        internal static void WriteNodeTo(object a, object b)
        {
            ((XmlNode)a).WriteTo((XmlWriter)b);
        }

        internal static void CloseWriter(object a)
        {
            ((XmlWriter)a).Close();
        }

        internal static object GetFileName(object a)
        {
            return ((FileSystemInfo)a).Name;
        }

        internal static object GetDangKyDichVuContentHN(object a, object b)
        {
            return IVan.GetDangKyDichVuContentHN((dangky_dichvu)a, (string)b);
        }

        internal static DialogResult ShowDialogOf(object a)
        {
            return ((Form)a).ShowDialog();
        }

        internal static bool GhiOf(object a)
        {
            return ((FControl)a).Ghi();
        }

        internal static void DisposeComponent(object a)
        {
            ((System.ComponentModel.Component)a).Dispose();
        }

        internal static void SetMaDonVi(object a, object b)
        {
            ((dangky_dichvu)a).MaDonVi = (string)b;
        }

        internal static object GetControlTag(object a)
        {
            return ((Control)a).Tag;
        }

        internal static void SetCoQuanJALREROQuanLy(object a, object b)
        {
            ((dangky_dichvu)a).CoQuanJALREROQuanLy = (string)b;
        }

        internal static void SetTenChuTheCTS(object a, object b)
        {
            ((dangky_dichvu)a).TenChuTheCTS = (string)b;
        }

        internal static void SetTenToChucCKS(object a, object b)
        {
            ((dangky_dichvu)a).TenToChucCKS = (string)b;
        }

        internal static void SetSoSerialCTS(object a, object b)
        {
            ((dangky_dichvu)a).SoSerialCTS = (string)b;
        }

        internal static object GetDateEditorValue(object a)
        {
            return ((UltraDateTimeEditor)a).Value;
        }

        internal static void SetThoiHanTuNgay(object a, DateTime b)
        {
            ((dangky_dichvu)a).ThoiHanTuNgay = b;
        }

        internal static void SetThoiHanDenNgay(object a, DateTime b)
        {
            ((dangky_dichvu)a).ThoiHanDenNgay = b;
        }

        internal static void SetEmail(object a, object b)
        {
            ((dangky_dichvu)a).Email = (string)b;
        }

        internal static object GetTextEditorValue(object a)
        {
            return ((TextEditorControlBase)a).Value;
        }

        internal static void SetSoDienThoai(object a, object b)
        {
            ((dangky_dichvu)a).SoDienThoai = (string)b;
        }

        internal static void SetNgayDangKy(object a, DateTime b)
        {
            ((dangky_dichvu)a).NgayDangKy = b;
        }

        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        internal static object GetPanelClientArea(object a)
        {
            return ((Infragistics.Win.Misc.UltraPanel)a).ClientArea;
        }

        internal static void BeginInitOf(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        internal static void SuspendLayoutOf(object a)
        {
            ((Control)a).SuspendLayout();
        }

        internal static void SetControlSize(object a, Size b)
        {
            ((Control)a).Size = b;
        }

        internal static void SetPanelAutoScroll(object a, bool b)
        {
            ((Infragistics.Win.Misc.UltraPanel)a).AutoScroll = b;
        }

        internal static void SetPanelAutoScrollMargin(object a, Size b)
        {
            ((Infragistics.Win.Misc.UltraPanel)a).AutoScrollMargin = b;
        }

        internal static void SetPanelAutoScrollMinSize(object a, Size b)
        {
            ((Infragistics.Win.Misc.UltraPanel)a).AutoScrollMinSize = b;
        }

        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        internal static void SetControlDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        internal static void SetControlLocation(object a, Point b)
        {
            ((Control)a).Location = b;
        }

        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }
    }
}
