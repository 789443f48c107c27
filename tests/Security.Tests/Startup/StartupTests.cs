/*
 * Checks start-up pieces of the program: database creation through the private InitializeDatabase,
 * then a query on every NHibernate mapping; column and table scripts run twice on a scratch
 * database; the update check against a local HTTP listener; log file writing; and saving and
 * applying proxy settings. The tests change process-wide state (the database file, the current
 * directory, the default web proxy) and put back what they can in finally blocks. The collection
 * attribute keeps them from running alongside other tests that use the NHibernate session manager.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using JALRERO.Frm;
using JALRERO.Utils;
using Xunit;

namespace Security.Tests.Startup
{
    [Collection("NHibernateSessionManager")]
    public class StartupTests
    {
        /// <summary>
        /// sqlite_master lists one row per schema object, so a count of exactly one means the table
        /// exists.
        /// </summary>
        private static bool HasTable(SQLiteConnection conn, string table)
        {
            var cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@n", conn);
            cmd.Parameters.AddWithValue("@n", table);
            return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
        }

        private static bool HasColumn(SQLiteConnection conn, string table, string column)
        {
            using (var reader = new SQLiteCommand("PRAGMA table_info([" + table + "])", conn).ExecuteReader())
            {
                while (reader.Read())
                {
                    // The comparison ignores case, as SQLite does for column names.
                    if (string.Equals(reader["name"].ToString(), column, StringComparison.OrdinalIgnoreCase)) return true;
                }
            }
            return false;
        }

        [Fact]
        public void InitializeDatabase_CreatesTheDatabaseFromTheSchema_ThenTheAutoScriptAddsItsTables()
        {
            string db = AutoSQLiteHelper.DatabasePath;
            // Deleting the file forces InitializeDatabase down its creation path.
            if (File.Exists(db)) File.Delete(db);

            // InitializeDatabase is private and static on Program, so it is found through
            // reflection and invoked with no target and no arguments.
            typeof(AutoSQLiteHelper).Assembly.GetType("JALRERO.Frm.Program")
                .GetMethod("InitializeDatabase", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, null);

            Assert.True(File.Exists(db));
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                Assert.True(HasTable(conn, "cfgThongTinChung"));   // from the shipped schema
                Assert.True(HasColumn(conn, "nsLaoDong", "HoTen"));
                Assert.True(HasTable(conn, "NC_DotKeKhai"));       // from AutoSQLiteHelper's scripts
                Assert.True(HasTable(conn, "DIEU_CHINH_DIEU_CHUYEN"));
            }

            // the business services' session factory (Bootstrapper) reads every mapped table of the schema
            var factory = LORSANIA.Data.NHibernateSessionManager.Instance.GetSessionFactoryFor(LORSANIA.Data.BaseService<object, int>.DefaultSessionFactoryConfigPath);
            using (var session = factory.OpenSession())
            {
                var fails = new System.Collections.Generic.List<string>();
                foreach (string entity in factory.GetAllClassMetadata().Keys)
                {
                    // Fetching at most one row per entity makes the database check each mapped
                    // table and column without reading whole tables.
                    try { session.CreateCriteria(entity).SetMaxResults(1).List(); }
                    catch (Exception e) { fails.Add(entity + ": " + (e.InnerException ?? e).Message.Replace("\n", " ")); }
                }
                // Failures are collected rather than thrown at once, so one run reports every
                // broken mapping.
                Assert.True(fails.Count == 0, string.Join(" | ", fails));
            }
        }

        [Fact]
        public void ColumnScript_AddsAMissingColumn_AndLeavesExistingColumnsAndMissingTablesAlone()
        {
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".v6");
            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + db))
                {
                    conn.Open();
                    new SQLiteCommand("CREATE TABLE TK1_PhuLuc (ID integer PRIMARY KEY, Ten NVARCHAR(10))", conn).ExecuteNonQuery();
                    new SQLiteCommand("INSERT INTO TK1_PhuLuc (ID, Ten) VALUES (1, 'a')", conn).ExecuteNonQuery();

                    var add = new ColumnScript { TableName = "TK1_PhuLuc", ColumnName = "LoaiPhuLuc", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000 };
                    // Running the same script a second time must not fail when the column already
                    // exists.
                    add.ExcuteScript(conn);
                    add.ExcuteScript(conn);
                    // Ten already exists as text; asking for it as INT must leave it alone, which
                    // the check on the value 'a' below confirms.
                    new ColumnScript { TableName = "TK1_PhuLuc", ColumnName = "Ten", Type = ColumnScript.ColumnType.INT }.ExcuteScript(conn);
                    // A column script on a missing table must not create that table.
                    new ColumnScript { TableName = "KhongCo", ColumnName = "X", Type = ColumnScript.ColumnType.INT }.ExcuteScript(conn);

                    Assert.True(HasColumn(conn, "TK1_PhuLuc", "LoaiPhuLuc"));
                    Assert.Equal("a", new SQLiteCommand("SELECT Ten FROM TK1_PhuLuc WHERE ID = 1", conn).ExecuteScalar());
                    Assert.False(HasTable(conn, "KhongCo"));

                    var table = new TableScript { TableName = "NC_TachDanhSach", ScriptCreateTable = "CREATE TABLE [NC_TachDanhSach] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))" };
                    table.ExcuteScript(conn);
                    // The table script must also be safe to run again once its table exists.
                    table.ExcuteScript(conn);
                    Assert.True(HasTable(conn, "NC_TachDanhSach"));
                }
            }
            finally
            {
                File.Delete(db);
            }
        }

        private static int FreePort()
        {
            // Port 0 asks the system for a free port, which is read and released for the HTTP
            // listener.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string VersionXml(string root, double number)
        {
            // The inner element depends on the root, so VersionXml("UpdateApp", 5) gives
            // UpdateApp, item, VersionApp and number 5; every other root gets VersionAppLocal. The
            // numbers used here are whole, so no decimal separator appears.
            return "<?xml version=\"1.0\"?><" + root + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><item><" +
                   (root == "UpdateApp" ? "VersionApp" : "VersionAppLocal") + "><number>" + number + "</number></" +
                   (root == "UpdateApp" ? "VersionApp" : "VersionAppLocal") + "></item></" + root + ">";
        }

        [Fact]
        public void UpdateCheck_GoesOnWhenNoNewerVersion_AndAsksForTheUpdaterWhenThereIsOne()
        {
            int port = FreePort();
            string prefix = "http://127.0.0.1:" + port + "/";
            double online = 5;
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // The listener answers every request with the same body whatever the path, so both
            // remote files report the current value of online, which the lambda reads on each
            // request.
            var server = new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        var ctx = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(VersionXml("UpdateApp", online));
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true };
            server.Start();
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string local = Path.Combine(dir, "vrs.xml"), localAU = Path.Combine(dir, "vrsUpdate.xml");
                File.WriteAllText(local, VersionXml("UpdateAppLocal", 5));
                File.WriteAllText(localAU, VersionXml("UpdateAppLocal", 5));
                string msg;

                // With both local files and the server at 5 the check finds no update, and
                // UpdateActive then answers PhienBanMoi.
                TrangThaiUpdateEnum same = UpdateUtils.UpdateCheckVersion(localAU, prefix + "au.xml", local, prefix + "app.xml", out msg);
                Assert.Equal(TrangThaiUpdateEnum.update_khong_co, same);
                Assert.Equal(KhoiChayUpdateEnum.PhienBanMoi, UpdateUtils.UpdateActive(same));

                File.WriteAllText(localAU, VersionXml("UpdateAppLocal", 6));
                online = 6;
                File.WriteAllText(local, VersionXml("UpdateAppLocal", 5));
                // Here the local update file and the server are at 6 while the local program file
                // stays at 5, which the check reports as update_thong_thuong.
                TrangThaiUpdateEnum newer = UpdateUtils.UpdateCheckVersion(localAU, prefix + "au.xml", local, prefix + "app.xml", out msg);
                Assert.Equal(TrangThaiUpdateEnum.update_thong_thuong, newer);
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = dir;   // no updater here
                try
                {
                    Assert.Equal(KhoiChayUpdateEnum.KhongTimThayAutoUpdate, UpdateUtils.UpdateActive(newer));
                }
                finally
                {
                    // The current directory is process-wide, so it is put back even when the
                    // assertion fails.
                    Environment.CurrentDirectory = cwd;
                }
            }
            finally
            {
                listener.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LogFile_WritesTheMessageUnderTheProgramFolder()
        {
            // The Guid makes the text unique, so only this run's log entry can match.
            string text = "startup-test " + Guid.NewGuid();
            string folder = LogFile.LogToFile(LogFileType.Info, text, "");

            // LogToFile returns a path with backslashes, which are changed to the platform's
            // separator before the folder is checked.
            string dir = folder.Replace('\\', Path.DirectorySeparatorChar);
            Assert.True(Directory.Exists(dir));
            Assert.Contains(Directory.GetFiles(dir, "*.txt", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains(text));
        }

        [Fact]
        public void ProxyConfig_IsSavedRead_AndSetForWebRequests()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ProxyConfig.FileName);
            IWebProxy before = WebRequest.DefaultWebProxy;
            try
            {
                new ProxyConfig { UseCustomProxy = true, ProxyHost = "127.0.0.1", ProxyPort = 3128, ProxyAuthen = true, ProxyUser = "u", ProxyPass = "p" }.SaveConfig();

                ProxyConfig config = ProxyConfig.GetConfig();
                Assert.True(config.UseCustomProxy);
                Assert.Equal(3128, config.ProxyPort);
                config.SetProxy();
                // After SetProxy the default proxy sends every address, this one included, to the
                // saved host and port.
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), WebRequest.DefaultWebProxy.GetProxy(new Uri("http://updates.example/x.xml")));
                Assert.Equal("u", ((NetworkCredential)WebRequest.DefaultWebProxy.Credentials).UserName);

                File.Delete(file);
                // Without the settings file GetConfig returns null.
                Assert.Null(ProxyConfig.GetConfig());
            }
            finally
            {
                if (File.Exists(file)) File.Delete(file);
                // The default web proxy is process-wide, so the original is put back.
                WebRequest.DefaultWebProxy = before;
            }
        }
    }
}
