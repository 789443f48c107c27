/*
 * Checks that the updater's unzip routine, Utils.UnZip over DotNetZip, merges a package into an
 * existing folder. The test builds a zip from a content folder, then unzips it over a target that
 * already has an older file and an extra file. It expects the older file overwritten, the new
 * subfolder added, the extra file kept and the package deleted. Each instance works in its own
 * temporary root, which the constructor creates and Dispose removes.
 */
using System;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace Security.Tests.Updater
{
    /// <summary>
    /// The unpack step of the updater (FLoading.UnzipFile over Utils.UnZip, DotNetZip) on a temporary folder
    /// </summary>
    public class UnpackTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no dashes, so each test instance gets a
        /// folder of its own.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "updater-unpack-" + Guid.NewGuid().ToString("N"));

        public UnpackTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            // DirectoryNotFoundException derives from IOException, so a folder that is already
            // gone does not fail cleanup either.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void UnZip_ExtractsThePackageOverTheFolder_AndDeletesIt()
        {
            string content = Path.Combine(root, "content");
            Directory.CreateDirectory(Path.Combine(content, "sub"));
            File.WriteAllText(Path.Combine(content, "readme.txt"), "new");
            File.WriteAllText(Path.Combine(content, "sub", "lib.dll"), "lib");
            string package = Path.Combine(root, "pkg_1.1.zip");
            ZipFile.CreateFromDirectory(content, package);
            string target = Path.Combine(root, "target");
            Directory.CreateDirectory(target);
            // The target's readme.txt differs from the package's copy, and keep.txt is not in the
            // package at all, so the asserts can tell overwriting apart from replacing the whole
            // folder.
            File.WriteAllText(Path.Combine(target, "readme.txt"), "old");
            File.WriteAllText(Path.Combine(target, "keep.txt"), "keep");

            Assert.True(AutoUpdateJALRERO.Utils.UnZip(package, target));

            Assert.Equal("new", File.ReadAllText(Path.Combine(target, "readme.txt")));
            Assert.Equal("lib", File.ReadAllText(Path.Combine(target, "sub", "lib.dll")));
            Assert.Equal("keep", File.ReadAllText(Path.Combine(target, "keep.txt")));
            Assert.False(File.Exists(package));
        }
    }
}
