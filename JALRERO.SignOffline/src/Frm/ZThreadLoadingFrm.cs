/*
 * Shows one shared FLoading wait form on its own background thread, so the form runs its own
 * message loop while the caller's thread works. ShowForm starts or restarts that thread.
 * ProcessThread sets the text and runs ShowDialog. UpdateLoading changes the text. CloseForm
 * closes and disposes the form and sets it to null, so the next ShowForm builds a new one. The
 * static fields th and frmLoading are shared by every call.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace JALRERO.Frm
{
    public static class ZThreadLoadingFrm
    {
        private delegate void UpdateText(string str);
        
        /// <summary>
        /// The thread that runs ProcessThread. It stays set after it finishes, and ShowForm checks
        /// its state to decide what to do.
        /// </summary>
        private static Thread th = null;
        
        private static FLoading frmLoading;


        static ZThreadLoadingFrm()
        {
            // Created on first use of the type. CloseForm sets it to null, and ShowForm then
            // creates it again.
            frmLoading = new FLoading();
            frmLoading.Cursor = Cursors.WaitCursor;
        }

        public static void ShowForm(string s = "Vui lòng chờ trong giây lát...", Control form = null)
        {
            #region

            if (frmLoading == null)
            {
                frmLoading = new FLoading();
                frmLoading.Cursor = Cursors.WaitCursor;
            }

            // TopMost keeps the wait form above other windows. A Form passed in is also made
            // TopMost and shown in the taskbar.
            if (!frmLoading.TopMost)
                frmLoading.TopMost = true;
            frmLoading.ShowInTaskbar = false;

            if (form != null)
            {
                if (form is Form)
                {
                    Form f = (Form)form;
                    f.TopMost = true;
                    f.ShowInTaskbar = true;
                }
            }

            // This equality holds only for a thread created as a background thread and not yet
            // started; that thread is then named and started with the message.
            if (th != null && th.ThreadState == (ThreadState.Background | ThreadState.Unstarted))
            {
                th.Name = Constants.thProcess;
                th.IsBackground = true;
                th.Start(s);
                return;
            }

            // A thread whose state equals Aborted or Stopped is replaced with a new one, because a
            // thread cannot be started twice.
            if (th != null && (th.ThreadState == ThreadState.Aborted || th.ThreadState == ThreadState.Stopped))
            {
                th.Abort();
                th = new Thread(ProcessThread);
                th.IsBackground = true;
                th.Name = Constants.thProcess;
                th.Start(s);
                return;
            }

            // Handles the first call. A thread that is still running matches no branch, so the
            // call does nothing more than set TopMost.
            if (th == null)
            {
                th = new Thread(ProcessThread);
                th.IsBackground = true;
                th.Name = Constants.thProcess;
                th.Start(s);
            }
            #endregion
        }

        
        private static void ProcessThread(object c)
        {
            // Copies the shared field into a local, so if CloseForm sets the field to null
            // meanwhile, the checks here are not affected.
            FLoading f = frmLoading;
            if (f != null)
            {
                try
                {
                    // Runs before ShowDialog, while the form has no handle yet, so FLoading.Update
                    // sets the label directly.
                    UpdateLoading((string)c);
                    // ShowDialog creates the form's handle on this thread and blocks the thread
                    // until the form closes. Errors are logged, not thrown again.
                    f.ShowDialog();
                }
                catch (Exception e)
                {
                    LogFile.LogExceptionToFile(e, LogFileType.Error, "");
                }
            }
        }

        private static void bgUpdating(object c, object e)
        {
            if (frmLoading.lblProcess.Left == frmLoading.End)
                frmLoading.RunVecter = false;
            if (frmLoading.lblProcess.Left == frmLoading.Begin)
                frmLoading.RunVecter = true;

            if (frmLoading.RunVecter)
            {
                frmLoading.lblProcess.Left += 5;
            }
            else
            {
                frmLoading.lblProcess.Left -= 5;
            }
        }

        public static void CloseForm()
        {
            try
            {
                // When called from a thread other than the form's, the call is queued onto the
                // form's thread with BeginInvoke and returns without waiting. DoEvents then
                // processes the caller's pending messages.
                if (frmLoading != null && frmLoading.InvokeRequired)
                {
                    frmLoading.BeginInvoke((MethodInvoker)CloseForm);
                    Application.DoEvents();
                }
                else
                {
                    if (frmLoading != null)
                    {
                        // Close ends the ShowDialog loop in ProcessThread. Clearing IsBackground
                        // makes the finished thread's state read as plain Stopped, which is the
                        // value ShowForm compares against.
                        frmLoading.Close();
                        frmLoading.Dispose();
                        if (th != null)
                            th.IsBackground = false;
                        Application.DoEvents();
                    }

                    // A disposed form cannot be shown again, so the field is set to null and the
                    // next ShowForm builds a new form.
                    frmLoading = null;
                    Application.DoEvents();
                }


                return;

            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.Error, "");
            }
        }

        public static void UpdateLoading(string strInfo)
        {
            try
            {
                if (frmLoading != null)
                {
                    // FLoading.Update itself hands the change to the form's thread when needed.
                    frmLoading.Update(strInfo);
                }
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.Error, "");
            }
        }

        public static void ActiveTopMostForm()
        {
            try
            {
                if (frmLoading != null && frmLoading.InvokeRequired)
                {
                    frmLoading.BeginInvoke((MethodInvoker)ActiveTopMostForm);
                }
                else
                {
                    // Sets TopMost only while the wait thread is alive and still a background
                    // thread, that is, before CloseForm has cleared IsBackground.
                    if (frmLoading != null && th != null && th.IsAlive && th.IsBackground)
                        frmLoading.TopMost = true;//giu? form loading luôn top most
                }
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.Error, "");
            }
        }
    }
}
