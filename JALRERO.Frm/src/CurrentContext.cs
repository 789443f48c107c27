/*
 * Holds process-wide static state for the forms layer: one shared ThongTin object that is set and
 * cleared through static methods, and a static GUI event that any form can subscribe to and raise
 * with a sender and an integer id. It also writes user-action trace lines to the log and launches
 * a helper executable from the application folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public class CurrentContext
    {
        public delegate void DelegateGuiEvent(object sender, int id);

        #region private members variables


        private static ThongTin _thongTinChung;
        private static DelegateGuiEvent _onGuiEvent;
        #endregion

        #region public members variables

        public static ThongTin ThongTinChung => _thongTinChung;
        public static void SetThongTinChung(ThongTin ttc)
        {
            _thongTinChung = ttc;
        }
        public static void Clear()
        {
            _thongTinChung = null;
        }
        #endregion

        #region events members

        public static event DelegateGuiEvent OnGuiEvent
        {
            add
            {
                DelegateGuiEvent current = _onGuiEvent, current2;
                do
                    current2 = current;
                // Lock-free add: it combines the handler with a snapshot and swaps the result in
                // only if the field still holds that snapshot, retrying otherwise, so concurrent
                // subscribers keep each other's handlers.
                while ((object)(current = System.Threading.Interlocked.CompareExchange(ref _onGuiEvent,
                    (DelegateGuiEvent)Delegate.Combine(current2, value), current2)) !=
                       (object)current2);
            }
            remove
            {
                DelegateGuiEvent current = _onGuiEvent, current2;
                do
                    current2 = current;
                // Same retry loop as add, but it removes the handler from the snapshot.
                while ((object)(current = System.Threading.Interlocked.CompareExchange(ref _onGuiEvent,
                    (DelegateGuiEvent)Delegate.Remove(current2, value), current2)) !=
                       (object)current2);
            }
        }

        //Event Handler for other winform
        public static void NotifyEvent(object sender, int id)
        {
            // With no subscribers the field is null, so notifying does nothing instead of
            // throwing.
            if (null != _onGuiEvent)
                _onGuiEvent(sender, id);
        }

        #endregion

        #region methods

        /// <summary>Writes a trace line for a user action (method, action, value) to the program's log.</summary>
        public static void ShowLdgClickMark(System.Reflection.MethodBase method, string action, string value, object data)
        {
            // A null method gives an empty prefix; for method Save on FormMain, action "Click" and
            // value "OK", the line reads "FormMain.Save: Click OK" followed by the data.
            LogFile.LogToFile(LogFileType.TRACE, string.Format("{0}.{1}: {2} {3}", method == null ? "" : method.DeclaringType?.Name + "." + method.Name, action, value, data));
        }

        public static void StartTeamViewer()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\" + "TeamViewerQS.exe"))
                {
                    // Disposing the Process object only frees its handle and leaves the started
                    // program running.
                    using (Process p = new Process())
                    {
                        p.StartInfo.FileName = Application.StartupPath + "\\" + "TeamViewerQS.exe";
                        p.Start();
                    }
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                ZMessageNotify.OkError("Lỗi kết nối đến máy chủ hỗ trợ TeamViewer", "Không tồn tại file để kết nối hỗ trợ qua TeamViewer");
            }
        }

        public CurrentContext()
        {
        }

        #endregion
    }
}
