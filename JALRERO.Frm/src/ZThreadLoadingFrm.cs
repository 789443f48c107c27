/*
 * Shows one shared FLoading1 window modally on its own background thread while the calling thread
 * keeps working. ShowForm starts a new thread when none exists or the last one has ended, and
 * ShowLoadingFrm creates the form's handle on that thread before calling ShowDialog. CloseForm
 * sends itself to that thread when needed, closes the form and sets frm to null. The next ShowForm
 * then builds a fresh form. The sync lock orders that set to null against ShowLoadingFrm's check,
 * so a close that comes first leaves nothing to show.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Utils;

namespace JALRERO.Frm
{
    public static class ZThreadLoadingFrm
    {
        /// <summary>
        /// The thread that runs the dialog, kept so ShowForm can tell whether it is still running.
        /// </summary>
        private static Thread th_ShowForm;
        /// <summary>
        /// The single shared form; it is null after CloseForm until the next ShowForm.
        /// </summary>
        private static FLoading1 frm;
        private static readonly object sync = new object();

        static ZThreadLoadingFrm()
        {
            frm = new FLoading1 {Cursor = Cursors.WaitCursor};
        }

        private delegate void UpdateLoadingFrmDelegate(string str);

        public static void ShowForm(string s = "Vui lòng chờ trong giây lát...", Control form = null)
        {
            // frm is null after CloseForm, so each new show gets a new form.
            if (frm == null)
            {
                frm = new FLoading1();
                frm.Cursor = Cursors.WaitCursor;
            }
            if (!frm.TopMost)
            {
                frm.TopMost = true;
            }
            frm.ShowInTaskbar = false;
            if (form != null && form is Form)
            {
                ((Form)form).TopMost = true;
                ((Form)form).ShowInTaskbar = true;
            }
            if (th_ShowForm != null && th_ShowForm.ThreadState == (ThreadState.Background | ThreadState.Unstarted))
            {
                th_ShowForm.Name = "LoadingForm";
                th_ShowForm.IsBackground = true;
                th_ShowForm.Start(s);
                return;
            }
            // When the thread is still running, none of these branches matches, so the form
            // already shown stays and s is not applied.
            if (th_ShowForm != null && th_ShowForm.ThreadState == ThreadState.Aborted)
            {
                th_ShowForm.Abort();
                th_ShowForm = new Thread(ShowLoadingFrm) { IsBackground = true, Name = "LoadingForm" };
                th_ShowForm.Start(s);
                return;
            }
            if (th_ShowForm != null && th_ShowForm.ThreadState == ThreadState.Stopped)
            {
                th_ShowForm.Abort();
                th_ShowForm = new Thread(ShowLoadingFrm) { IsBackground = true, Name = "LoadingForm" };
                th_ShowForm.Start(s);
                return;
            }
            if (th_ShowForm == null)
            {
                th_ShowForm = new Thread(ShowLoadingFrm) { IsBackground = true, Name = "LoadingForm" };
                th_ShowForm.Start(s);
            }
        }
        
        //this is done in a separate thread
        private static void ShowLoadingFrm(object a)
        {
            // A local copy keeps this thread on the same instance after CloseForm sets frm to
            // null.
            FLoading1 form;
            lock (sync)
            {
                // a close that came first leaves nothing to show; else the handle is made on this thread, so a close
                // from the worker is sent here
                form = frm;
                if (form == null || form.IsDisposed) return;
                IntPtr handle = form.Handle;
            }
            // The text is set before ShowDialog so it shows from the first frame.
            UpdateLoading((String)a);
            form.ShowDialog(); //it will block intil not close
            // This thread disposes the dialog after ShowDialog returns, which is why CloseForm
            // skips Dispose for a modal form.
            form.Dispose();
        }

        /// <summary>
        /// Moves lblProcess 5 pixels per call and turns around when Left equals End or Begin
        /// exactly, so both must lie a multiple of 5 from the label's start.
        /// </summary>
        private static void AnimateProcessLabel(object sender, object e)
        {
            if (frm.lblProcess.Left == frm.End)
                frm.RunVecter = false;
            if (frm.lblProcess.Left == frm.Begin)
                frm.RunVecter = true;
            if (frm.RunVecter)
            {
                var lblProcess1 = frm.lblProcess;
                lblProcess1.Left = lblProcess1.Left + 5;
            }
            else
            {
                var lblProcess = frm.lblProcess;
                lblProcess.Left = lblProcess.Left - 5;
            }
        }

        public static void UpdateLoading(string strInfo)
        {
            try
            {
                // After CloseForm, frm is null and the update does nothing.
                if (frm != null)
                {
                    frm.Update(strInfo);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers never see them.
                LogFile.LogExceptionToFile(ex, LogFileType.LogOther, "");
            }
        }

        public static void CloseForm()
        {
            try
            {
                lock (sync)
                {
                    // BeginInvoke only queues the call and returns, so the lock is not held while
                    // the form's thread runs CloseForm again. That second run takes the else
                    // branch.
                    if (frm != null && frm.InvokeRequired)
                    {
                        frm.BeginInvoke(new MethodInvoker(CloseForm));
                    }
                    else
                    {
                        if (frm != null)
                        {
                            frm.Close();
                            // a form shown modally is disposed once its ShowDialog returns (under Mono a dialog
                            // disposed inside its own loop leaves that loop running)
                            if (!frm.Modal)
                                frm.Dispose();
                            if (th_ShowForm != null)
                            {
                                // The thread stops being a background thread, so the process waits
                                // for the dialog to finish. ActiveTopMostForm also stops acting.
                                th_ShowForm.IsBackground = false;
                            }
                        }
                        frm = null;
                    }
                }
                // Pumps pending messages on the calling thread so the close can be processed.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.LogOther, "");
            }
        }

        public static void ActiveTopMostForm()
        {
            try
            {
                if (frm != null && frm.InvokeRequired)
                {
                    frm.BeginInvoke(new MethodInvoker(ActiveTopMostForm));
                    return;
                }
                if (frm != null && th_ShowForm != null)
                {
                    // Acts only while the dialog thread is alive and still a background thread,
                    // which means CloseForm has not run.
                    if (th_ShowForm.IsAlive && th_ShowForm.IsBackground)
                    {
                        frm.TopMost = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.LogOther, "");
            }
        }

    }
}
