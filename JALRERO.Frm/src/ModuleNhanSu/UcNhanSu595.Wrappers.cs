using JALRERO.Frm.Utils;
using System;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Services;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.DanhMuc;
using System.Linq.Expressions;
using System.Reflection;
using JALRERO.Core595;
using JALRERO.Core595.Domain.TK1_TS;
using System.IO;
using System.Diagnostics;
using JALRERO.Frm.ModuleNhanSu595;
using IniFile = JALRERO.Frm.Utils.IniFile;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region Nhan Su 595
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
#if PROTECTION_RUNTIME
            c3f0K5m9nlmekmncJf.JgQvfLhzFl16F();
#endif
        }

        internal static object GetThongTinChung()
        {
            return CurrentContext.ThongTinChung;
        }

        internal static bool GetDiaBanHN(object a)
        {
            return ((ThongTin)a).DiaBanHN;
        }

        internal static void SetVisible(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        internal static object GetDisplayLayout(object a)
        {
            return ((UltraGridBase)a).DisplayLayout;
        }

        internal static object GetLayoutOverride(object a)
        {
            return ((UltraGridLayout)a).Override;
        }

        internal static void SetAllowDelete(object a, Infragistics.Win.DefaultableBoolean b)
        {
            ((UltraGridOverride)a).AllowDelete = b;
        }

        internal static object GetBands(object a)
        {
            return ((UltraGridLayout)a).Bands;
        }

        internal static object GetBand(object a, int b)
        {
            return ((BandsCollection)a)[b];
        }

        internal static object GetBandOverride(object a)
        {
            return ((UltraGridBand)a).Override;
        }

        internal static void SetOverrideCellClickAction(object a, CellClickAction b)
        {
            ((UltraGridOverride)a).CellClickAction = b;
        }

        internal static void SetViewStyle(object a, ViewStyle b)
        {
            ((UltraGridLayout)a).ViewStyle = b;
        }

        internal static object GetIniFile()
        {
            return IniFile.Instance;
        }

        internal static object GetString(int a)
        {
            return RuntimeSupport.HiddenStrings.Get(a);
        }

        internal static object ReadIni(object a, object b, object c)
        {
            return ((IniFile)a).Read((string)b, (string)c);
        }

        internal static void SetText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static void AddSelectedIndexChanged(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged += (EventHandler)b;
        }

        internal static object GetText(object a)
        {
            return ((Control)a).Text;
        }

        internal static void WriteIni(object a, object b, object c, object d)
        {
            ((IniFile)a).Write((string)b, (string)c, (string)d);
        }

        #endregion
        internal static void SetComboDataSource(object a, object b)
        {
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)a).DataSource = b;
        }
        internal static object GetIdDonVi(object a)
        {
            return ((ThongTin)a).IdDonVi;
        }
        internal static object GetTenDangNhap(object a)
        {
            return ((ThongTin)a).TenDangNhap;
        }
        internal static object GetTenDonVi(object a)
        {
            return ((ThongTin)a).TenDonVi;
        }
        internal static bool KhoiTaoPhongBanMacDinh(object a, object b, object c, object d)
        {
            return ((InsPhongBan595Service)a).KhoiTaoPhongBanMacDinh((string)b, (string)c, (string)d);
        }
        internal static void SetDisplayMember(object a, object b)
        {
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)a).DisplayMember = (string)b;
        }
        internal static void SetValueMember(object a, object b)
        {
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)a).ValueMember = (string)b;
        }
        internal static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
        internal static void RefreshControl(object a)
        {
            ((Control)a).Refresh();
        }
        internal static void SetSelectedIndex(object a, int b)
        {
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)a).SelectedIndex = b;
        }
        internal static void StartThread(object a)
        {
            ((System.Threading.Thread)a).Start();
        }
        internal static DialogResult ShowDialogWithOwner(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }
        internal static void JoinThread(object a)
        {
            ((System.Threading.Thread)a).Join();
        }
        internal static void SetBindingSourceDataSource(object a, object b)
        {
            ((BindingSource)a).DataSource = b;
        }
        internal static void SetGridDataSource(object a, object b)
        {
            ((UltraGridBase)a).DataSource = b;
        }
        internal static void UpdateControl(object a)
        {
            ((Infragistics.Win.UltraControlBase)a).Update();
        }
        internal static object LogException(object a, LogFileType b, object c)
        {
            return System.LogFile.LogExceptionToFile((Exception)a, b, (string)c);
        }
        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }
        internal static object Concat3(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }
        internal static object Concat2(object a, object b)
        {
            return (string)a + (string)b;
        }
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }
        internal static object GetLayout(object a)
        {
            return ((InitializeLayoutEventArgs)a).Layout;
        }
        internal static object GetColumns(object a)
        {
            return ((UltraGridBand)a).Columns;
        }
        internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }
        internal static object CreateParameter(Type a, object b)
        {
            return Expression.Parameter(a, (string)b);
        }
        internal static object GetMethodFromHandle(RuntimeMethodHandle a)
        {
            return MethodBase.GetMethodFromHandle(a);
        }
        internal static object CreateProperty(object a, object b)
        {
            return Expression.Property((Expression)a, (MethodInfo)b);
        }
        internal static object GetColumn(object a, object b)
        {
            return ((ColumnsCollection)a)[(string)b];
        }
        internal static object GetHeader(object a)
        {
            return ((UltraGridColumn)a).Header;
        }
        internal static void SetCheckBoxVisibility(object a, HeaderCheckBoxVisibility b)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)a).CheckBoxVisibility = b;
        }
        internal static void SetCheckBoxAlignment(object a, HeaderCheckBoxAlignment b)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)a).CheckBoxAlignment = b;
        }
        internal static void SetCheckBoxSynchronization(object a, HeaderCheckBoxSynchronization b)
        {
            ((Infragistics.Win.UltraWinGrid.ColumnHeader)a).CheckBoxSynchronization = b;
        }
        internal static void SetUseFixedHeaders(object a, bool b)
        {
            ((UltraGridLayout)a).UseFixedHeaders = b;
        }
        internal static void SetFixedHeaderIndicator(object a, FixedHeaderIndicator b)
        {
            ((UltraGridOverride)a).FixedHeaderIndicator = b;
        }
        internal static void SetColumnStyle(object a, Infragistics.Win.UltraWinGrid.ColumnStyle b)
        {
            ((UltraGridColumn)a).Style = b;
        }
        internal static void SetMinWidth(object a, int b)
        {
            ((UltraGridColumn)a).MinWidth = b;
        }
        internal static void SetWidth(object a, int b)
        {
            ((UltraGridColumn)a).Width = b;
        }
        internal static void SetMaxWidth(object a, int b)
        {
            ((UltraGridColumn)a).MaxWidth = b;
        }
        internal static void SetHidden(object a, bool b)
        {
            ((UltraGridColumn)a).Hidden = b;
        }
        internal static void SetCellActivation(object a, Activation b)
        {
            ((UltraGridColumn)a).CellActivation = b;
        }
        internal static void SetColumnCellClickAction(object a, CellClickAction b)
        {
            ((UltraGridColumn)a).CellClickAction = b;
        }
        internal static void SetAutoSizeEdit(object a, Infragistics.Win.DefaultableBoolean b)
        {
            ((UltraGridColumn)a).AutoSizeEdit = b;
        }
        internal static void SetHeaderFixed(object a, bool b)
        {
            ((HeaderBase)a).Fixed = b;
        }
        internal static void SetValueList(object a, object b)
        {
            ((UltraGridColumn)a).ValueList = (Infragistics.Win.IValueList)b;
        }
        internal static object GetHuyenService()
        {
            return ServiceDanhMuc.IdmHuyenService;
        }
        internal static object GetXaService()
        {
            return ServiceDanhMuc.IdmXaService;
        }
        internal static object GetBenhVienService()
        {
            return ServiceDanhMuc.IdmBenhVienService;
        }
        internal static System.Windows.Forms.Keys GetKeyCode(object a)
        {
            return ((System.Windows.Forms.KeyEventArgs)a).KeyCode;
        }
        internal static DialogResult ShowFormDialog(object a)
        {
            return ((System.Windows.Forms.Form)a).ShowDialog();
        }
        internal static object GetImportFilePath(object a)
        {
            return ((FChonFileImportNhanSu)a).FilePath;
        }
        internal static bool GetIsExcel595(object a)
        {
            return ((FChonFileImportNhanSu)a).IsExcel595;
        }
        internal static object GetInitializeRow(object a)
        {
            return ((Infragistics.Win.UltraWinGrid.InitializeRowEventArgs)a).Row;
        }
        internal static bool FileExists(object a)
        {
            return System.IO.File.Exists((string)a);
        }
        internal static object StartProcess(object a)
        {
            return System.Diagnostics.Process.Start((string)a);
        }
        internal static object SaveDialogCopyFile595(object a, object b)
        {
            return FilePathProcess.SaveDialogCopyFile595((string)a, (string)b);
        }
        internal static bool StringNotEquals(object a, object b)
        {
            return (string)a != (string)b;
        }
        internal static object GetEditorValue(object a)
        {
            return ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)a).Value;
        }
        internal static void SetLaoDongStt(object a, int b)
        {
            ((NsLaoDongModel)a).STT = b;
        }
        internal static object GetMaPhongBan(object a)
        {
            return ((nsLaoDongBase)a).MaPhongBan;
        }
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        internal static void SetMaPhongBan(object a, object b)
        {
            ((nsLaoDongBase)a).MaPhongBan = (string)b;
        }
        internal static object GetTenPhongBan(object a)
        {
            return ((nsPhongBan595)a).ten;
        }
        internal static Guid GetLaoDongId(object a)
        {
            return ((Core595.Domain.nsLaoDongBase)a).ID;
        }
        internal static object GetPhuLucByIdLaoDong(object a, Guid b)
        {
            return ((ItkTK1TS_PhuLuc_595Service)a).GetByIDLaoDong(b);
        }
        internal static object GetHotenChuho(object a)
        {
            return ((PhuLuc)a).Hoten_Chuho;
        }
        internal static void SetPhuLucStt(object a, int b)
        {
            ((PhuLuc_TK1TS_Model)a).STT = b;
        }
        internal static void SetPhuLucIsNtg(object a, int b)
        {
            ((PhuLuc_TK1TS_Model)a).IS_NTG = b;
        }
        internal static void SetNameProperty(object a, object b)
        {
            ((DictonaryWriteExcel)a).NameProperty = (string)b;
        }
        internal static void SetCellIndex(object a, CellExcel b)
        {
            ((DictonaryWriteExcel)a).CellIndex = b;
        }
        internal static object ToLower(object a)
        {
            return ((string)a).ToLower();
        }
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }
        internal static object GetMatinhKS(object a)
        {
            return ((Core595.Domain.nsLaoDongBase)a).Matinh_KS;
        }
        internal static object GetDanhMucTen(object a)
        {
            return ((dmBase)a).ten;
        }
        internal static void SetMatinhKS(object a, object b)
        {
            ((nsLaoDongBase)a).Matinh_KS = (string)b;
        }
        internal static object GetMahuyenKS(object a)
        {
            return ((nsLaoDongBase)a).Mahuyen_KS;
        }
        internal static void SetMahuyenKS(object a, object b)
        {
            ((nsLaoDongBase)a).Mahuyen_KS = (string)b;
        }
        internal static object GetMaxaKS(object a)
        {
            return ((nsLaoDongBase)a).Maxa_KS;
        }
        internal static void SetMaxaKS(object a, object b)
        {
            ((nsLaoDongBase)a).Maxa_KS = (string)b;
        }
        internal static object GetMatinhNN(object a)
        {
            return ((nsLaoDongBase)a).Matinh_NN;
        }
        internal static void SetMatinhNN(object a, object b)
        {
            ((nsLaoDongBase)a).Matinh_NN = (string)b;
        }
        internal static object GetMahuyenNN(object a)
        {
            return ((nsLaoDongBase)a).Mahuyen_NN;
        }
        internal static void SetMahuyenNN(object a, object b)
        {
            ((nsLaoDongBase)a).Mahuyen_NN = (string)b;
        }
        internal static object GetMaxaNN(object a)
        {
            return ((nsLaoDongBase)a).Maxa_NN;
        }
    }
}
