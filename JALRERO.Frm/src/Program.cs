/*
 * Starts the desktop application. It refuses to run a second copy, shows a splash screen whose
 * status changes at each stage, loads the Infragistics style library from an embedded resource,
 * installs an adjusted culture on the main thread, applies any proxy configuration, and then runs
 * the update check. Only when that check returns PhienBanMoi does it set the data path, prepare
 * the SQLite database and the bootstrapper, check required files and open the login form. Most
 * stages catch and report their own exceptions, so later stages still run.
 */
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using HiddenStrings = RuntimeSupport.HiddenStrings;

namespace JALRERO.Frm
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			// GetProcessesByName counts this process too, so one earlier copy makes the length 2.
			// This copy then shows a message that closes itself after 1000 ms and quits before any
			// splash or style work.
			if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
			{
				ZMessageBoxAutoClosing.Show(HiddenStrings.Get(172594), HiddenStrings.Get(172646), 1000, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
				Application.Exit();
				return;
			}
			FSplashScreen.ShowSplashScreen();
			FSplashScreen.SetStatus(HiddenStrings.Get(172692));
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			FSplashScreen.SetStatus(HiddenStrings.Get(172740));
			// DoEvents lets the splash repaint its new status before the blocking work that
			// follows.
			Application.DoEvents();
			try
			{
				// The resource name is built with string.Format from two HiddenStrings entries. If
				// the resource is missing, the stream is null and is skipped, so the default look
				// stays; a load failure is shown and startup goes on.
				using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format(HiddenStrings.Get(172780), HiddenStrings.Get(172820))))
				{
					if (manifestResourceStream != null)
					{
						Infragistics.Win.AppStyling.StyleManager.Load(manifestResourceStream);
					}
				}
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
			try
			{
				// new CultureInfo(name) returns a writable culture, so the number and date formats
				// below can be changed; a read-only culture would throw on these assignments.
				System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(HiddenStrings.Get(168660));
				cultureInfo.NumberFormat.NumberGroupSeparator = HiddenStrings.Get(172902);
				cultureInfo.NumberFormat.NumberDecimalSeparator = HiddenStrings.Get(172918);
				cultureInfo.NumberFormat.PercentDecimalSeparator = HiddenStrings.Get(172918);
				cultureInfo.NumberFormat.CurrencyGroupSeparator = HiddenStrings.Get(172902);
				cultureInfo.NumberFormat.PercentGroupSeparator = HiddenStrings.Get(172902);
				cultureInfo.NumberFormat.CurrencySymbol = HiddenStrings.Get(172908);
				cultureInfo.NumberFormat.CurrencyDecimalSeparator = HiddenStrings.Get(172918);
				// With zero decimal digits, "N" and "C" formatting drop the fraction: 1234.5 shows
				// as 1235, grouped with the separator set above.
				cultureInfo.NumberFormat.NumberDecimalDigits = 0;
				cultureInfo.NumberFormat.CurrencyDecimalDigits = 0;
				cultureInfo.DateTimeFormat.DateSeparator = HiddenStrings.Get(107020);
				cultureInfo.DateTimeFormat.AMDesignator = HiddenStrings.Get(172862);
				cultureInfo.DateTimeFormat.PMDesignator = HiddenStrings.Get(172870);
				cultureInfo.DateTimeFormat.ShortDatePattern = HiddenStrings.Get(172878);
				// Application.CurrentCulture also sets the current thread's culture. These
				// settings reach only this thread, so threads created later are not given them
				// here.
				Thread.CurrentThread.CurrentUICulture = cultureInfo;
				Application.CurrentCulture = cultureInfo;
				Thread.CurrentThread.CurrentCulture = cultureInfo;
			}
			catch (Exception ex2)
			{
				// On failure the message closes itself after 3000 ms, the exception is then shown,
				// and startup continues with whatever culture the thread already had.
				ZMessageBoxAutoClosing.Show(HiddenStrings.Get(172924), HiddenStrings.Get(172646), 3000, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
				ShowLogWinForm.ShowException_MessageBox(ex2, true, "");
			}
			FSplashScreen.SetStatus(HiddenStrings.Get(173022));
			Application.DoEvents();
			try
			{
				// A null configuration leaves the proxy unset; a failure here is reported and
				// startup continues.
				ProxyConfig config = ProxyConfig.GetConfig();
				if (config != null)
				{
					config.SetProxy();
				}
			}
			catch (Exception ex3)
			{
				ShowLogWinForm.ShowException_MessageBox(ex3, true, "");
			}
			FSplashScreen.SetStatus(HiddenStrings.Get(173054));
			try
			{
				// Any result other than PhienBanMoi ends Main after this block, so the login form
				// opens only for that result. Inside, the steps run in order: the data path is
				// stored, then the database and bootstrapper start, then files are checked, and
				// the splash closes before the login form's message loop begins.
				if (JALRERO.Frm.Utils.UpdateFrm.CapNhatPhanMem(true) == KhoiChayUpdateEnum.PhienBanMoi)
				{
					// Stored before InitializeDatabase, so any later GetData("path") in this
					// domain returns the Data folder under BaseDirectory.
					AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data")); // the procedure catalogues lie in its parent
					Program.InitializeDatabase();
					Program.CheckMissingFiles();
					FSplashScreen.CloseForm();
					Application.DoEvents();
					Application.Run(new FDangNhapNew());
				}
			}
			catch (Exception ex)
			{
				// This catch also receives exceptions that InitializeDatabase lets through from
				// the SQL script run, and any that escape Application.Run.
				ShowLogWinForm.ShowException_MessageBox(ex, true, "");
			}
		}

		/// <summary>
		/// Reads a JSON list of FileMissing entries from a file in the startup folder and collects
		/// each entry whose FileName appears in no file path directly in that folder; subfolders
		/// are not searched. If the list file is absent, this only logs. If its text is empty,
		/// nothing is checked. If any entries are missing, the splash closes and FAlertFileMissing
		/// lists them modally before the login form opens. Read or JSON errors are logged and
		/// ignored.
		/// </summary>
		private static void CheckMissingFiles()
		{
			string str = HiddenStrings.Get(173092);
			string text = Application.StartupPath + HiddenStrings.Get(173124) + str;
			try
			{
				FSplashScreen.SetStatus(HiddenStrings.Get(173152));
				if (!File.Exists(text))
				{
					LogFile.LogToFile(LogFileType.FILE, HiddenStrings.Get(173220), "");
				}
				else
				{
					string text2 = File.ReadAllText(text);
					if (!string.IsNullOrEmpty(text2))
					{
						List<FileMissing> list = JsonConvert.DeserializeObject<List<FileMissing>>(text2);
						List<FileMissing> list2 = new List<FileMissing>();
						string[] files = Directory.GetFiles(Application.StartupPath);
						if (list.Count > 0)
						{
							using (List<FileMissing>.Enumerator enumerator = list.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									FileMissing fileRequired = enumerator.Current;
									// Contains is an ordinal, case-sensitive substring test on the
									// full path: FileName "abc.dll" matches "...\abc.dll" and
									// "...\xabc.dll.bak", but not "...\ABC.DLL".
									if (Enumerable.FirstOrDefault<string>(Enumerable.Where<string>(files, (string x) => x.Contains(fileRequired.FileName))) == null)
									{
										list2.Add(fileRequired);
									}
								}
							}
						}
						if (list2.Count > 0)
						{
							FSplashScreen.CloseForm();
							new FAlertFileMissing(list2).ShowDialog();
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
			}
		}

		/// <summary>
		/// Creates the SQLite file at AutoSQLiteHelper.DatabasePath from embedded resource bytes
		/// only when no file exists there, so an existing database is never overwritten. A write
		/// failure is reported and logged, but the script run still follows. That run sits outside
		/// any try, so its exceptions reach Main's catch and the login form does not open.
		/// </summary>
		private static void InitializeDatabase()
		{
			string text = HiddenStrings.Get(173320);
			string text2 = AutoSQLiteHelper.DatabasePath;
			try
			{
				if (!File.Exists(text2))
				{
					FSplashScreen.SetStatus(HiddenStrings.Get(173342));
					LogFile.LogToFile(LogFileType.FILE, HiddenStrings.Get(173398), "");
					File.WriteAllBytes(text2, JALRERO.Frm.Properties.Resources.OpwbnX1pIr());
				}
			}
			catch (Exception ex)
			{
				ZMessageNotify.OkError(HiddenStrings.Get(173562), HiddenStrings.Get(100740));
				LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
			}
			FSplashScreen.SetStatus(HiddenStrings.Get(173620));
			AutoSQLiteHelper.Instance.RunExcuteAutoSQLScript();
			try
			{
				FSplashScreen.SetStatus(HiddenStrings.Get(173690));
				// The container starts before the catalogues and NHibernate, and NHibernate gets
				// the same database path used above. An exception in any of the three is logged
				// with a message and skips the ones after it, yet startup continues.
				Bootstrapper.InitializeContainer();
				Bootstrapper.InitializeDanhMuc();
				Bootstrapper.InitializeNhibernate(text2);
			}
			catch (Exception ex2)
			{
				LogFile.LogExceptionAddMessage(ex2, HiddenStrings.Get(173744), "");
			}
		}
	}
}
