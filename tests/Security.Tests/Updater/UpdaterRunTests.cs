/*
 * Runs the updater executable under mono as a separate process and checks what it leaves behind.
 * Each test sets up a temporary program folder holding the exe and DotNetZip.dll, plus a local
 * version XML file. It then has an UpdateServerHost on a loopback port serve a VersionApp.xml that
 * lists packages named pkg_<n>.zip. RunUpdater writes the exe's config so that it points at that
 * port, waits for the process to exit, and returns the update log. The asserts then check the log
 * text, whether the local version file changed, and whether anything was created under the
 * redirected app-data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using UpdateServer;
using Xunit;
using LogFileType = AutoUpdateJALRERO.LogFileType;
using UpdateApp = AutoUpdateJALRERO.UpdateApp;
using UpdateAppLocal = AutoUpdateJALRERO.UpdateAppLocal;
using VersionApp = AutoUpdateJALRERO.VersionApp;
using VersionAppLocal = AutoUpdateJALRERO.VersionAppLocal;

namespace Security.Tests.Updater
{
    /// <summary>
    /// The updater run as its own program (mono AutoUpdateJALRERO.exe) from a temporary program folder,
    /// against the update-server stand-in started in-process on a free 127.0.0.1 port.
    /// </summary>
    public class UpdaterRunTests : IDisposable
    {
        /// <summary>
        /// root holds the app, server and appdata folders, and RunUpdater also reads the update
        /// logs from it.
        /// </summary>
        private readonly string root;
        private readonly string appDir;
        private readonly string serverDir;
        private readonly string appDataDir;
        private readonly string localVersionFile;

        public UpdaterRunTests()
        {
            root = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            appDir = Path.Combine(root, "app");
            serverDir = Path.Combine(root, "server");
            appDataDir = Path.Combine(root, "appdata");
            Directory.CreateDirectory(appDir);
            Directory.CreateDirectory(serverDir);
            Directory.CreateDirectory(appDataDir);
            // File.Copy throws if either file is missing from the test output folder, so every
            // test would fail in the constructor.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "AutoUpdateJALRERO.exe", "DotNetZip.dll" })
            {
                File.Copy(Path.Combine(bin, file), Path.Combine(appDir, file));
            }
            // where LauncherProgram looks for the local version of the main program
            localVersionFile = appDir + ResourceText.Messages.Get(4212) + AutoUpdateJALRERO.UpdateConst.LocalVersionApp;
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void SameVersionServed_DoesNothing()
        {
            WriteLocalVersion(1.0);
            using (UpdateServerHost server = new UpdateServerHost(serverDir, FreePort()))
            {
                // The highest served version is 1.0, the same as the local one, so nothing newer
                // is offered.
                WriteVersionList(server, 0.9, 1.0);
                byte[] before = File.ReadAllBytes(localVersionFile);

                string log = RunUpdater(server.Port);

                // The version file is compared byte for byte against its state before the run,
                // which shows the updater did not rewrite it.
                Assert.Equal(before, File.ReadAllBytes(localVersionFile));
                Assert.DoesNotContain("pkg_", log);
                // appDataDir becomes the child's XDG_CONFIG_HOME, so an empty folder means the
                // updater created nothing in its per-user data.
                Assert.Empty(Directory.GetDirectories(appDataDir));
            }
        }

        [Fact]
        public void NewerVersionsServed_FetchesTheOldestNewerPackageFirst()
        {
            WriteLocalVersion(1.0);
            using (UpdateServerHost server = new UpdateServerHost(serverDir, FreePort()))
            {
                // Versions are listed out of order on purpose. With local 1.0, only 1.1 and 1.2
                // are newer, and the updater must pick 1.1 first even though 1.2 comes earlier in
                // the list.
                WriteVersionList(server, 1.2, 0.9, 1.1, 1.0);

                string log = RunUpdater(server.Port);

                int first = log.IndexOf("pkg_1.1.zip", StringComparison.Ordinal);
                Assert.True(first >= 0, log);
                Assert.DoesNotContain("pkg_0.9.zip", log);
                Assert.DoesNotContain("pkg_1.0.zip", log);
                int second = log.IndexOf("pkg_1.2.zip", StringComparison.Ordinal);
                // pkg_1.2.zip may be missing from the log, since the run can end after the first
                // package, but if it appears it must come after pkg_1.1.zip.
                Assert.True(second < 0 || second > first, log);
                Assert.NotEmpty(Directory.GetDirectories(appDataDir));
            }
        }

        [Fact]
        public void ServerStopped_ReportsTheConnectionError()
        {
            WriteLocalVersion(1.0);
            byte[] before = File.ReadAllBytes(localVersionFile);

            // No server listens on a port taken from FreePort, so the connection attempt is
            // expected to be refused.
            string log = RunUpdater(FreePort());

            Assert.Contains("Connection refused", log);
            Assert.Equal(before, File.ReadAllBytes(localVersionFile));
            Assert.Empty(Directory.GetDirectories(appDataDir));
        }

        private void WriteLocalVersion(double number)
        {
            // Serializes a single local version entry into the file the updater reads as the main
            // program's installed version.
            UpdateAppLocal local = new UpdateAppLocal { item = new System.Collections.Generic.List<VersionAppLocal> { new VersionAppLocal { number = number, dateModified = "01/12/2026" } } };
            using (StreamWriter writer = new StreamWriter(localVersionFile))
            {
                new XmlSerializer(typeof(UpdateAppLocal)).Serialize(writer, local);
            }
        }

        private void WriteVersionList(UpdateServerHost server, params double[] numbers)
        {
            UpdateApp list = new UpdateApp
            {
                item = numbers.Select(n => new VersionApp
                {
                    number = n,
                    linkUrl = server.BaseUrl + "pkg_" + n.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ".zip",
                    fileName = new System.Collections.Generic.List<string> { "readme.txt" },
                    dateModified = "18/12/2026",
                    changes = ""
                }).ToList()
            };
            // The config written by RunUpdater requests /VersionApp.xml on the server's port, and
            // this file in serverDir is what the server hands back.
            using (StreamWriter writer = new StreamWriter(Path.Combine(serverDir, "VersionApp.xml")))
            {
                new XmlSerializer(typeof(UpdateApp)).Serialize(writer, list);
            }
        }

        /// <summary>
        /// Runs the updater with its update link on the given port; returns its update log
        /// </summary>
        private string RunUpdater(int port)
        {
            // The config is rewritten on every run so that linkXML names this run's port,
            // replacing whatever an earlier run wrote.
            File.WriteAllText(Path.Combine(appDir, "AutoUpdateJALRERO.exe.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"linkXML\" value=\"http://127.0.0.1:" + port + "/VersionApp.xml\" />" +
                "</appSettings></configuration>");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(appDir, "AutoUpdateJALRERO.exe") + "\"")
            {
                WorkingDirectory = appDir,
                UseShellExecute = false
            };
            // Mono resolves the application-data special folder from XDG_CONFIG_HOME, so the
            // updater's per-user files land in appDataDir. MONO_IOMAP=all lets it use
            // Windows-style paths, with backslashes and any letter case.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = appDataDir;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // WaitForExit returns false after 60 seconds, which fails the test with the given
                // message.
                Assert.True(process.WaitForExit(60000), "the updater did not end");
            }
            // LogFile writes beside the program folder, one file per log type
            return string.Join("\n", Directory.GetFiles(root, "*" + LogFileType.UPDATE + "*").Select(File.ReadAllText));
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the OS pick an unused loopback port. Stopping the listener
            // releases the port so the server, or nobody, can use it next.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
