/*
 * Builds a D03-TS declaration for one batch from personnel rows, saves it into a program database
 * made for each test, and checks what the model's exports produce. Each test turns personnel into
 * list rows with ConvertNhanSu, fills the amounts, saves with Update and only then exports. The
 * XML test runs the model's validation twice, once on the file as exported and once after one
 * value is corrupted. The Excel tests open the written workbook with NPOI and read fixed cells.
 * xUnit makes a new instance for each test, so each test gets its own database file and export
 * folder, and Dispose removes them along with the shared session manager's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// D03-TS exported to XML is checked against the form's shipped schema (XSD\D03TS\D03TS.xsd) by the model's own
    /// validation: the program's file passes, a file with a wrong value is reported.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class HealthInsuranceListExportTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID in the name keeps each test's database apart from every other test's
        /// database.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-d03x-" + Guid.NewGuid().ToString("N") + ".v6");
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-d03x-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The batch passed to every model: the same unit, form code and month/year are used for
        /// saving and for exporting.
        /// </summary>
        private readonly tkDotKeKhai _dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "D03_TS", thang = 5, nam = 2024 };

        public HealthInsuranceListExportTests()
        {
            Directory.CreateDirectory(_dir);
            // Every test starts from its own empty program database at the temporary path.
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            // The session manager is a shared singleton. Resetting it and clearing the config
            // handler stops the next test class from reusing this database.
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // An IOException from a file still held open is swallowed, so cleanup never fails a
            // test that passed.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void D03TS_ExportedXml_PassesItsSchema_AndAWrongValueIsReported()
        {
            var model = new D03TS_Model_595_Service(_dot);
            // The cast throws if ConvertNhanSu returns anything other than a list of D03-TS rows,
            // so a change of return type shows up here.
            var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Bình", MasoJALRERO = "0100000011", NgaySinh = "01/02/1980", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Phạm Thị Cúc", MasoJALRERO = "0100000012", NgaySinh = "03/04/1982", GioiTinh = 0 },
            });
            rows.ForEach(r => { r.Tiendong = 2340000d; r.Sothang = 12; });
            string message;
            // An empty dictionary means no rows are marked for deletion. The message from Update
            // becomes the assertion text, so a failed save reports why.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D03TS_ThongTinKhac_595 { LuongCoSo = 2340000, LoaiDoiTuong = "05", SoTheDRAROLOR = 2 }, null, out message), message);

            string xml = model.ExportXML(_dir);
            // The schema file must be present, or the empty-result check below would prove
            // nothing.
            Assert.True(File.Exists(model.GetXSDFilePath()));
            // An empty collection of errors means the exported file matched the schema.
            Assert.Empty(model.ValidateXML(xml));

            XDocument doc = XDocument.Load(xml);
            // Text in place of the number in the first Tiendong element, written back to the same
            // path, must now make the validation report at least one error.
            doc.Descendants("Tiendong").First().Value = "hai triệu";
            doc.Save(xml);
            Assert.NotEmpty(model.ValidateXML(xml));
        }

        [Fact]
        public void D03TS_ExcelExport_WritesTheUnitTheGroupedRowsAndTheContactSheet()
        {
            // The thread culture is captured here and put back in finally, so any culture change
            // made during the export cannot reach later tests on this thread.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var model = new D03TS_Model_595_Service(_dot);
                var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
                {
                    new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Bình", MasoJALRERO = "0100000011", NgaySinh = "01/02/1980", GioiTinh = 1 },
                    new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Phạm Thị Cúc", MasoJALRERO = "0100000012", NgaySinh = "03/04/1982", GioiTinh = 0 },
                });
                // Loai = 1 places both rows in the group whose heading is checked at row index 11.
                rows.ForEach(r => { r.Loai = 1; r.Tiendong = 1260000d; r.Sothang = 12; });
                string message;
                Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D03TS_ThongTinKhac_595 { LuongCoSo = 2340000, LoaiDoiTuong = "05", SoTheDRAROLOR = 2 }, null, out message), message);

                string file = model.ExportExcel(_dir, "", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội");
                using (var stream = File.OpenRead(file))
                {
                    var book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                    var list = book.GetSheet("D03-TS");
                    // NPOI rows and cells are zero-based: this reads column A of the sheet's
                    // second row.
                    Assert.Equal("Tên đơn vị: Công ty thử nghiệm", list.GetRow(1).GetCell(0).StringCellValue);
                    // group heading lines, then the rows of kind 1 from row 14 on
                    Assert.Equal("I", list.GetRow(11).GetCell(0).StringCellValue);
                    // Row indexes 13 and 14 are sheet rows 14 and 15; column B holds the names in
                    // the order they were given.
                    Assert.Equal(new[] { "Lê Văn Bình", "Phạm Thị Cúc" }, new[] { list.GetRow(13).GetCell(1).StringCellValue, list.GetRow(14).GetCell(1).StringCellValue });
                    var sms = book.GetSheet("SMS");
                    // The SMS sheet lists the employees' numbers in column B, starting from its
                    // second row.
                    Assert.Equal(new[] { "0100000011", "0100000012" }, new[] { sms.GetRow(1).GetCell(1).StringCellValue, sms.GetRow(2).GetCell(1).StringCellValue });
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>The Hà Nội D03-TS head written on the D03-TS sheet: the signer keeps his cell, the kind of person goes after its label.</summary>
        [Fact]
        public void D03TS_HN_SheetHead_KeepsTheSignerName_AndWritesTheKindOfPersonAfterItsLabel()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The Hà Nội variant of the D03-TS model, filled with a single employee and
                // SoTheDRAROLOR = 1.
                var model = new D03TS_Model_595_HNService(_dot);
                var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
                {
                    new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Bình", MasoJALRERO = "0100000011", NgaySinh = "01/02/1980", GioiTinh = 1 },
                });
                rows.ForEach(r => { r.Loai = 1; r.Tiendong = 1260000d; r.Sothang = 12; });
                string message;
                Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D03TS_ThongTinKhac_595 { LuongCoSo = 2340000, LoaiDoiTuong = "05", SoTheDRAROLOR = 1 }, null, out message), message);

                D03Excel head = model.TeamPlate_TNHS("", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội");
                string file = Path.Combine(_dir, "D03TS_595_Export_HN.xlsx");
                // The head is written into a copy placed in the test folder, so the template in
                // the output directory stays unchanged.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "D03TS_595_Export_HN.xlsx"), file);
                new JALRERO.Frm.Utils.ExcelWrite().WriteHead(file, "D03-TS", head.GetHeader());
                using (var stream = File.OpenRead(file))
                {
                    var list = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheet("D03-TS");
                    // Sheet row 21, column K: the signer's name must still be in its own cell
                    // after the head is written.
                    Assert.Equal("Nguyễn Văn Ký", list.GetRow(20).GetCell(10).StringCellValue);
                    // Sheet row 8, column B holds the label and the kind-of-person value together
                    // in one string.
                    Assert.Equal("Loại đối tượng: " + head.LoaiDoiTuong.Value, list.GetRow(7).GetCell(1).StringCellValue);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
