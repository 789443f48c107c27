/*
 * Static one-line wrappers: most take their operands typed as object, cast them to a concrete
 * type, and do a single read, write, call or event subscription. Reference results come back typed
 * as object. Because the parameters are object, a wrong argument type only shows up at run time as
 * an InvalidCastException, and a null receiver usually ends in a NullReferenceException. Every
 * method is marked MethodImplOptions.NoInlining, so the JIT keeps each one as a separate call.
 * They share no state. The one required call order is BeginServiceTransaction first, then commit
 * or rollback with the object it returned.
 */
#define TRACE
using JALRERO.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.ListOfItems;
using JALRERO.Service595;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using LORSANIA.Data.SessionManagement;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Ionic.Zip;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
    {
        /// <summary>
        /// The body is empty, so a call returns at once with no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // The obfuscator's runtime initializer (RuntimeSupport/RuntimeInitializer.cs) is not built.
        }

        /// <summary>
        /// Setting Enabled to false on a container also makes its child controls behave as
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object a, bool b)
        {
            ((Control) a).Enabled = b;
        }

        /// <summary>
        /// b must be an EventHandler; any other delegate type fails the cast. Each call adds one
        /// more subscription, so adding the same handler twice makes it run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b)
        {
            ((Control) a).Click += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object a, object b)
        {
            ((LinkLabel) a).LinkClicked += (LinkLabelLinkClickedEventHandler) b;
        }

        /// <summary>
        /// Fires when the tab control's selected tab changes; b must be a
        /// SelectedTabChangedEventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedTabChangedHandler(object a, object b)
        {
            ((UltraTabControlBase) a).SelectedTabChanged += (SelectedTabChangedEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDotKeKhaiDaGui(object a)
        {
            // Reads the da_gui flag of a tkDotKeKhai; SetDotKeKhaiDaGui writes the same flag.
            return ((tkDotKeKhai) a).da_gui;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int a)
        {
            // Looks up an entry by integer index in RuntimeSupport.HiddenStrings and passes it
            // back as object, so callers must cast it.
            return RuntimeSupport.HiddenStrings.Get(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control) a).Text = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaQuyTrinh(object a)
        {
            return ((tkDotKeKhai) a).ma_quy_trinh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object a, object b)
        {
            // After casting, the string == operator compares by value, ordinally and
            // case-sensitively: "abc" against "ABC" gives false, and two nulls give true. A
            // non-string argument throws instead of returning false.
            return (string) a == (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object a, bool b)
        {
            ((Control) a).Visible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaThuTuc(object a)
        {
            return ((ThuTuc) a).maThuTuc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTenThuTuc(object a)
        {
            return ((ThuTuc) a).tenThuTuc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDotKeKhaiTen(object a)
        {
            return ((tkDotKeKhai) a).ten;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDotKeKhaiThang(object a)
        {
            // Month and year (GetDotKeKhaiNam) are separate ints, so callers build a period label
            // from both.
            return ((tkDotKeKhai) a).thang;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDotKeKhaiNam(object a)
        {
            return ((tkDotKeKhai) a).nam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object a)
        {
            // a must be an object[]. Its elements are concatenated with null elements treated as
            // empty, so {"A", 3, null, "B"} yields "A3B".
            return string.Concat((object[]) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKeyActionMappings(object a)
        {
            // Together with RemoveKeyActionMapping, this lets one key mapping be removed from the
            // tab control, so that key no longer triggers its tab action.
            return ((UltraTabControlBase) a).KeyActionMappings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveKeyActionMapping(object a, object b)
        {
            ((KeyActionMappingsBase) a).Remove((KeyActionMappingBase) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIniFile()
        {
            return JALRERO.Frm.Utils.IniFile.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIniValue(object a, object b, object c)
        {
            // b and c are passed to Read in that order; the result is whatever the ini file holds
            // for them.
            return ((JALRERO.Frm.Utils.IniFile) a).Read((string) b, (string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object a)
        {
            // Uses the current culture's lowercasing rules.
            return ((string) a).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThongTinChung()
        {
            // The shared CurrentContext.ThongTinChung object; IsDiaBanHN, GetTaiKhoan and
            // GetMatKhauMaHoa read from it, cast to ThongTin.
            return CurrentContext.ThongTinChung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDiaBanHN(object a)
        {
            return ((ThongTin) a).DiaBanHN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LogExceptionToFile(object a, LogFileType b, object c)
        {
            // c must be a string or null; LogFile's return value comes back as object.
            return LogFile.LogExceptionToFile((Exception) a, b, (string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            // Fixed results; because inlining is turned off, each is a real call rather than a
            // constant folded into the caller.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDotKeKhaiId(object a)
        {
            return ((tkDotKeKhai) a).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToChucId(object a)
        {
            return ((tkDotKeKhai) a).to_chuc_id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNameUC(object a)
        {
            return ((UCcontrolToKhai) a).NameUC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDotKeKhai(object a, object b, object c)
        {
            // a must implement ItkDotKeKhai_ToKhaiService. b is cast to string and c to
            // tkDotKeKhai, and whatever TaoMoiDotKeKhai returns comes back as object.
            return ((ItkDotKeKhai_ToKhaiService) a).TaoMoiDotKeKhai((string) b, (tkDotKeKhai) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDotKeKhaiId(object a, object b)
        {
            ((tkDotKeKhai) a).ID = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDomainAssemblies(object a)
        {
            // Returns the assemblies loaded into the domain at the moment of the call; assemblies
            // loaded later are not included.
            return ((AppDomain) a).GetAssemblies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaToKhai(object a)
        {
            return ((UCcontrolToKhai) a).MaToKhai;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateTypeInstance(Type a, object b)
        {
            // b must be an object[] or null. With null the parameterless constructor is used;
            // otherwise the constructor matching the arguments is chosen, and a
            // MissingMethodException is thrown when none matches.
            return Activator.CreateInstance(a, (object[]) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUcBindingSource(object a)
        {
            return ((UcBase595) a).GetBindingSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTenToKhai(object a)
        {
            return ((UCcontrolToKhai) a).TenToKhai;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInGroup(object a)
        {
            return ((UCcontrolToKhai) a).InGroup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToKhaiVisible(object a)
        {
            return ((UCcontrolToKhai) a).Visable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabs(object a)
        {
            return ((UltraTabControlBase) a).Tabs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabByKey(object a, object b)
        {
            // Indexes the tabs collection by its string key.
            return ((UltraTabsCollection) a)[(string) b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPage(object a)
        {
            return ((UltraTab) a).TabPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object a)
        {
            // Count of an Infragistics collection; GetToKhaiListCount below counts a
            // List<UCcontrolToKhai> instead.
            return ((DisposableObjectCollectionBase) a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetToKhaiListCount(object a)
        {
            return ((List<UCcontrolToKhai>) a).Count;
        }

        /// <summary>
        /// Active and Selected (SetTabSelected) are separate tab properties, each set on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabActive(object a, bool b)
        {
            ((UltraTab) a).Active = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelected(object a, bool b)
        {
            ((UltraTab) a).Selected = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessEvents()
        {
            // Processes pending window messages on the calling thread, so other event handlers,
            // such as clicks, can run before this call returns.
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveTab(object a)
        {
            return ((UltraTabControlBase) a).ActiveTab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertUcRowGrid(object a)
        {
            // Whatever InsertRowGrid returns comes back as object.
            return ((UcBase595) a).InsertRowGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object a, object b)
        {
            // string.Concat treats null as empty, so ("Đợt ", null) yields "Đợt ".
            return string.Concat((string) a, (string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateLoadingText(object a)
        {
            // Replaces the text shown by ZThreadLoadingFrm; CloseLoadingForm closes that same
            // form.
            ZThreadLoadingFrm.UpdateLoading((string) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTabVisible(object a)
        {
            return ((UltraTab) a).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AutoFillEmployeeData(object a)
        {
            ((UcBase595) a).AutoDetectAndFillDataOfEmployee();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDotKeKhaiHasData(object a, bool b)
        {
            ((tkDotKeKhai) a).hasdata = b;
        }

        /// <summary>
        /// The has-data, signed and sent flags, folder, filing number and status setters each write
        /// one field of a tkDotKeKhai.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDotKeKhaiDaKy(object a, bool b)
        {
            ((tkDotKeKhai) a).da_ky = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDotKeKhaiDaGui(object a, bool b)
        {
            ((tkDotKeKhai) a).da_gui = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFolderKetXuat(object a, object b)
        {
            ((tkDotKeKhai) a).folder_ket_xuat = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSoHoSo(object a, object b)
        {
            ((tkDotKeKhai) a).so_ho_so = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrangThai(object a, object b)
        {
            ((tkDotKeKhai) a).trang_thai = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginServiceTransaction(object a)
        {
            // a must implement IBaseService<tkDotKeKhai, string>. The object returned here is the
            // one to pass as b to CommitServiceTransaction or RollbackServiceTransaction.
            return ((IBaseService<tkDotKeKhai, string>) a).BeginTran();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CommitServiceTransaction(object a, object b)
        {
            ((IBaseService<tkDotKeKhai, string>) a).CommitTran(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RollbackServiceTransaction(object a, object b)
        {
            ((IBaseService<tkDotKeKhai, string>) a).RolbackTran(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseLoadingForm()
        {
            ZThreadLoadingFrm.CloseForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KeyExists(object a, object b)
        {
            // a must derive from KeyedSubObjectsCollectionBase; tests whether string key b exists
            // in it.
            return ((KeyedSubObjectsCollectionBase) a).Exists((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UcCopyDataClick(object a)
        {
            ((UcBase595) a).CopyDataClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UcNapDuLieuClick(object a)
        {
            ((UcBase595) a).NapDuLIeuClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileMau(object a)
        {
            // FileMau and FileMau_2007 (GetFileMau2007) are read from the same UCcontrolToKhai as
            // two separate properties.
            return ((UCcontrolToKhai) a).FileMau;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotNullString(object a)
        {
            // The argument is cast to string before StringUtil.IsNotNull is applied.
            return StringUtil.IsNotNull((string) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemVisible(object a, bool b)
        {
            ((ToolStripItem) a).Visible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileMau2007(object a)
        {
            return ((UCcontrolToKhai) a).FileMau_2007;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object a)
        {
            return ((Control) a).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object a)
        {
            return ((Control) a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object a)
        {
            return ((Control) a).Height;
        }

        /// <summary>
        /// The point c is relative to control b, so passing (0, GetControlHeight(b)) opens the
        /// drop-down just below b's top-left corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDown(object a, object b, Point c)
        {
            ((ToolStripDropDown) a).Show((Control) b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UcDeleteAll(object a)
        {
            // Returns DeleteAll's bool result unchanged.
            return ((UcBase595) a).DeleteAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDotKeKhaiHasData(object a)
        {
            return ((tkDotKeKhai) a).hasdata;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object a)
        {
            return ((Control) a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object a)
        {
            return ((Exception) a).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UcValidateData(object a)
        {
            // Returns ValidateData's bool result unchanged.
            return ((UcBase595) a).ValidateData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageTab(object a)
        {
            // Goes from a tab page back to the UltraTab that owns it, for example so
            // GetTabAppearance can be called on it.
            return ((UltraTabPageControl) a).Tab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabAppearance(object a)
        {
            return ((UltraTab) a).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabIcon()
        {
            return Properties.Resources.GetTabIcon();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IconToBitmap(object a)
        {
            // ToBitmap creates a new Bitmap on each call. With SetAppearanceImage, it puts the
            // GetTabIcon image onto a tab's appearance.
            return ((Icon) a).ToBitmap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object a, object b)
        {
            ((AppearanceBase) a).Image = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTaiKhoan(object a)
        {
            return ((ThongTin) a).TaiKhoan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatKhauMaHoa(object a)
        {
            return ((ThongTin) a).MatKhauMaHoa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItems(object a)
        {
            return ((ListView) a).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearListViewItems(object a)
        {
            ((ListView.ListViewItemCollection) a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataErrorMessage(object a)
        {
            return ((DataError) a).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataErrorIndex(object a)
        {
            // A DataError carries a message and an index; callers read them separately.
            return ((DataError) a).IndexData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object a)
        {
            // True for null and for "", but false for "  ".
            return string.IsNullOrEmpty((string) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemTag(object a, object b)
        {
            ((ListViewItem) a).Tag = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemText(object a)
        {
            return ((ListViewItem) a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object a, object b, object c)
        {
            // Replaces every ordinal occurrence of b: ("a-b-c", "-", "") yields "abc". An empty b
            // throws ArgumentException, and a null c removes the matches.
            return ((string) a).Replace((string) b, (string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object a, object b, object c)
        {
            // Fills {0} and {1} with b and c; a format string that uses {2} throws
            // FormatException.
            return string.Format((string) a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemToolTip(object a, object b)
        {
            ((ListViewItem) a).ToolTipText = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddListViewItem(object a, object b)
        {
            // Returns the item that was added, typed as object.
            return ((ListView.ListViewItemCollection) a).Add((ListViewItem) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewLabelWrap(object a, bool b)
        {
            ((ListView) a).LabelWrap = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object a)
        {
            // Together with DisposeObject, this lets a loop be driven by hand: call MoveNext until
            // it returns false, then dispose the enumerator.
            return ((IEnumerator) a).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable) a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c,
            MessageBoxIcon d)
        {
            return MessageBox.Show((string) a, (string) b, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a, object b)
        {
            // b, the owner, may be null; the call blocks until the dialog closes.
            return ((Form) a).ShowDialog((IWin32Window) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object a)
        {
            // Returns false when any parent is hidden, even if the control's own Visible was set
            // to true; Enabled below behaves the same way with a disabled parent.
            return ((Control) a).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlEnabled(object a)
        {
            return ((Control) a).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object a)
        {
            ((UltraButtonBase) a).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTab(object a)
        {
            return ((UltraTabControlBase) a).SelectedTab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTabIndex(object a)
        {
            // The tab's position in its collection.
            return ((UltraTab) a).Index;
        }
    }
}
