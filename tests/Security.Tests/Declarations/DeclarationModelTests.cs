/*
 * Exercises the batch models directly, without forms. Each test builds a model for one batch and
 * saves rows or content with Update. It then closes the NHibernate session and reads them back
 * through a new model of the same batch, before exporting XML into a temporary folder. ShipSchema
 * copies the form's XSD to where the model names it, so ValidateXML can check the exported file
 * against it. Each instance has its own database file, folder and batch, all removed in Dispose.
 * The tests share the session manager, so they run in the same xUnit collection as the others that
 * use it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FluentNHibernate.Cfg;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Interfaces595.Model;
using LORSANIA.Data;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The declaration models of a batch (BaseModel): rows saved in the program's own database (schema, mappings and
    /// castle services as the program joins them), reloaded by a fresh model of the batch and exported to XML.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DeclarationModelTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-decl-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// Ends with a separator, so code that appends a file name to this string lands inside the
        /// folder rather than beside it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-decl-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// One batch per test instance: a new ID, month 5 of 2024, unit DV-01 and procedure "600".
        /// Every model in a test is built on it, which is how a new model finds the rows an earlier
        /// one saved.
        /// </summary>
        private readonly tkDotKeKhai _dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "600", thang = 5, nam = 2024 };

        public DeclarationModelTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // The folder is removed with its exported files. An IOException from either delete is
            // swallowed, and if the file delete throws first, the folder is left behind.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static void NewSession()
        {
            // Closing the session between a save and a load makes the next model read from the
            // database, not from objects still cached by the session that saved them.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
        }

        /// <summary>
        /// Puts the form's schema shipped under the test host's folder where its model names it. The host's folder has no
        /// closing separator, so a name such as base + "SignService/…" lands beside it, where other tests write schemas of their own.
        /// </summary>
        internal static void ShipSchema(JALRERO.Service595.BaseModel model)
        {
            // Example: with base folder /t/bin, a model naming /t/binSignService/x.xsd gives that
            // path as named and SignService/x.xsd as the remainder. Shipped is then
            // /t/bin/SignService/x.xsd, which is copied over to named. When the model's path
            // already lies under /t/bin/, both paths are the same and nothing is copied. The named
            // path must begin with the base folder's text for the Substring to cut at the right
            // place.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // Backslashes in the model's path become the platform separator, so the path resolves
            // on non-Windows hosts too.
            string named = Path.GetFullPath(model.GetXSDFilePath().Replace('\\', Path.DirectorySeparatorChar));
            string shipped = Path.GetFullPath(Path.Combine(baseDir, named.Substring(baseDir.Length).TrimStart(Path.DirectorySeparatorChar)));
            // The expected path is the assert message, so a missing schema reports where it was
            // looked for.
            Assert.True(File.Exists(shipped), shipped);
            if (shipped != named)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(named));
                File.Copy(shipped, named, true);
            }
        }

        [Fact]
        public void D01TS_RowsFromPersonnelAreSavedReloadedUpdatedAndExported()
        {
            var model = new D01TS_Model_595_Service(_dot);
            var picked = new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001" },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002" },
            };
            // ConvertNhanSu turns the picked personnel into D01-TS rows. Each row carries the
            // person's ID in ID_LaoDong_595, which is compared after reloading.
            var rows = (List<D01TS_ThongTin_595_Model>)model.ConvertNhanSu(picked);
            rows.ForEach(r => r.TenLoaiVanBan = "Quyết định");
            var info = new D01TS_NoiDung_595 { TenBangKe = "Bảng kê thông tin", KemTheo = "02 bản" };

            string message;
            // The out message is passed as the assert message, so a failed save shows its own
            // reason.
            Assert.True(model.Update(null, rows, info, null, out message), message);
            NewSession();

            var reopened = new D01TS_Model_595_Service(_dot);
            // A fresh model returns the saved rows from LoadData and the content record from
            // LoadInfo. Names and IDs are sorted because the load order is not fixed.
            var saved = (List<D01TS_ThongTin_595_Model>)reopened.LoadData("");
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, saved.Select(r => r.HoTen).OrderBy(x => x));
            Assert.Equal(picked.Select(p => p.ID).OrderBy(x => x), saved.Select(r => r.ID_LaoDong_595).OrderBy(x => x));
            Assert.Equal("02 bản", ((D01TS_NoiDung_595)reopened.LoadInfo()).KemTheo);
            Assert.True(reopened.Hasdata("", "", ""));

            // A second save of the reloaded rows updates them in place.
            saved.Single(r => r.HoTen == "Trần Thị Hoa").SoVanBan = "15/QĐ";
            // The reloaded rows are saved again after one field changes. The export below checks
            // that there are still two rows and that the changed one carries 15/QĐ.
            Assert.True(reopened.Update(null, saved, info, null, out message), message);
            NewSession();

            var exporter = new D01TS_Model_595_Service(_dot);
            // ExportXML writes into _dir and returns the file's path. The schema is shipped after
            // the export and before validation, and an empty result means the file is valid.
            string file = exporter.ExportXML(_dir);
            ShipSchema(exporter);
            Assert.Empty(exporter.ValidateXML(file));
            XDocument xml = XDocument.Load(file);
            Assert.Equal("Bảng kê thông tin", xml.Descendants("TenBangKe").Single().Value);
            // ToDictionary keyed on HoTen throws on a repeated name, so a row duplicated by the
            // second save fails here as well as on the count.
            var exported = xml.Descendants("ThongTin").ToDictionary(t => t.Element("HoTen").Value);
            Assert.Equal(2, exported.Count);
            Assert.Equal("15/QĐ", exported["Trần Thị Hoa"].Element("SoVanBan").Value);
        }

        [Fact]
        public void TK3TS_ContentIsSavedOnceUpdatedAndExported()
        {
            var model = new TK3TS_Model_595_Service(_dot);
            // A fresh batch has no content, so Hasdata is false before the first save.
            Assert.False(model.Hasdata("", "", ""));
            string message;
            Assert.True(model.Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "DV-01", TenDonVi = "Công ty A", NoiDungs = "Đổi địa chỉ" }, null, out message), message);
            NewSession();
            // The same model saves twice, with a new session in between. The reload and the single
            // NoiDung element below confirm that the second content replaced the first.
            Assert.True(model.Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "DV-01", TenDonVi = "Công ty B", NoiDungs = "Đổi tên" }, null, out message), message);
            NewSession();

            var reopened = new TK3TS_Model_595_Service(_dot);
            Assert.Equal("Công ty B", ((TK3TS_NoiDung_595)reopened.LoadInfo()).TenDonVi);
            string file = reopened.ExportXML(_dir);
            ShipSchema(reopened);
            Assert.Empty(reopened.ValidateXML(file));
            XDocument xml = XDocument.Load(file);
            Assert.Equal("TK3-TS", xml.Root.Name.LocalName);
            Assert.Equal("Đổi tên", xml.Root.Element("NoiDung").Element("NoiDung").Value);
            Assert.Single(xml.Root.Elements("NoiDung"));
        }

        [Fact]
        public void TK1TS_RowsAreSavedReloadedAndExportedAsTheirSchemaWants()
        {
            var model = new TK1TS_Model_595_Service(_dot);
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Ngô Văn Tâm", MasoJALRERO = "0100000041", NgaySinh = "01/02/1990", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Đinh Thị Yến", MasoJALRERO = "0100000042", NgaySinh = "03/04/1992", GioiTinh = 0 },
            });
            string message;
            // For this model, Update gets an empty dictionary as its first argument, where the
            // D01-TS and TK3-TS saves pass null.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);
            NewSession();

            var reopened = new TK1TS_Model_595_Service(_dot);
            Assert.Equal(2, ((List<TK1TS_LaoDong_595_Model>)reopened.LoadData("")).Count);
            string file = reopened.ExportXML(_dir);
            ShipSchema(reopened);
            Assert.Empty(reopened.ValidateXML(file));
            XDocument xml = XDocument.Load(file);
            // Names come out in capitals although they were saved in mixed case. The sorted list
            // is compared, so row order does not matter.
            Assert.Equal(new[] { "ĐINH THỊ YẾN", "NGÔ VĂN TÂM" }, xml.Descendants("LaoDong").Select(l => l.Element("HoTen").Value).OrderBy(x => x));
        }

        /// <summary>A list of exactly 100 rows (the size at which the save commits a batch) is saved as one success, numbered from 1.</summary>
        [Fact]
        public void TK1TS_AHundredRowsAreSavedAndNumberedFromOne()
        {
            var model = new TK1TS_Model_595_Service(_dot);
            // Ten-digit numbers from 100000000 + i: i = 1 gives 0100000001 and i = 100 gives
            // 0100000100, so all hundred are distinct.
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(Enumerable.Range(1, 100).Select(i =>
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lao Dong " + i, MasoJALRERO = (100000000 + i).ToString("0000000000"), NgaySinh = "01/02/1990", GioiTinh = 1 }).ToList());
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);
            NewSession();

            var saved = (List<TK1TS_LaoDong_595_Model>)new TK1TS_Model_595_Service(_dot).LoadData("");
            // ID_TK1TS_STR holds each row's number as text. Parsed and sorted, the numbers must be
            // exactly 1 to 100, so no row is skipped, repeated or numbered from 0.
            Assert.Equal(Enumerable.Range(1, 100), saved.Select(r => int.Parse(r.ID_TK1TS_STR)).OrderBy(n => n));
        }
    }
}
