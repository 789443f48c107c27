using System;
using System.Reflection;
using System.Windows.Forms;

namespace Security.Tests
{
    /// <summary>
    /// Mono raises Application.Idle for every thread's message loop: a handler that a screen of an earlier test subscribed
    /// (and that no message loop of its own thread ran) would run on this test's thread, against a form of another thread,
    /// and hang it. Each test that opens screens drops the handlers left behind before it starts.
    /// </summary>
    internal static class IdleHandlers
    {
        internal static void DropLeftOver()
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            MethodInfo instance = x11?.GetMethod("GetInstance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            FieldInfo idle = x11?.GetField("Idle", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (instance != null && idle != null)
                idle.SetValue(instance.Invoke(null, null), null);
        }

        /// <summary>
        /// Closes the waiting form (ZThreadLoadingFrm) that a screen of an earlier test left open and waits for its thread:
        /// its message loop shares the X display and takes events that another thread's screen waits for.
        /// </summary>
        internal static void CloseLeftOverWaitingForm()
        {
            Type loading = typeof(JALRERO.Frm.ZThreadLoadingFrm);
            var thread = (System.Threading.Thread)loading.GetField("th_ShowForm", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (thread == null || !thread.IsAlive)
                return;
            JALRERO.Frm.ZThreadLoadingFrm.CloseForm();
            thread.Join(TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Mono's file dialogs open in the folder last named in the user's MWF config (~/.mono/mwf_config, read by every Mono
        /// process of the user at its start and written at its exit), else in ~/Desktop: a folder another run had deleted (or
        /// deleted while the dialog showed it) and a missing ~/Desktop made Save raise a box "Save" (the folder does not exist).
        /// The tests' file dialogs open in an empty folder of their own (not the temp folder: its images set the dialog's
        /// thumbnail thread going, which deadlocked with Save).
        /// </summary>
        internal static void OpenFileDialogsInAFolderOfTheirOwn()
        {
            string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "security-tests-dialogs")).FullName;
            Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            config?.GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
        }
    }

    /// <summary>
    /// Drops the idle handlers and the waiting form left behind and sets the file dialogs' folder, before every test of the
    /// assembly (see AssemblyInfo.cs).
    /// </summary>
    internal sealed class ClearLeftOverScreensAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        private static System.Threading.Timer watchdog;

        /// <summary>
        /// Mono's X input method is not safe with two UI threads on one display: a waiting form's thread creating its input
        /// context (XCreateIC) while a screen's thread filters events (XFilterEvent) crashed the test host or hung it. The
        /// tests type no text through X, so every domain of the run opens its windows without one.
        /// </summary>
        static ClearLeftOverScreensAttribute()
        {
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
        }

        public override void Before(MethodInfo methodUnderTest)
        {
            IdleHandlers.DropLeftOver();
            IdleHandlers.CloseLeftOverWaitingForm();
            IdleHandlers.OpenFileDialogsInAFolderOfTheirOwn();
            string test = methodUnderTest.DeclaringType.Name + "." + methodUnderTest.Name;
            watchdog = new System.Threading.Timer(_ => ReportHang(test), null, TimeSpan.FromMinutes(4), System.Threading.Timeout.InfiniteTimeSpan);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            watchdog?.Dispose();
        }

        /// <summary>
        /// A test still running after 4 minutes hangs (the longest takes seconds): its open forms and, through Mono's
        /// SIGQUIT dump, every thread's stack go to the log before the run's blame collector stops the test host.
        /// </summary>
        private static void ReportHang(string test)
        {
            Console.Error.WriteLine("Hang in " + test + "; open forms:");
            try
            {
                foreach (Form form in Application.OpenForms)
                    Console.Error.WriteLine("  " + form.GetType().FullName + " \"" + form.Text + "\" visible=" + form.Visible);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("  " + e.Message);
            }
            System.Diagnostics.Process.Start("kill", "-QUIT " + System.Diagnostics.Process.GetCurrentProcess().Id).WaitForExit();
        }
    }
}
