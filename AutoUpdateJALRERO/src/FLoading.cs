/*
 * Updates either the main application or its auto-updater from a window with a progress display.
 * The constructor picks the target executable and records any early blocking condition in status.
 * After the window is shown, a BackgroundWorker compares the highest local and remote version
 * numbers. When the remote one is higher, getFile downloads and unpacks each newer package in
 * ascending order into a work folder under the roaming application data folder. It backs up the
 * current files, copies in the newest copy of each file, restores the backup on failure and
 * records the applied versions. The completion handler reports a failing status, relaunches the
 * target and exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AutoUpdateJALRERO {
	public class FLoading : Form {
		/// <summary>
		/// Success is 0, which is also the default of the status field, so any other value the
		/// constructor sets makes m_DoWork stop before it touches a file.
		/// </summary>
		private enum UpdateState {
			Success = 0,
			DownloadFailed = 1,
			UnzipFailed = 2,
			CopyFailed = 3,
			AlreadyRunning = 4,
			ApplicationRunning = 5,
			UnexpectedError = 6,
			ReadLocalVersionFailed = 7,
			LocalVersionNotFound = 8,
			UpToDate = 9,
			RemoteVersionNotFound = 10,
			RemoteVersionTimeout = 11,
			RemoteVersionFailed = 12,
			NoInternetConnection = 13,
			AutoUpdateRunning = 14,
			Cancelled = 15
		}

		/// <summary>
		/// Executable name the constructor picks for the running-instance check; it is empty until
		/// then.
		/// </summary>
		private string file_execute_a_main = "";
		/// <summary>
		/// Path of the local version file; m_DoWork may replace it with a path under the startup
		/// folder.
		/// </summary>
		private string file_version;
		/// <summary>
		/// Address of the remote version list; it is replaced by a fixed address for the mode when
		/// it does not parse as a Uri.
		/// </summary>
		private string link_controler;
		/// <summary>
		/// Update mode; it decides the fallback version file and address, and which executable
		/// CheckState launches.
		/// </summary>
		private ConfixUpdate test = ConfixUpdate.Update;
		/// <summary>
		/// Cache level used both for the version list request and for every package download.
		/// </summary>
		private RequestCacheLevel requestCachePolicy;
		/// <summary>
		/// Root of the work folder that holds downloads, unpacked packages and the backup.
		/// </summary>
		private string path_folder_local_appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		private readonly BackgroundWorker m = new BackgroundWorker();
		/// <summary>
		/// Shared by the constructor, the worker and the completion handler: the worker thread
		/// writes it, and m__RunWorkerCompleted reads it after the worker ends.
		/// </summary>
		private UpdateState status;
		/// <summary>
		/// Set by m_DownloadFileCompleted and polled by DownloadFile, which waits for it to turn
		/// true and then reads isCancelled as the failure flag.
		/// </summary>
		private bool isDownloadComplete;
		private bool isCancelled;
		/// <summary>
		/// Set by CopyFile when the backup throws; getFile checks it before anything is replaced.
		/// </summary>
		private bool isBackupFailed;
		private Point mouseDownLocation;
		private bool isDragging;
		private IContainer components;
		private Panel panelTitle;
		private CircleProgress circleProgress;
		private PictureBox pictureIcon;
		private Label labelTitle;
		private Label labelClose;

		public FLoading(string linkWeb, string localVersionApp, ConfixUpdate configUpdate, RequestCacheLevel request, RequestCacheLevel request1) {
			try {
				InitializeComponent();
				m.WorkerSupportsCancellation = true;
				m.WorkerReportsProgress = true;
				m.DoWork += m_DoWork;
				m.RunWorkerCompleted += m__RunWorkerCompleted;
				m.ProgressChanged += m_ProgressChanged;
				link_controler = linkWeb;
				file_version = localVersionApp;
				test = configUpdate;
				requestCachePolicy = request;
				// Ends running instances of the main application before the checks below; in
				// UpdateAU mode the later isRunning check looks at the auto-updater executable
				// instead.
				KillProcesses(UpdateConst.StartApplication);
				// More than one process with this updater's own name means another updater is
				// open; the worker then returns at once and the completion handler reports
				// AlreadyRunning.
				if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1) {
					status = UpdateState.AlreadyRunning;
					return;
				}
				// UpdateAU targets the auto-updater executable, and every other mode targets the
				// main application; a running target blocks the update.
				if (configUpdate == ConfixUpdate.UpdateAU) {
					file_execute_a_main = UpdateConst.AutoUpdate_AUExe;
					if (isRunning(file_execute_a_main)) {
						status = UpdateState.AutoUpdateRunning;
					}
				} else {
					file_execute_a_main = UpdateConst.StartApplication;
					if (isRunning(file_execute_a_main)) {
						status = UpdateState.ApplicationRunning;
					}
				}
			} catch (Exception ex) {
				// A setup failure still leaves the form usable, but it marks the run as
				// UnexpectedError, so the worker does nothing.
				status = UpdateState.UnexpectedError;
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(1198) + ex.Message, "");
				LogFile.ShowException(ex, false, "");
			}
		}

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			Application.Idle += Application_Idle;
		}

		private void Application_Idle(object sender, EventArgs e) {
			// The handler removes itself first, so the worker is started once, at the first idle
			// moment after the form is shown.
			Application.Idle -= Application_Idle;
			m.RunWorkerAsync();
		}

		private void m_DoWork(object c, DoWorkEventArgs e) {
			// This check comes before the status check, so a missing network replaces any status
			// the constructor set.
			if (!CheckInternetConnection()) {
				status = UpdateState.NoInternetConnection;
				return;
			}
			if (status != UpdateState.Success) {
				return;
			}
			UpdateAppLocal updateAppLocal = null;
			// Falls back to a version file under the startup folder, chosen by mode; other modes
			// keep the given path and end as LocalVersionNotFound when it is missing.
			if (!File.Exists(file_version)) {
				if (test == ConfixUpdate.Update) {
					file_version = Application.StartupPath + GetStringResource(1242);
				} else if (test == ConfixUpdate.UpdateAU) {
					file_version = Application.StartupPath + GetStringResource(1262);
				}
			}
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(1294) + file_version, "");
			if (!File.Exists(file_version)) {
				status = UpdateState.LocalVersionNotFound;
				return;
			}
			try {
				updateAppLocal = UpdateConst.GetLocal(file_version);
			} catch (Exception x) {
				status = UpdateState.ReadLocalVersionFailed;
				LogFile.LogExceptionToFile(x, LogFileType.EXCEPTION);
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(1338) + x.Message, "");
				return;
			}
			UpdateApp updateApp = null;
			try {
				try {
					// The Uri is built only to detect a malformed address; a parse failure swaps
					// in the fixed address for the mode before the fetch.
					new Uri(link_controler);
				} catch (Exception ex) {
					LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(1420) + ex.Message, "");
					if (test == ConfixUpdate.Update) {
						link_controler = GetStringResource(1452);
					} else if (test == ConfixUpdate.UpdateAU) {
						link_controler = GetStringResource(1546);
					}
				}
				updateApp = UpdateConst.GetVersions(link_controler, requestCachePolicy);
			} catch (Exception ex) {
				// Sorts the fetch failure by text found in the exception message: not found,
				// timeout, or any other failure.
				if (ex.Message.Contains(GetStringResource(1638))) {
					status = UpdateState.RemoteVersionNotFound;
				} else if (ex.Message.Contains(GetStringResource(1718))) {
					status = UpdateState.RemoteVersionTimeout;
				} else {
					status = UpdateState.RemoteVersionFailed;
				}
				LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(1798) + ex.Message, "");
				return;
			}
			// A null result from either read ends the run with status still Success, so no message
			// is shown.
			if (updateApp == null || updateAppLocal == null) {
				return;
			}
			// Only the highest numbers are compared, and an empty list counts as 0. Example:
			// remote highest 3.1 against local highest 3.0 goes on to getFile, while 3.0 against
			// 3.0 ends as UpToDate.
			double num = updateApp.item.Count == 0 ? 0d : updateApp.item.Max((VersionApp p) => p.number);
			double versionCurrent = updateAppLocal.item.Count == 0 ? 0d : updateAppLocal.item.Max((VersionAppLocal p) => p.number);
			if (num <= versionCurrent) {
				status = UpdateState.UpToDate;
				return;
			}
			status = getFile(updateApp.item, updateAppLocal);
		}

		private void m_ProgressChanged(object c, ProgressChangedEventArgs e) {
			// Runs on the UI thread and routes each MessageStatus to the matching CircleProgress
			// property; reports without one are ignored. This local m hides the worker field.
			MessageStatus m = e.UserState as MessageStatus;
			if (m == null) {
				return;
			}
			switch (m.ID) {
				case MessageStatus.MessageId.DisplayCurrentVersion: {
					circleProgress.CurrentVersion = m.Message;
					break;
				}
				case MessageStatus.MessageId.DisplayPecentDownloaded: {
					circleProgress.Percent = m.Pecent;
					break;
				}
				case MessageStatus.MessageId.DisplayStatus: {
					circleProgress.Message = m.Message;
					break;
				}
				case MessageStatus.MessageId.DisplayTotalDownloaded: {
					circleProgress.TotalDownloadedPercent = m.Pecent;
					break;
				}
				case MessageStatus.MessageId.VisibleOrHideLineStatus: {
					circleProgress.VisibleLineProgress = m.Visible;
					break;
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread after the worker ends. Success and Cancelled show nothing; every
		/// other status shows text joined from message, separator and caption in a box that closes
		/// itself after 3000 ms.
		/// </summary>
		private void m__RunWorkerCompleted(object c, RunWorkerCompletedEventArgs e) {
			if (status != UpdateState.Success && status != UpdateState.Cancelled) {
				string message;
				string caption;
				switch (status) {
					case UpdateState.DownloadFailed: {
						message = GetStringResource(1882);
						caption = GetStringResource(1932);
						break;
					}
					case UpdateState.UnzipFailed: {
						message = GetStringResource(2096);
						caption = GetStringResource(2146);
						break;
					}
					case UpdateState.CopyFailed: {
						message = GetStringResource(2320);
						caption = GetStringResource(2146);
						break;
					}
					case UpdateState.AlreadyRunning: {
						message = GetStringResource(2370);
						caption = GetStringResource(2434);
						break;
					}
					case UpdateState.ApplicationRunning: {
						message = GetStringResource(2478);
						caption = GetStringResource(2528);
						break;
					}
					case UpdateState.UnexpectedError: {
						message = GetStringResource(2606);
						caption = GetStringResource(2652);
						break;
					}
					case UpdateState.ReadLocalVersionFailed: {
						message = GetStringResource(2828);
						caption = GetStringResource(2898);
						break;
					}
					case UpdateState.LocalVersionNotFound: {
						message = GetStringResource(2982);
						caption = GetStringResource(2898);
						break;
					}
					case UpdateState.UpToDate: {
						message = GetStringResource(3066);
						caption = GetStringResource(3138);
						break;
					}
					case UpdateState.RemoteVersionNotFound: {
						message = GetStringResource(3204);
						caption = GetStringResource(3280);
						break;
					}
					case UpdateState.RemoteVersionTimeout: {
						message = GetStringResource(3434);
						caption = GetStringResource(3516);
						break;
					}
					case UpdateState.RemoteVersionFailed: {
						message = GetStringResource(3744);
						caption = GetStringResource(3516);
						break;
					}
					case UpdateState.NoInternetConnection: {
						message = GetStringResource(3836);
						caption = GetStringResource(3890);
						break;
					}
					case UpdateState.AutoUpdateRunning: {
						message = GetStringResource(3986);
						caption = GetStringResource(4058);
						break;
					}
					default: {
						message = GetStringResource(2606);
						caption = GetStringResource(2898);
						break;
					}
				}
				AutoClosingMessageBox.Show(message + GetStringResource(4136) + caption, GetStringResource(4142), 3000, MessageBoxButtons.OK, DialogResult.None);
			}
			// Skips the relaunch when the main application is already running, as in the
			// ApplicationRunning case; CheckState exits on its own, and the call below covers the
			// skipped path.
			if (!isRunning(UpdateConst.StartApplication)) {
				CheckState();
			}
			Application.Exit();
		}

		private void m_DownloadProgressChanged(object c, DownloadProgressChangedEventArgs e) {
			// The percent of the current package is passed to the UI thread with BeginInvoke,
			// which does not wait for it.
			MethodInvoker methodInvoker = () => {
				circleProgress.Percent = e.ProgressPercentage;
			};
			BeginInvoke(methodInvoker);
		}

		private void m_DownloadFileCompleted(object c, AsyncCompletedEventArgs e) {
			// Failure is recorded before completion is flagged, and DownloadFile reads isCancelled
			// once it sees isDownloadComplete.
			if (e.Cancelled || e.Error != null) {
				isCancelled = true;
			}
			isDownloadComplete = true;
		}

		private void labelClose_Click(object c, EventArgs e) {
			// While the worker runs, the close label only requests cancellation. getFile checks
			// that request after each package is unpacked, so the run stops between packages and
			// ends as Cancelled, with no message.
			if (m.IsBusy) {
				m.CancelAsync();
				return;
			}
			try {
				Application.Exit();
			} catch (Exception ex) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4164) + ex.Message, "");
			} finally {
				// When idle, the label exits and launches the target again through CheckState.
				CheckState();
			}
		}

		public bool CheckInternetConnection() {
			return NetworkInterface.GetIsNetworkAvailable();
		}

		/// <summary>
		/// Starts the main application with a fixed argument and no new window, or the auto-updater
		/// in UpdateAU and UpdateAU_Test modes. It exits whether or not the start succeeds; a start
		/// failure is only logged.
		/// </summary>
		private void CheckState() {
			try {
				Process process = new Process();
				process.StartInfo.FileName = UpdateConst.StartApplication;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.Arguments = GetStringResource(4206);
				Process process2 = process;
				if (test == ConfixUpdate.UpdateAU_Test || test == ConfixUpdate.UpdateAU) {
					process2.StartInfo.FileName = UpdateConst.AutoUpdateExe;
				}
				process2.Start();
			} catch (Exception ex) {
				LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
			} finally {
				Application.Exit();
			}
		}

		/// <summary>
		/// Appends the applied version with today's short date and its change notes, sorts all
		/// entries by number, and writes the list over the version file. With a null list it writes
		/// a new one-entry list without change notes.
		/// </summary>
		private void seveVersion(VersionApp item, UpdateAppLocal set) {
			if (set == null) {
				List<VersionAppLocal> items = new List<VersionAppLocal>();
				items.Add(new VersionAppLocal {
					number = item.number,
					dateModified = DateTime.Now.ToShortDateString()
				});
				set = new UpdateAppLocal {
					item = items
				};
			} else {
				set.item.Add(new VersionAppLocal {
					number = item.number,
					dateModified = DateTime.Now.ToShortDateString(),
					changes = item.changes
				});
			}
			XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
			StreamWriter streamWriter = new StreamWriter(file_version);
			set.item = set.item.OrderBy((VersionAppLocal p) => p.number).ToList();
			serializer.Serialize(streamWriter, set);
			streamWriter.Close();
		}

		/// <summary>
		/// Downloads one package to filename and blocks the worker thread, polling every
		/// millisecond, until m_DownloadFileCompleted fires. A fixed prefix from the string table
		/// is added to the address when missing. Returns NoInternetConnection before starting,
		/// DownloadFailed, or Success.
		/// </summary>
		private UpdateState DownloadFile(string uri, string filename) {
			PostDownloadState(MessageStatus.MessageId.DisplayStatus, GetStringResource(4218));
			LogFile.LogToFile(LogFileType.UPDATE, "", "");
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4244), "");
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4390) + Path.GetFileName(uri), "");
			// Removes any earlier file at the target path before the download begins.
			DeleteExistingFile(filename);
			if (!CheckInternetConnection()) {
				return UpdateState.NoInternetConnection;
			}
			// Cleared before the download starts, so the wait loop below blocks for this download.
			isDownloadComplete = false;
			if (!uri.Contains(GetStringResource(170))) {
				uri = GetStringResource(170) + uri;
			}
			Uri uri2 = new Uri(uri);
			try {
				using (WebClient webClient = new WebClient()) {
					webClient.CachePolicy = new RequestCachePolicy(requestCachePolicy);
					webClient.DownloadFileCompleted += m_DownloadFileCompleted;
					webClient.DownloadProgressChanged += m_DownloadProgressChanged;
					webClient.DownloadFileAsync(uri2, filename);
				}
			} catch (Exception ex) {
				DeleteExistingFile(filename);
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4448) + ex.Message, "");
				isCancelled = true;
				isDownloadComplete = true;
			}
			while (!isDownloadComplete) {
				Thread.Sleep(1);
			}
			// Example: a download that reports no error but leaves a 0-byte file is still treated
			// as failed.
			if (!isCancelled) {
				FileInfo fileInfo = new FileInfo(filename);
				if (!fileInfo.Exists || fileInfo.Length == 0L) {
					isCancelled = true;
				} else {
					isCancelled = false;
				}
			}
			Thread.Sleep(100);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			if (isCancelled) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4540), "");
				return UpdateState.DownloadFailed;
			}
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4492), "");
			return UpdateState.Success;
		}

		/// <summary>
		/// Unpacks into a target folder that is emptied first; on failure it removes the partial
		/// folder and returns UnzipFailed.
		/// </summary>
		private UpdateState UnzipFile(string file, string foldertarget) {
			PostDownloadState(MessageStatus.MessageId.DisplayStatus, GetStringResource(4584));
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4614) + Path.GetFileName(file), "");
			RemoveDirectory(foldertarget);
			if (!Utils.UnZip(file, foldertarget)) {
				RemoveDirectory(foldertarget);
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4710), "");
				return UpdateState.UnzipFailed;
			}
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4662), "");
			return UpdateState.Success;
		}

		/// <summary>
		/// Deletes a folder tree if it exists; errors are logged, not thrown, so the caller goes on
		/// with whatever remains.
		/// </summary>
		private void RemoveDirectory(string path) {
			if (Directory.Exists(path)) {
				try {
					Directory.Delete(path, true);
					Application.DoEvents();
				} catch (Exception ex) {
					LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5540) + ex.Message, "");
				}
			}
		}

		/// <summary>
		/// Deletes a file if it exists; errors are logged, not thrown.
		/// </summary>
		private void DeleteExistingFile(string path) {
			FileInfo fileInfo = new FileInfo(path);
			if (fileInfo.Exists) {
				try {
					fileInfo.Delete();
					Application.DoEvents();
				} catch (Exception ex) {
					LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5616) + ex.Message, "");
				}
			}
		}

		/// <summary>
		/// The three overloads each put one value into a MessageStatus and send it through the
		/// worker's ReportProgress to m_ProgressChanged; the progress argument is always 0 because
		/// the value travels inside the message.
		/// </summary>
		private void PostDownloadState(MessageStatus.MessageId id, string data) {
			MessageStatus msg = new MessageStatus {
				ID = id,
				Message = data,
				Pecent = 0,
				Visible = false
			};
			m.ReportProgress(0, msg);
		}

		private void PostDownloadState(MessageStatus.MessageId id, int pecent) {
			MessageStatus msg = new MessageStatus {
				ID = id,
				Message = string.Empty,
				Pecent = pecent,
				Visible = false
			};
			m.ReportProgress(0, msg);
		}

		private void PostDownloadState(MessageStatus.MessageId id, bool visible) {
			MessageStatus msg = new MessageStatus {
				ID = id,
				Message = string.Empty,
				Pecent = 0,
				Visible = visible
			};
			m.ReportProgress(0, msg);
		}

		/// <summary>
		/// Looks up processes first by the given string as a name, then by the file name without
		/// extension, so a path ending in app.exe matches processes named app. Only matches from
		/// the second lookup are logged.
		/// </summary>
		private bool isRunning(string path) {
			Process[] processesByName = Process.GetProcessesByName(path);
			if (processesByName.Length != 0) {
				return true;
			}
			processesByName = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path));
			if (processesByName.Length == 0) {
				return false;
			}
			foreach (Process process in processesByName) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5722) + process.ProcessName + GetStringResource(5754), "");
			}
			return true;
		}

		/// <summary>
		/// Uses the same two lookups as isRunning; the first exception stops the killing of the
		/// rest and is logged.
		/// </summary>
		private void KillProcesses(string path) {
			Process[] array = Process.GetProcessesByName(path);
			if (array.Length == 0) {
				array = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path));
			}
			if (array.Length == 0) {
				return;
			}
			try {
				for (int i = 0; i < array.Length; i++) {
					array[i].Kill();
					Thread.Sleep(10);
					Application.DoEvents();
				}
			} catch (Exception ex) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5780) + path + GetStringResource(5810) + ex.Message, "");
			} finally {
				Thread.Sleep(10);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Sets each file's attributes to Normal before deleting it, recurses into subfolders, then
		/// removes the emptied folder; unlike RemoveDirectory, errors reach the caller.
		/// </summary>
		public void DeleteDirectory(string target_dir) {
			string[] files = Directory.GetFiles(target_dir);
			string[] directories = Directory.GetDirectories(target_dir);
			for (int i = 0; i < files.Length; i++) {
				string file = files[i];
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}
			for (int i = 0; i < directories.Length; i++) {
				DeleteDirectory(directories[i]);
			}
			Directory.Delete(target_dir, false);
		}

		/// <summary>
		/// Applies each remote version newer than the local highest, in ascending order. Each
		/// package is downloaded and unpacked; the first failure or a cancel request stops the
		/// loop. The unpacked files are then merged so that later versions win, the current copies
		/// are backed up, and the merged set is copied into the startup folder. Only after a full
		/// success does the version file gain the entries. Any exception returns UnexpectedError.
		/// </summary>
		private UpdateState getFile(List<VersionApp> items, UpdateAppLocal localVersions) {
			try {
				double versionCurrent = localVersions.item.Count == 0 ? 0d : localVersions.item.Max((VersionAppLocal p) => p.number);
				// newVersions is a deferred query: Count(), the loop and the final save each run
				// it again against the same lists.
				IOrderedEnumerable<VersionApp> newVersions = items.Where((VersionApp p) => p.number > versionCurrent).OrderBy((VersionApp p) => p.number);
				int num = 0;
				int count = newVersions.Count();
				// The second progress line appears only when more than one package will be
				// applied.
				if (count > 1) {
					PostDownloadState(MessageStatus.MessageId.VisibleOrHideLineStatus, true);
				}
				List<Version> list = new List<Version>();
				UpdateState result = UpdateState.Success;
				// The work folder is deleted and created again so that no earlier files mix with
				// this run.
				string text = Path.Combine(path_folder_local_appdata, GetStringResource(5830));
				DirectoryInfo directoryInfo = new DirectoryInfo(text);
				if (directoryInfo.Exists) {
					DeleteDirectory(text);
				}
				directoryInfo.Create();
				foreach (VersionApp current in newVersions) {
					num++;
					Version version = new Version();
					version.VersionIndex = num;
					version.VersionId = current.number;
					version.ListFile = new List<FileInfo>();
					string str = current.number.ToString();
					// Example: a link ending in pkg.zip downloads to pkg.zip in the work folder
					// and unpacks into its pkg subfolder.
					string str2 = Path.Combine(text, Path.GetFileName(current.linkUrl));
					string text2 = Path.Combine(text, Path.GetFileNameWithoutExtension(str2));
					PostDownloadState(MessageStatus.MessageId.DisplayCurrentVersion, str);
					// The overall percent counts the package now starting: with 4 packages the
					// first reports 25 and the last reports 100, before its download begins.
					int pecent = (int)(num * 100f / count);
					PostDownloadState(MessageStatus.MessageId.DisplayTotalDownloaded, pecent);
					result = DownloadFile(current.linkUrl, str2);
					if (result != UpdateState.Success) {
						break;
					}
					result = UnzipFile(str2, text2);
					if (result == UpdateState.Success) {
						DirectoryInfo directoryInfo2 = new DirectoryInfo(text2);
						// Lists the unpacked files across all subfolders, using a search pattern
						// from the string table.
						version.ListFile = directoryInfo2.GetFiles(GetStringResource(5852), SearchOption.AllDirectories).ToList();
						version.ParentPath = text2;
						list.Add(version);
					} else {
						break;
					}
					if (m.CancellationPending) {
						result = UpdateState.Cancelled;
						break;
					}
				}
				// Strips the package folder from each path to get a relative path. Because
				// versions are visited in ascending order, a later package's copy replaces the
				// AbsolutePath of an existing entry. So each relative path is copied once, from
				// the newest package that holds it.
				if (result == UpdateState.Success) {
					List<FileNewest> list3 = new List<FileNewest>();
					for (int i = 0; i < list.Count; i++) {
						foreach (FileInfo current2 in list[i].ListFile) {
							string localFilePath = current2.FullName.Replace(list[i].ParentPath, string.Empty);
							if (!list3.Exists((FileNewest t) => string.Equals(t.TemplatePath, localFilePath))) {
								list3.Add(new FileNewest {
									TemplatePath = localFilePath,
									AbsolutePath = current2.FullName
								});
							} else {
								FileNewest fileNewest = list3.SingleOrDefault((FileNewest t) => string.Equals(t.TemplatePath, localFilePath));
								fileNewest.AbsolutePath = current2.FullName;
								fileNewest.TemplatePath = localFilePath;
							}
						}
					}
					// The backup must succeed before anything is replaced; a failed backup
					// restores the files already moved and ends as CopyFailed.
					CopyFile(list3);
					if (isBackupFailed) {
						RestoreBackupFiles();
						return UpdateState.CopyFailed;
					}
					// A failure during replacement rolls back from the backup; one entry per
					// applied version is saved only after full success.
					result = ReplaceFiles(list3);
					if (result != UpdateState.Success) {
						RestoreBackupFiles();
					} else {
						foreach (VersionApp version in newVersions) {
							seveVersion(version, localVersions);
						}
						return UpdateState.Success;
					}
				}
				return result;
			} catch (Exception ex) {
				LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
				return UpdateState.UnexpectedError;
			}
		}

		/// <summary>
		/// Copies each file at the top level of the backup folder into the startup folder, deleting
		/// any existing copy first. An error on one file is logged and the loop goes on; the final
		/// log line tells whether every file was restored.
		/// </summary>
		private void RestoreBackupFiles() {
			PostDownloadState(MessageStatus.MessageId.DisplayStatus, GetStringResource(5204));
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5236), "");
			string path = Path.Combine(Path.Combine(path_folder_local_appdata, GetStringResource(5830)), GetStringResource(5858));
			if (!Directory.Exists(path)) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5874), "");
				return;
			}
			bool restored = true;
			DirectoryInfo directoryInfo = new DirectoryInfo(path);
			if (directoryInfo.Exists) {
				FileInfo[] files = directoryInfo.GetFiles();
				for (int i = 0; i < files.Length; i++) {
					FileInfo fileInfo = files[i];
					try {
						string destFileName = Application.StartupPath + GetStringResource(4212) + fileInfo.Name;
						FileInfo destination = new FileInfo(destFileName);
						if (destination.Exists) {
							destination.Delete();
							GC.Collect();
							GC.WaitForPendingFinalizers();
						}
						fileInfo.CopyTo(destFileName, true);
					} catch (Exception ex) {
						restored = false;
						LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
						LogFile.LogToFile(LogFileType.UPDATE, ex.Message, "");
					}
				}
			}
			if (restored) {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5304), "");
			} else {
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5968), "");
			}
		}

		/// <summary>
		/// Backs up the current files. For each merged file whose extension matches one of two
		/// values from the string table and whose name lacks a given text, the existing copy in the
		/// startup folder is copied into the backup folder and deleted. The first exception stops
		/// the backup and sets isBackupFailed.
		/// </summary>
		private void CopyFile(List<FileNewest> items) {
			PostDownloadState(MessageStatus.MessageId.DisplayStatus, GetStringResource(4754));
			LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4780), "");
			isBackupFailed = false;
			try {
				string path = Path.Combine(Path.Combine(path_folder_local_appdata, GetStringResource(5830)), GetStringResource(5858));
				if (Directory.Exists(path)) {
					// The backup folder is emptied first, so a restore sees only this run's files.
					Directory.Delete(path, true);
				}
				Directory.CreateDirectory(path);
				foreach (FileNewest current in items) {
					string extension = Path.GetExtension(current.AbsolutePath);
					string fileName = Path.GetFileName(current.AbsolutePath);
					if (extension != null && fileName != null) {
						if (extension.ToLower() == GetStringResource(4828) || extension.ToLower() == GetStringResource(4840)) {
							if (!fileName.ToLower().Contains(GetStringResource(4852))) {
								FileInfo fileInfo = new FileInfo(Application.StartupPath + current.TemplatePath);
								if (fileInfo.Exists) {
									LogFile.LogToFile(LogFileType.UPDATE, fileInfo.FullName, "");
									fileInfo.CopyTo(path + current.TemplatePath);
									fileInfo.Delete();
									Thread.Sleep(10);
									Application.DoEvents();
									GC.Collect();
									GC.WaitForPendingFinalizers();
								}
							}
						}
					}
				}
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4874), "");
			} catch (Exception ex) {
				LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
				isBackupFailed = true;
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4918) + ex.Message, "");
			}
		}

		/// <summary>
		/// Copies each merged file from its package folder to the same relative path under the
		/// startup folder, creating missing folders and deleting the old copy first. Files no
		/// longer in the package folder are skipped. The first exception returns CopyFailed, with
		/// earlier files already replaced; getFile then restores the backup.
		/// </summary>
		private UpdateState ReplaceFiles(List<FileNewest> items) {
			try {
				PostDownloadState(MessageStatus.MessageId.DisplayStatus, GetStringResource(4960));
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(4990), "");
				for (int i = 0; i < items.Count; i++) {
					FileInfo fileInfo = new FileInfo(items[i].AbsolutePath);
					if (fileInfo.Exists) {
						FileInfo fileInfo2 = new FileInfo(Application.StartupPath + items[i].TemplatePath);
						if (fileInfo2.Exists) {
							fileInfo2.Delete();
						}
						if (!Directory.Exists(Path.GetDirectoryName(fileInfo2.FullName))) {
							Directory.CreateDirectory(Path.GetDirectoryName(fileInfo2.FullName));
						}
						LogFile.LogToFile(LogFileType.UPDATE, fileInfo2.FullName, "");
						fileInfo.CopyTo(fileInfo2.FullName, true);
					}
				}
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5070), "");
				return UpdateState.Success;
			} catch (Exception ex) {
				LogFile.LogExceptionToFile(ex, LogFileType.EXCEPTION);
				LogFile.LogToFile(LogFileType.UPDATE, GetStringResource(5138) + ex.Message, "");
				return UpdateState.CopyFailed;
			}
		}

		/// <summary>
		/// With MouseMove and MouseUp, this lets the borderless window be dragged by its title
		/// label or progress control.
		/// </summary>
		private void Control_MouseDown(object c, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				isDragging = true;
				mouseDownLocation = e.Location;
			}
		}

		private void Control_MouseUp(object c, MouseEventArgs e) {
			isDragging = false;
		}

		private void Control_MouseMove(object c, MouseEventArgs e) {
			if (isDragging) {
				int deltaX = e.X - mouseDownLocation.X;
				int deltaY = e.Y - mouseDownLocation.Y;
				// The start point is in the control's own coordinates, so each move shifts the
				// form by the pointer's offset from where the drag began.
				Location = new Point(Location.X + deltaX, Location.Y + deltaY);
			}
		}

		/// <summary>
		/// Texts, names and patterns used by this form come from a numbered string table through
		/// LocalizedStrings.StringLookup.
		/// </summary>
		private static string GetStringResource(int id) {
			return LocalizedStrings.StringLookup.Get(id);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a silver title bar with the icon, the title and a red close label above the
		/// progress control. Drag handlers go on the title label and the progress control, and the
		/// close label's click goes to labelClose_Click; names, fonts, texts and resource keys come
		/// from the string table.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FLoading));
			panelTitle = new Panel();
			pictureIcon = new PictureBox();
			labelTitle = new Label();
			circleProgress = new CircleProgress();
			labelClose = new Label();
			panelTitle.SuspendLayout();
			((ISupportInitialize)pictureIcon).BeginInit();
			SuspendLayout();
			panelTitle.BackColor = Color.Silver;
			panelTitle.Controls.Add(labelClose);
			panelTitle.Controls.Add(pictureIcon);
			panelTitle.Controls.Add(labelTitle);
			panelTitle.Location = new Point(1, 1);
			panelTitle.Name = GetStringResource(6044);
			panelTitle.Size = new Size(500, 27);
			panelTitle.TabIndex = 0;
			pictureIcon.Image = (Image)resources.GetObject(GetStringResource(6060));
			pictureIcon.Location = new Point(5, 4);
			pictureIcon.Name = GetStringResource(6098);
			pictureIcon.Size = new Size(16, 16);
			pictureIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureIcon.TabIndex = 18;
			pictureIcon.TabStop = false;
			labelTitle.BackColor = Color.Silver;
			labelTitle.Dock = DockStyle.Top;
			labelTitle.Font = new Font(GetStringResource(6124), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			labelTitle.ForeColor = Color.Black;
			labelTitle.Location = new Point(0, 0);
			labelTitle.Name = GetStringResource(6168);
			labelTitle.Size = new Size(500, 24);
			labelTitle.TabIndex = 19;
			labelTitle.Text = GetStringResource(6184);
			labelTitle.TextAlign = ContentAlignment.MiddleLeft;
			labelTitle.MouseDown += Control_MouseDown;
			labelTitle.MouseMove += Control_MouseMove;
			labelTitle.MouseUp += Control_MouseUp;
			circleProgress.BackColor = Color.FromArgb(78, 139, 191);
			circleProgress.CurrentVersion = "";
			circleProgress.Location = new Point(1, 27);
			circleProgress.Message = GetStringResource(0);
			circleProgress.Name = GetStringResource(6302);
			circleProgress.Percent = 0d;
			circleProgress.Size = new Size(501, 266);
			circleProgress.TabIndex = 15;
			circleProgress.TotalDownloadedPercent = 0d;
			circleProgress.VisibleLineProgress = false;
			circleProgress.MouseDown += Control_MouseDown;
			circleProgress.MouseMove += Control_MouseMove;
			circleProgress.MouseUp += Control_MouseUp;
			labelClose.AutoSize = true;
			labelClose.BackColor = Color.Red;
			labelClose.Font = new Font(GetStringResource(6336), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelClose.ForeColor = Color.White;
			labelClose.Location = new Point(477, 3);
			labelClose.Name = GetStringResource(6356);
			labelClose.Size = new Size(19, 20);
			labelClose.TabIndex = 20;
			labelClose.Text = GetStringResource(6382);
			labelClose.Click += labelClose_Click;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			ClientSize = new Size(503, 294);
			Controls.Add(panelTitle);
			Controls.Add(circleProgress);
			Cursor = Cursors.Arrow;
			Font = new Font(GetStringResource(6336), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)resources.GetObject(GetStringResource(868));
			Name = GetStringResource(6388);
			StartPosition = FormStartPosition.CenterScreen;
			Text = GetStringResource(6408);
			panelTitle.ResumeLayout(false);
			panelTitle.PerformLayout();
			((ISupportInitialize)pictureIcon).EndInit();
			ResumeLayout(false);
		}
	}
}
