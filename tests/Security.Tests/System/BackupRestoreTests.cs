/*
 * Backs up a temporary program folder's database file through GuiResInfoMng, then lists, restores
 * and refuses files, checking results by returned messages, where an empty string means success.
 * Each test instance gets its own root folder, with app and backup folders made by the constructor
 * and removed by Dispose.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// Backup and restore of the data folder (FBackup / FRestore through GuiResInfoMng): a backup made to a chosen
    /// folder is listed there and brings the unit's database back when restored.
    /// </summary>
    public class BackupRestoreTests : IDisposable
    {
        /// <summary>
        /// A new instance is built for each test, so every test gets a fresh root folder.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "sys-backup-" + Guid.NewGuid().ToString("N"));
        private readonly string _main;
        private readonly string _target;

        public BackupRestoreTests()
        {
            _main = Path.Combine(_root, "app");
            _target = Path.Combine(_root, "backup");
            Directory.CreateDirectory(Path.Combine(_main, "db"));
            Directory.CreateDirectory(_target);
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still in use does not fail the test run.
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        private string DbFile => Path.Combine(_main, "db", "smarty.db");

        [Fact]
        public void BackupToFolderThenRestoreBringsTheDatabaseBack()
        {
            File.WriteAllText(DbFile, "du lieu truoc");
            var mng = System.GuiResInfoMng.Instance;

            // The third argument becomes part of the backup's name, as the prefix check below
            // shows.
            Assert.Equal("", mng.DoBackup(_main, _target, "DV001"));

            Assert.Equal("", mng.GetListFileBackup(_target, out DataTable list));
            Assert.Equal(1, list.Rows.Count);
            string file = (string)list.Rows[0]["FileName"];
            Assert.StartsWith("THAMGIA_DV001_", file);

            File.WriteAllText(DbFile, "du lieu sau");
            // The database is changed after the backup, so getting the first text back proves the
            // restore replaced the file.
            Assert.Equal("", mng.DoRestore(_main, Path.Combine(_target, file)));
            Assert.Equal("du lieu truoc", File.ReadAllText(DbFile));
        }

        [Fact]
        public void BackupToAMissingFolder_GoesToTheDefaultFolderInsideTheProgramFolder()
        {
            File.WriteAllText(DbFile, "du lieu");

            // A target folder that does not exist still succeeds; the backup lands in SOLDALIX
            // inside the program folder, with the .soldalix extension.
            Assert.Equal("", System.GuiResInfoMng.Instance.DoBackup(_main, Path.Combine(_root, "khong-co"), "DV001"));

            Assert.Single(Directory.GetFiles(Path.Combine(_main, "SOLDALIX"), "THAMGIA_DV001_*.soldalix"));
        }

        [Fact]
        public void RestoreRefusesFilesThatAreNoBackup()
        {
            string other = Path.Combine(_target, "ghi_chu.txt");
            File.WriteAllText(other, "x");
            File.WriteAllText(DbFile, "giu nguyen");

            // Restoring a file that is not a backup returns a message and must leave the database
            // unchanged.
            Assert.NotEqual("", System.GuiResInfoMng.Instance.DoRestore(_main, other));
            // Listing a missing folder also returns a message, yet still hands back an empty table
            // rather than null.
            Assert.NotEqual("", System.GuiResInfoMng.Instance.GetListFileBackup(Path.Combine(_root, "khong-co"), out DataTable none));
            Assert.Equal(0, none.Rows.Count);
            Assert.Equal("giu nguyen", File.ReadAllText(DbFile));
        }
    }
}
