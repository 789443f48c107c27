/*
 * Exercises the claim-list services for the C70aHD and M01BHSB forms directly, without screens.
 * Each test saves rows with Update into its own database file, then calls NewSession so that
 * LoadData and LoadInfo read them back in a fresh session. Some tests also export the rows, either
 * to XML checked against the model's XSD or to Excel. The constructor creates the export folder
 * and opens the database. Dispose resets the shared session manager and removes both the database
 * and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Claims
{
    /// <summary>
    /// The claim lists of a batch: rows saved through their model in the program's own database, read back in a new
    /// session and exported to the XML the batch sends.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class ClaimTests : IDisposable
    {
        /// <summary>
        /// The database and the export folder get separate GUIDs, so each test instance has its own
        /// of both.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-claim-" + Guid.NewGuid().ToString("N") + ".v6");
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-claim-" + Guid.NewGuid().ToString("N"));
        private readonly tkDotKeKhai _batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", thang = 5, nam = 2024 };

        public ClaimTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // An IOException from either delete is ignored, so cleanup never fails a test.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static void NewSession()
        {
            // Closing the session on the services' default factory path makes the next load open a
            // new session. Rows then come from the database, not from objects the save's session
            // still holds.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
        }

        private static C70aHD_595_Model C70aRow(string name, string number, string cheDo, string deNghi)
        {
            // Every row covers 06/05 to 10/05/2024, five dates counted inclusively, and gives 5 as
            // its days. Name, number, regime and claim type vary per call.
            return new C70aHD_595_Model
            {
                HoTen = name, SoSoJALREROHienCo = number, LoaiCheDo = cheDo, LoaiDeNghi = deNghi,
                TuNgayDonViDeNghi = "06/05/2024", DenNgayDonViDeNghi = "10/05/2024", SoNgayDonViDeNghi = 5
            };
        }

        [Fact]
        public void C70a_TwoEmployees_SavedReopenedAndExportedByRegime()
        {
            var model = new C70aHD_Model_595_Service(_batch);
            var rows = new List<C70aHD_595_Model>
            {
                C70aRow("Nguyen Van Om", "0101000001", "1", "1"),
                C70aRow("Tran Thi Sinh", "0101000002", "2", "1")
            };
            // The extra information is saved alongside the rows and read back through LoadInfo.
            var info = new C70aHD_ThongTinKhac_595 { SoDienThoai = "0243123456" };
            string message;
            // The arguments are an empty dictionary, the rows, the extra information and null. The
            // out message explains any failure in the assertion.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, info, null, out message), message);

            NewSession();
            model = new C70aHD_Model_595_Service(_batch);
            var saved = (List<C70aHD_595_Model>)model.LoadData("");
            Assert.Equal(new[] { "Nguyen Van Om", "Tran Thi Sinh" }, saved.Select(r => r.HoTen).OrderBy(n => n));
            Assert.Equal("0243123456", ((C70aHD_ThongTinKhac_595)model.LoadInfo()).SoDienThoai);

            // The folder is passed with a trailing separator, and ExportXML returns the path of
            // the file it wrote.
            string file = model.ExportXML(_dir + Path.DirectorySeparatorChar);
            // The XSD named by GetXSDFilePath is copied beside the test host before ValidateXML
            // runs, and ValidateXML is expected to return no errors.
            DossierExportTests.ShipBesideTestHost(model.GetXSDFilePath());
            Assert.Empty(model.ValidateXML(file));
            XElement xml = XElement.Load(file);
            XElement phatSinh = xml.Element("NoiDung").Element("PhatSinh");
            // Rows are grouped by regime under NoiDung/PhatSinh: LoaiCheDo 1 goes to CheDoOmDau
            // and LoaiCheDo 2 to CheDoThaiSan.
            Assert.Equal("Nguyen Van Om", (string)phatSinh.Element("CheDoOmDau").Element("LaoDong").Element("HoTen"));
            Assert.Equal("Tran Thi Sinh", (string)phatSinh.Element("CheDoThaiSan").Element("LaoDong").Element("HoTen"));
        }

        [Fact]
        public void C70a_AHundredEmployees_AreSavedAndTheSaveSucceeds()
        {
            var model = new C70aHD_Model_595_Service(_batch);
            // Each number is "0101" plus i padded to six digits, so every number is distinct; for
            // example, i = 7 gives "0101000007".
            var rows = Enumerable.Range(1, 100).Select(i => C70aRow("Nguoi " + i, "0101" + i.ToString("000000"), "1", "1")).ToList();
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);

            NewSession();
            Assert.Equal(100, ((List<C70aHD_595_Model>)new C70aHD_Model_595_Service(_batch).LoadData("")).Count);
        }

        [Fact]
        public void C70aTD_AHundredEmployees_AreSavedAndTheSaveSucceeds()
        {
            var rows = Enumerable.Range(1, 100).Select(i => C70aRow("Nguoi " + i, "0102" + i.ToString("000000"), "1", "1")).ToList();
            string message;
            // Rows are saved through the TD service but counted through the plain service for the
            // same batch. The count shows that both services work on the same stored rows.
            Assert.True(new C70aHD_Model_595_TD_Service(_batch).Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);

            NewSession();
            Assert.Equal(100, ((List<C70aHD_595_Model>)new C70aHD_Model_595_Service(_batch).LoadData("")).Count);
        }

        [Fact]
        public void C70a_ExcelExport_WritesTheUnitAndTheEmployeesIntoItsTemplate()
        {
            // the export reads the benefit look-up lists from the reference-list database the program's start makes
            NHibernateSessionManager.Instance.Reset();
            JALRERO.Frm.Bootstrapper.InitializeDanhMuc();
            JALRERO.Frm.Bootstrapper.InitializeNhibernate(_db);
            var model = new C70aHD_Model_595_Service(_batch);
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), new List<C70aHD_595_Model> { C70aRow("Nguyen Van Om", "0101000001", "1", "1") },
                new C70aHD_ThongTinKhac_595 { MaHoSo_595 = "HS-01" }, null, out message), message);

            // The arguments are the folder with a trailing separator, two empty strings, the
            // unit's name and code, an empty string, a person's name and a place.
            string file = model.ExportExcel(_dir + Path.DirectorySeparatorChar, "", "", "Cong ty thu nghiem", "TA0001A", "", "Nguyen Van Ky", "Ha Noi");
            // named as the form is in the catalogue of forms (NameToKhai)
            Assert.Equal(Path.Combine(_dir, "C70a-HD.xls"), file);
            using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets["70A-HD"];
                // The unit's name is expected in A2 and the MaHoSo_595 saved with the rows in B7.
                Assert.Equal("Cong ty thu nghiem", sheet.Cells["A2"].Text);
                Assert.Equal("HS-01", sheet.Cells["B7"].Text);
                // The employee's name is looked for in column 2, from row 13 on.
                Assert.Contains("Nguyen Van Om", Enumerable.Range(13, sheet.Dimension.End.Row).Select(r => sheet.Cells[r, 2].Text));
            }
        }

        [Fact]
        public void M01B_HundredRows_SavedInOneGo()
        {
            // the save commits every 100 rows; a list of exactly 100 rows is then saved and reported saved
            var rows = Enumerable.Range(1, 100).Select(i => new M01BHSB_595_Model { HoTen = "Nguyen Van " + i, SoSoJALREROHienCo = (101000000 + i).ToString("0000000000"), LoaiCheDo = "1", TongSoNgay = 1 }).ToList();
            string message;
            Assert.True(new M01BHSB_Model_595_Service(_batch).Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);

            NewSession();
            Assert.Equal(100, ((List<M01BHSB_595_Model>)new M01BHSB_Model_595_Service(_batch).LoadData("")).Count);
        }

        [Fact]
        public void M01B_TwoEmployees_SavedReopenedAndExportedByPart()
        {
            var model = new M01BHSB_Model_595_Service(_batch);
            var rows = new List<M01BHSB_595_Model>
            {
                new M01BHSB_595_Model { HoTen = "Le Van Om", SoSoJALREROHienCo = "0101000003", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024", TongSoNgay = 3 },
                new M01BHSB_595_Model { HoTen = "Pham Thi Con", SoSoJALREROHienCo = "0101000004", LoaiCheDo = "8", LyDoDieuChinh = "Sai ngay sinh con", TongSoNgay = 1 }
            };
            string message;
            // The regime-8 row has no dates, only an adjustment reason.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new M01BHSB_ThongTinKhac_595 { SoDienThoai = "0243654321" }, null, out message), message);

            NewSession();
            model = new M01BHSB_Model_595_Service(_batch);
            var saved = (List<M01BHSB_595_Model>)model.LoadData("");
            Assert.Equal(new[] { "Le Van Om", "Pham Thi Con" }, saved.Select(r => r.HoTen).OrderBy(n => n));
            Assert.Equal("0243654321", ((M01BHSB_ThongTinKhac_595)model.LoadInfo()).SoDienThoai);

            string file = model.ExportXML(_dir + Path.DirectorySeparatorChar);
            DossierExportTests.ShipBesideTestHost(model.GetXSDFilePath());
            Assert.Empty(model.ValidateXML(file));
            XElement xml = XElement.Load(file);
            XElement noiDung = xml.Element("NoiDung");
            Assert.Equal("Le Van Om", (string)noiDung.Element("PhatSinh").Element("CheDoOmDau").Element("LaoDong").Element("HoTen"));
            // The LoaiCheDo 1 row is exported under PhatSinh/CheDoOmDau. The LoaiCheDo 8 row
            // carries an adjustment reason and goes under DieuChinh/CheDoThaiSan.
            Assert.Equal("Pham Thi Con", (string)noiDung.Element("DieuChinh").Element("CheDoThaiSan").Element("LaoDong").Element("HoTen"));
        }
    }
}
