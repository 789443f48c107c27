/*
 * Shows a borderless change-log window for the locally recorded version. On load it passes that
 * version to UpdateConst.SetFistRunAppAfterUpdate; after the form is shown it waits for the first
 * idle tick, then builds the log text on a worker thread while a modal loading form blocks the UI,
 * and finally puts the text into the formatted editor. The close button's Click handler closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using LORSANIA.Data;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

namespace JALRERO.Frm.ModuleHeThong
{
    public partial class FChangeLog : FGiaoDienMau
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // This extended style makes Windows paint the form and all its child controls
                // together in one double-buffered pass, which reduces flicker.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        public FChangeLog()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
                // Deferring the load to the idle event lets the form finish its first paint before
                // the blocking loading dialog opens.
                Application.Idle += Application_Idle;
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception);
            }
        }

        void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // Idle fires repeatedly, so the handler unsubscribes first to make the change log
                // load only once.
                Application.Idle -= Application_Idle;
                LoadChangeLog();
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception);
            }
        }

        private void VLE_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateConst.SetFistRunAppAfterUpdate(BienDungChung.Ini.VERSIONLOCAL);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form still opens and shows the log.
                LogFile.LogExceptionToFile(ex);
            }
        }

        private void VLE_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadChangeLog()
        {
            string textEditor = "";

            FLoading1 waitingForm = new FLoading1();
            // The worker only appends to the captured textEditor; the UI thread reads it after
            // Join, so the two never touch it at the same time.
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    // Get Changelog
                    var log = UpdateConst.GetLogVersion(BienDungChung.Ini.VERSIONLOCAL).item;

                    var changelog = log.Count();
                    string des = "";

                    textEditor += "";

                    // Walks the list from its last item to its first: with 3 items, i = 0, 1, 2
                    // reads indices 2, 1, 0.
                    for (int i = 0; i < changelog; i++)
                    {
                        textEditor += "" + ("" + log[changelog - i - 1].number).Replace("JALRERO.Sign", "JALRERO.Ký XML 895") + "\n";
                        try
                        {
                            DateTime? dateModified = StringUtil.ConvertStringToDateES(log[changelog - i - 1].dateModified);
                            // A parsed date is shown as dd/MM/yyyy; otherwise, or if parsing
                            // throws, the raw string is shown.
                            if (dateModified != null)
                            {
                                textEditor += "" + (dateModified.Value.ToString("dd/MM/yyyy")) + "\n";
                            }
                            else
                            {
                                textEditor += "" + log[changelog - i - 1].dateModified + "\n";
                            }
                        }
                        catch
                        {
                            textEditor += "" + log[changelog - i - 1].dateModified + "\n";
                        }

                        try
                        {
                            // Reset before decoding, so if decoding throws, des stays empty and
                            // the entry shows only its number and date.
                            des = "";
                            string chuoi = "";
                            chuoi = log[changelog - i - 1].changes;
                            if (chuoi == null)
                            {
                                chuoi = "";
                            }
                            des = StringUtil.Base64Decode(chuoi);
                            if (des.Length > 2)
                            {
                                // Removes the first newline together with the character after it,
                                // e.g. "ab\ncd" becomes "abd"; a newline at index 0 is left in
                                // place.
                                if (des.IndexOf("\n", StringComparison.Ordinal) > 0)
                                {
                                    des = des.Remove(des.IndexOf("\n", StringComparison.Ordinal), 2);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            LogFile.LogExceptionToFile(ex);
                        }

                        // Every newline is doubled for spacing, and three newlines separate one
                        // entry from the next.
                        textEditor += "" + des.Replace("\n", "\n\n") + "\n\n\n";
                    }
                    textEditor += "";
                }
                catch (Exception exception)
                {
                    ShowLogWinForm.ShowException_MessageBox(exception);
                }
                finally
                {
                    // Runs even after an error, closing the loading form on the UI thread so
                    // ShowDialog returns.
                    this.MyInvoke(new Action(() =>
                    {
                        waitingForm.Close();
                    }));
                }
            });
            thread.Start();

            waitingForm.ShowDialog(this);

            // Ensures the worker has finished writing textEditor before it is read.
            thread.Join();

            ufeDoccument.Value = textEditor;
        }
    }
}
