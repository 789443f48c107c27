/*
 * Static one-line helpers for FMainNew. Each takes loosely typed object arguments, casts them to a
 * concrete WinForms, Infragistics, reflection, threading or application type and forwards to a
 * single member. No helper keeps state, and each result is returned unchanged. A wrong argument
 * type throws InvalidCastException at the cast, and a null argument to a helper that calls an
 * instance member throws NullReferenceException. Some helpers must be used in order, such as
 * MoveNext before Current, BeginLaoDongTransaction before commit or rollback, and the suspend and
 * BeginInit calls before their counterparts.
 */
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils;
using LORSANIA.Data.WinForm;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using System.IO;
using System.Threading;
using Infragistics.Win.UltraWinExplorerBar;
using JALRERO.Frm.ModuleKetXuat;
using JALRERO.Interfaces595;
using JALRERO.Core595.Model;
using System.IO.Compression;
using SOLDAZO;
using System.Web.Script.Serialization;
using JALRERO.Core595;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using System.Diagnostics.Eventing.Reader;
using JALRERO.Frm.Models;
using Castle.MicroKernel.Lifestyle;
using Newtonsoft.Json;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using System.Security.Cryptography;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        /// <summary>
        /// Each GetResource helper returns the value of one generated resource accessor unchanged.
        /// </summary>
        internal static object GetResource1()
        {
            return JALRERO.Frm.Properties.Resources.E2YtAueprY();
        }

        internal static object GetResource2()
        {
            return JALRERO.Frm.Properties.Resources.jdxtTEuBvh();
        }

        internal static object GetResource3()
        {
            return JALRERO.Frm.Properties.Resources.cDStgdb43N();
        }

        internal static object GetResource4()
        {
            return JALRERO.Frm.Properties.Resources.zvctIKxn4S();
        }

        internal static object GetResource5()
        {
            return JALRERO.Frm.Properties.Resources.egHtzkGthR();
        }

        internal static object GetResource6()
        {
            return JALRERO.Frm.Properties.Resources.TlRawMFekJ();
        }

        internal static object GetResource7()
        {
            return JALRERO.Frm.Properties.Resources.HJ3aKJld0S();
        }

        internal static object GetResource8()
        {
            return JALRERO.Frm.Properties.Resources.v4EaRVdMFi();
        }

        internal static object GetResource9()
        {
            return JALRERO.Frm.Properties.Resources.cy8asmiSeN();
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// Both values are cast to string and compared with !=, which compares values ordinally.
        /// Examples: "a" and "a" give false, "a" and null give true, null and null give false.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        /// <summary>
        /// Shows the form modally with no owner; ShowFormDialogWithOwner below passes an owner
        /// window.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static bool IsNullString(object text)
        {
            return System.StringUtil.IsNull((string)text);
        }

        internal static DialogResult ShowFormDialogWithOwner(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)component).Dispose();
        }

        internal static System.Drawing.Size GetControlSize(object control)
        {
            return ((Control)control).Size;
        }

        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Returns whatever LogExceptionToFile returns; the message argument must be a string or
        /// null.
        /// </summary>
        internal static object LogException(object exception, System.LogFileType type, object message)
        {
            return System.LogFile.LogExceptionToFile((Exception)exception, type, (string)message);
        }

        /// <summary>
        /// Child controls of an UltraPanel belong in its ClientArea, which this returns.
        /// </summary>
        internal static object GetPanelClientArea(object panel)
        {
            return ((Infragistics.Win.Misc.UltraPanel)panel).ClientArea;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Accepts the collection returned by GetControls, because Control.ControlCollection
        /// derives from ArrangedElementCollection.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is valid only after a MoveNext that returned true; call EnumeratorMoveNext
        /// first.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void CloseLoadingForm()
        {
            ZThreadLoadingFrm.CloseForm();
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// A null string gets past the cast but throws NullReferenceException at Length.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static void SetRestartAfterRestore(object form, bool value)
        {
            ((JALRERO.Frm.ModuleHeThong.FRestore)form).IsRestartAfterRestore = value;
        }

        internal static void LoadTransactionHistory(object form)
        {
            ((JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich)form).LoadForm();
        }

        internal static void LoadRegistrationHistory(object form)
        {
            ((JALRERO.Frm.ModuleHeThong.FDangKyLichSu)form).LoadLichSuDangKy();
        }

        internal static void LoadRegistrationHistory595(object form)
        {
            ((JALRERO.Frm.ModuleHeThong.FDangKyLichSu595)form).LoadLichSuDangKy();
        }

        internal static void StartTeamViewer()
        {
            CurrentContext.StartTeamViewer();
        }

        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void LoadStyleLibrary(object path)
        {
            Infragistics.Win.AppStyling.StyleManager.Load((string)path);
        }

        internal static void LoadRegistrationControl(object control)
        {
            ((JALRERO.Frm.ModuleGiaoDichDienTu595.UcDangKyBase)control).LoadForm();
        }

        internal static void UpdateLoadingText(object loading, object text)
        {
            ((FLoading1)loading).Update((string)text);
        }

        /// <summary>
        /// Process.Start may return null when no new process is started.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Pass null as the target for a static field.
        /// </summary>
        internal static object GetFieldValue(object field, object target)
        {
            return ((FieldInfo)field).GetValue(target);
        }

        internal static Type GetObjectType(object value)
        {
            return value.GetType();
        }

        /// <summary>
        /// Pass null as the index for a property that takes no index.
        /// </summary>
        internal static object GetPropertyValue(object property, object target, object index)
        {
            return ((PropertyInfo)property).GetValue(target, (object[])index);
        }

        /// <summary>
        /// The EventHandlerList indexer returns null when no handler is stored under the key.
        /// </summary>
        internal static object GetEventHandler(object handlers, object key)
        {
            return ((System.ComponentModel.EventHandlerList)handlers)[key];
        }

        internal static void RemoveEventHandler(object handlers, object key, object handler)
        {
            ((System.ComponentModel.EventHandlerList)handlers).RemoveHandler(key, (Delegate)handler);
        }

        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        internal static bool IsFirstRunAfterUpdate(object version)
        {
            return System.UpdateConst.CheckFistRunAppAfterUpdate((string)version);
        }

        /// <summary>
        /// Today's date with the time set to midnight.
        /// </summary>
        internal static DateTime GetToday()
        {
            return DateTime.Today;
        }

        /// <summary>
        /// string.Concat treats null parts as empty; for example "a", null, "c" gives "ac".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// Returns the DirectoryInfo; if the directory already exists, nothing is created.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// The item comes from the explorer bar's item event arguments; GetItemKey and GetItemGroup
        /// then read its key and group.
        /// </summary>
        internal static object GetEventItem(object e)
        {
            return ((Infragistics.Win.UltraWinExplorerBar.ItemEventArgs)e).Item;
        }

        internal static object GetItemKey(object item)
        {
            return ((UltraExplorerBarItem)item).Key;
        }

        internal static object GetItemGroup(object item)
        {
            return ((UltraExplorerBarItem)item).Group;
        }

        /// <summary>
        /// The group's position within the explorer bar.
        /// </summary>
        internal static int GetGroupIndex(object group)
        {
            return ((UltraExplorerBarGroup)group).Index;
        }

        internal static object GetEventGroup(object e)
        {
            return ((Infragistics.Win.UltraWinExplorerBar.GroupEventArgs)e).Group;
        }

        internal static void SetGroupExpanded(object group, bool expanded)
        {
            ((UltraExplorerBarGroup)group).Expanded = expanded;
        }

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException when the file does not exist.
        /// </summary>
        internal static long GetFileLength(object file)
        {
            return ((FileInfo)file).Length;
        }

        internal static object GetSQLiteHelper()
        {
            return AutoSQLiteHelper.Instance;
        }

        internal static void BackupDatabase(object helper, bool isLogin)
        {
            ((AutoSQLiteHelper)helper).BackupDatabase(isLogin);
        }

        /// <summary>
        /// Exits the message loop of the calling thread only, not every thread.
        /// </summary>
        internal static void ExitApplicationThread()
        {
            Application.ExitThread();
        }

        internal static object GetGuiResInfoManager()
        {
            return System.GuiResInfoMng.Instance;
        }

        internal static bool IsNullOrEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetMaDonVi(object info)
        {
            return ((ThongTin)info).MaDonVi;
        }

        internal static object DoBackup(object manager, object first, object second, object third)
        {
            return ((System.GuiResInfoMng)manager).DoBackup((string)first, (string)second, (string)third);
        }

        internal static void SetCloseAfterBackup(object form, bool value)
        {
            ((JALRERO.Frm.ModuleHeThong.FBackup)form).IsCloseAfterBackup = value;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void ClearContext()
        {
            CurrentContext.Clear();
        }

        /// <summary>
        /// A null handler throws NullReferenceException instead of being skipped.
        /// </summary>
        internal static void InvokeEventHandler(object handler, object sender, object e)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)e);
        }

        internal static object GetTenDangNhap(object info)
        {
            return ((ThongTin)info).TenDangNhap;
        }

        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for a null or empty string, and the
        /// calling thread must be STA.
        /// </summary>
        internal static void SetClipboardText(object text)
        {
            Clipboard.SetText((string)text);
        }

        /// <summary>
        /// The argument string is passed as given, without extra quoting.
        /// </summary>
        internal static object StartProcessWithArguments(object fileName, object arguments)
        {
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        internal static object GetIdDonVi(object info)
        {
            return ((ThongTin)info).IdDonVi;
        }

        internal static int GetLaoDongCount(object list)
        {
            return ((List<JALRERO.Core595.Domain.nsLaoDong>)list).Count;
        }

        /// <summary>
        /// Nulls become empty; every other element contributes its ToString text.
        /// </summary>
        internal static object ConcatObjects(object values)
        {
            return string.Concat((object[])values);
        }

        internal static Guid GetLaoDongId(object laoDong)
        {
            return ((JALRERO.Core595.Domain.nsLaoDongBase)laoDong).ID;
        }

        /// <summary>
        /// Queries the given service for the appendix rows of one employee by that employee's Guid.
        /// </summary>
        internal static object GetPhuLucByLaoDong(object service, Guid laoDongId)
        {
            return ((JALRERO.Interfaces595.ItkTK1TS_PhuLuc_595Service)service).GetByIDLaoDong(laoDongId);
        }

        internal static Guid GetDomainId(object entity)
        {
            return ((JALRERO.Core595.Domain.domain)entity).ID;
        }

        internal static object GetDienThoaiLienHe(object laoDong)
        {
            return ((JALRERO.Core595.Domain.nsLaoDongBase)laoDong).Dienthoai_LH;
        }

        internal static object GetSoDienThoai(object laoDong)
        {
            return ((JALRERO.Core595.Domain.nsLaoDongBase)laoDong).SoDienThoai;
        }

        /// <summary>
        /// The value must be a string or null; anything else throws InvalidCastException.
        /// </summary>
        internal static void SetDienThoaiLienHe(object laoDong, object value)
        {
            ((JALRERO.Core595.Domain.nsLaoDongBase)laoDong).Dienthoai_LH = (string)value;
        }

        internal static object EncodeBase64(object text)
        {
            return System.StringUtil.Base64Encode((string)text);
        }

        internal static object ConcatStrings(object values)
        {
            // Unlike ConcatObjects, this needs a string array; an object array throws
            // InvalidCastException.
            return string.Concat((string[])values);
        }

        internal static object GetMatKhauMaHoa(object info)
        {
            return ((ThongTin)info).MatKhauMaHoa;
        }

        /// <summary>
        /// The three strings are forwarded in the order given to PushLaoDongToServer.
        /// </summary>
        internal static object PushLaoDong(object first, object second, object third)
        {
            return JALRERO.Utils.ConnectGateway.PushLaoDongToServer((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Reads only the status enum of the MessageReturn.
        /// </summary>
        internal static JALRERO.Utils.EnumMessageReturn GetOutEnum(object result)
        {
            return ((JALRERO.Utils.MessageReturn)result).OutEnum;
        }

        /// <summary>
        /// The object returned here must be passed to CommitLaoDongTransaction or
        /// RollbackLaoDongTransaction on the same service.
        /// </summary>
        internal static object BeginLaoDongTransaction(object service)
        {
            return ((LORSANIA.Data.IBaseService<JALRERO.Core595.Domain.nsLaoDong, Guid>)service).BeginTran();
        }

        internal static void CommitLaoDongTransaction(object service, object transaction)
        {
            ((LORSANIA.Data.IBaseService<JALRERO.Core595.Domain.nsLaoDong, Guid>)service).CommitTran(transaction);
        }

        internal static void RollbackLaoDongTransaction(object service, object transaction)
        {
            ((LORSANIA.Data.IBaseService<JALRERO.Core595.Domain.nsLaoDong, Guid>)service).RolbackTran(transaction);
        }

        /// <summary>
        /// Blocks the calling thread until the given thread ends.
        /// </summary>
        internal static void JoinThread(object thread)
        {
            ((System.Threading.Thread)thread).Join();
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static object GetTenDonVi(object info)
        {
            return ((ThongTin)info).TenDonVi;
        }

        /// <summary>
        /// Example: "ABCDEF", 1, 3 gives "BCD"; a start index plus length past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static int GetQuickMessageCount(object list)
        {
            return ((List<JALRERO.Frm.Models.QuickMessage>)list).Count;
        }

        internal static object GetQuickMessageId(object message)
        {
            return ((JALRERO.Frm.Models.QuickMessage)message).id;
        }

        internal static void StartHighLight(object button)
        {
            ((CustomButtonHighLight)button).StartHighLight();
        }

        /// <summary>
        /// Arguments go to IniFile.Write in the order section, key, value.
        /// </summary>
        internal static void WriteIniValue(object iniFile, object section, object key, object value)
        {
            ((JALRERO.Frm.Utils.IniFile)iniFile).Write((string)section, (string)key, (string)value);
        }

        internal static void StopHighLight(object button)
        {
            ((CustomButtonHighLight)button).StopHighLight();
        }

        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        /// <summary>
        /// The cursor object must be a Cursor, such as one from GetWaitCursor or GetDefaultCursor.
        /// </summary>
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static object GetQuickMessageText(object message)
        {
            return ((JALRERO.Frm.Models.QuickMessage)message).message;
        }

        internal static object DecodeBase64(object text)
        {
            return System.StringUtil.Base64Decode((string)text);
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Calls the protected Dispose(bool), which is reachable because this helper is a member of
        /// FMainNew.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FMainNew)form).Dispose(disposing);
        }

        /// <summary>
        /// Must be matched by a ResumeLayout on the same control, or layout stays suspended;
        /// SuspendPanelLayout does the same.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Must be followed by EndInit on the same object.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static System.Drawing.Color GetSilverColor()
        {
            return System.Drawing.Color.Silver;
        }

        internal static void SetBackColor(object control, System.Drawing.Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetPanelBorderStyle(object panel, System.Windows.Forms.BorderStyle style)
        {
            ((Panel)panel).BorderStyle = style;
        }

        /// <summary>
        /// The first argument must be a Control.ControlCollection, such as the value returned by
        /// GetControls.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }
    }
}
