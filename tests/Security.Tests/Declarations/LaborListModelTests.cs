/*
 * Runs the D02-TS, D03-TS and D05-TS list models through the same cycle against a database made
 * for each test. A model saves rows with Update, NewSession closes the NHibernate session, and a
 * fresh model built from the same batch reloads them with LoadData and LoadInfo. The reloaded rows
 * are then saved again and reloaded once more, to show that a save updates the stored rows instead
 * of adding copies. Finally the list is exported to XML and, in most tests, checked with the
 * model's ValidateXML after DeclarationModelTests.ShipSchema has placed the schema. Other tests
 * cover reading a dossier back, saving a hundred rows, the Excel subtotal and sheets, a model
 * resolved from the container, and keeping each row's TK1 kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// D02-TS (increase/decrease list), D03-TS (health-insurance-only list) and D05-TS (voluntary insurance list) of a batch: rows picked from personnel,
    /// saved in the program's database, reloaded by a fresh model, saved again in place and exported to XML.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class LaborListModelTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-d02-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// The trailing separator matters: the dossier path is built by plain concatenation, and
        /// the D05 export trims the separator off before use.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-d02-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// The batch shared by the D02, D03 and D05 models in this class. Rows are stored and found
        /// again under this batch.
        /// </summary>
        private readonly tkDotKeKhai _dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "600", thang = 5, nam = 2024 };

        public LaborListModelTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Closing the session drops NHibernate's first-level cache, so the next LoadData reads
        /// from the database file instead of returning the objects just saved.
        /// </summary>
        private static void NewSession()
        {
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
        }

        [Fact]
        public void D02TS_RowsFromPersonnelAreSavedReloadedUpdatedAndExported()
        {
            var model = new D02TS_Model_595_Service(_dot);
            // A new batch has no saved rows yet, so Hasdata must be false before the first Update.
            Assert.False(model.Hasdata("", "", ""));
            var picked = new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002", NgaySinh = "03/04/1992", GioiTinh = 0 },
            };
            var rows = (List<D02TS_LaoDong_595_Model>)model.ConvertNhanSu(picked);
            // The two PA values are checked again in the exported XML, tying each row to its own
            // value through the save and reload.
            rows[0].PA = "TM";
            rows[1].PA = "GH";
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);
            NewSession();

            var reopened = new D02TS_Model_595_Service(_dot);
            var saved = (List<D02TS_LaoDong_595_Model>)reopened.LoadData("");
            // Names are sorted before comparing because LoadData does not promise any order.
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, saved.Select(r => r.HoTen).OrderBy(x => x));
            // each row points at the employee saved (or found) in personnel
            var personnel = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
            // Every saved row's ID_LaoDong_595 must resolve to a personnel record with the same
            // name, which shows that Update also stored or matched the employee in personnel.
            Assert.All(saved, r => Assert.Equal(r.HoTen, personnel.Getbykey(r.ID_LaoDong_595).HoTen));
            // The SoTheDRAROLOR value passed with the first save must come back through LoadInfo
            // on a new model.
            Assert.Equal(2, ((D02TS_ThongTinKhac_595)reopened.LoadInfo()).SoTheDRAROLOR);
            Assert.True(reopened.Hasdata("", "", ""));

            // The reloaded rows are saved again in place.
            saved.Single(r => r.HoTen == "Nguyễn Văn An").Ghichu = "Phương án TM.";
            // The reloaded rows carry their stored identities, so this save must change them in
            // place. The count of 2 checked below proves no duplicates were added.
            Assert.True(reopened.Update(new Dictionary<int, List<Guid>>(), saved, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);
            NewSession();
            var last = (List<D02TS_LaoDong_595_Model>)new D02TS_Model_595_Service(_dot).LoadData("");
            Assert.Equal(2, last.Count);
            Assert.Equal("Phương án TM.", last.Single(r => r.HoTen == "Nguyễn Văn An").Ghichu);

            // A fresh model with only the batch set, so the export has to read the rows from the
            // database.
            var exporter = new D02TS_Model_595_Service(_dot);
            string file = exporter.ExportXML(_dir);
            // The schema is put in place through the shared helper before ValidateXML runs.
            DeclarationModelTests.ShipSchema(exporter);
            Assert.Empty(exporter.ValidateXML(file));
            XDocument xml = XDocument.Load(file);
            // ToDictionary throws on a repeated name, so this line also checks that each employee
            // appears once in the file.
            var exported = xml.Descendants("LaoDong").ToDictionary(l => l.Element("HoTen").Value);
            Assert.Equal(2, exported.Count);
            Assert.Equal("TM", exported["Nguyễn Văn An"].Element("PA").Value);
            Assert.Equal("GH", exported["Trần Thị Hoa"].Element("PA").Value);
        }
    
        [Fact]
        public void D03TS_RowsAreSavedReloadedSavedAgainInPlaceAndExported()
        {
            var model = new D03TS_Model_595_Service(_dot);
            var picked = new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Bình", MasoJALRERO = "0100000011", NgaySinh = "01/02/1980", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Phạm Thị Cúc", MasoJALRERO = "0100000012", NgaySinh = "03/04/1982", GioiTinh = 0 },
            };
            var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(picked);
            for (int i = 0; i < rows.Count; i++)
            {
                // The participant numbers run 1 and 2 in list order. The first row pays 1800000
                // and the second 1260000.
                rows[i].NguoiThamGiaDRAROLORSo = i + 1;
                rows[i].Tiendong = i == 0 ? 1800000d : 1260000d;
                rows[i].Sothang = 12;
            }
            var info = new D03TS_ThongTinKhac_595 { LuongCoSo = 1800000, LoaiDoiTuong = "HGD", SoTheDRAROLOR = 2 };
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, info, null, out message), message);
            NewSession();

            var reopened = new D03TS_Model_595_Service(_dot);
            var saved = (List<D03TS_LaoDong_595_Model>)reopened.LoadData("");
            Assert.Equal(new[] { "Lê Văn Bình", "Phạm Thị Cúc" }, saved.Select(r => r.HoTen).OrderBy(x => x));
            // LuongCoSo is compared as an unsigned long (the ul suffix), so Assert.Equal compares
            // values of the same type.
            Assert.Equal(1800000ul, ((D03TS_ThongTinKhac_595)reopened.LoadInfo()).LuongCoSo);

            // Saving the reloaded rows updates them: no second copy of the household.
            saved.Single(r => r.HoTen == "Phạm Thị Cúc").Ghichu = "Người thứ 2";
            // The same info object is saved again. Only the note of the second person changes.
            Assert.True(reopened.Update(new Dictionary<int, List<Guid>>(), saved, info, null, out message), message);
            NewSession();
            var last = (List<D03TS_LaoDong_595_Model>)new D03TS_Model_595_Service(_dot).LoadData("");
            Assert.Equal(2, last.Count);
            Assert.Equal("Người thứ 2", last.Single(r => r.HoTen == "Phạm Thị Cúc").Ghichu);

            XDocument xml = XDocument.Load(new D03TS_Model_595_Service(_dot).ExportXML(_dir));
            var exported = xml.Descendants("LaoDong").ToDictionary(l => l.Element("HoTen").Value);
            Assert.Equal(2, exported.Count);
            // The amount 1260000d is written as the plain integer text "1260000", without a
            // decimal part.
            Assert.Equal("1260000", exported["Phạm Thị Cúc"].Element("Tiendong").Value);
        }

        /// <summary>D03-TS read back from a dossier (the form's file read): the rows of the file, and no blank row before them.</summary>
        [Fact]
        public void D03TS_DossierRead_GivesItsRowsOnly()
        {
            var model = new D03TS_Model_595_Service(_dot);
            var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Bình", MasoJALRERO = "0100000011", NgaySinh = "01/02/1980", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Phạm Thị Cúc", MasoJALRERO = "0100000012", NgaySinh = "03/04/1982", GioiTinh = 0 },
            });
            string message;
            // No amounts are set here, because this test only looks at the names read back.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D03TS_ThongTinKhac_595 { LuongCoSo = 1800000, SoTheDRAROLOR = 2 }, null, out message), message);
            string dossier = _dir + "hoso.xml";
            // The dossier wraps the exported D03-TS XML, Base64-encoded, in NoiDungFile under a
            // FileToKhai whose MaToKhai is D03-TS. This is the layout ImportXML is given to read.
            File.WriteAllText(dossier, "<Hoso><NoiDung><ThongTinHoSo><MaThuTuc>D03_TS</MaThuTuc><ToKhais><FileToKhai><MaToKhai>D03-TS</MaToKhai><NoiDungFile>"
                + Convert.ToBase64String(File.ReadAllBytes(new D03TS_Model_595_Service(_dot).ExportXML(_dir))) + "</NoiDungFile></FileToKhai></ToKhais></ThongTinHoSo></NoiDung></Hoso>");

            // ImportXML returns a list of objects. Element 1 holds the list rows read from the
            // embedded file.
            var read = (List<object>)new D03TS_Model_595_Service(_dot).ImportXML(dossier, null, false);

            // A null name sorts as an empty string, so a blank row would come first and break the
            // match with the two names.
            Assert.Equal(new[] { "Lê Văn Bình", "Phạm Thị Cúc" }, ((List<D03TS_LaoDong_595_Model>)read[1]).Select(r => r.HoTen).OrderBy(x => x ?? ""));
        }
    
        [Fact]
        public void D02TS_AListOfAHundredRowsIsSavedWhole()
        {
            var model = new D02TS_Model_595_Service(_dot);
            // Ten-digit zero-padded numbers: for i = 1, 100000201 becomes "0100000201". That gives
            // a hundred distinct numbers.
            var rows = (List<D02TS_LaoDong_595_Model>)model.ConvertNhanSu(Enumerable.Range(1, 100).Select(i =>
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Người " + i, MasoJALRERO = (100000200 + i).ToString("0000000000"), NgaySinh = "01/02/1980", GioiTinh = 1 }).ToList());
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595(), null, out message), message);
            NewSession();
            // All 100 rows must come back after the session is closed, not just part of the list.
            Assert.Equal(100, ((List<D02TS_LaoDong_595_Model>)new D02TS_Model_595_Service(_dot).LoadData("")).Count);
        }
    
        /// <summary>The Excel subtotal of the increase sums the salaries given: a row without one left it blank.</summary>
        [Fact]
        public void D02TS_ExcelSubtotal_SumsTheSalariesGiven_WhenARowHasNone()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var model = new D02TS_Model_595_Service(_dot);
                var rows = (List<D02TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
                {
                    new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", Loai = 1 },
                    new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002", Loai = 1 },
                });
                // Only the first row gets a salary. The second is left without one.
                rows[0].TienLuong = 5000000d;
                string message;
                Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595(), null, out message), message);
                using (var stream = File.OpenRead(model.ExportExcel(_dir, "", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội")))
                {
                    // Row index 17 is sheet row 18, the subtotal line of the increase group.
                    var total = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheet("Sheet1").GetRow(17);
                    Assert.Equal("Mức lương theo hợp đồng lao động", total.GetCell(1).StringCellValue);
                    // The subtotal in column E equals the one salary given: the row without a
                    // salary adds nothing and does not blank the total.
                    Assert.Equal(5000000d, total.GetCell(4).NumericCellValue);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void D03TS_AListOfAHundredRowsIsSavedWhole()
        {
            var model = new D03TS_Model_595_Service(_dot);
            var rows = (List<D03TS_LaoDong_595_Model>)model.ConvertNhanSu(Enumerable.Range(1, 100).Select(i =>
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Người " + i, MasoJALRERO = (100000100 + i).ToString("0000000000"), NgaySinh = "01/02/1980", GioiTinh = 1 }).ToList());
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D03TS_ThongTinKhac_595 { LuongCoSo = 1800000, LoaiDoiTuong = "HGD" }, null, out message), message);
            NewSession();
            Assert.Equal(100, ((List<D03TS_LaoDong_595_Model>)new D03TS_Model_595_Service(_dot).LoadData("")).Count);
        }
    
        [Fact]
        public void D05TS_ModelFromTheContainerSavesReloadsAndExports()
        {
            // The screen takes its model from the container and hands it the batch.
            var model = FX.Core.IoC.Container.Resolve<D05TS_Model_595_Service>();
            // Each Resolve returns a new instance, so two screens never share one model's state.
            Assert.NotSame(model, FX.Core.IoC.Container.Resolve<D05TS_Model_595_Service>());
            // A model from the container has no batch until one is assigned, and it must be set
            // before ConvertNhanSu and Update.
            model.dot_ke_khai = _dot;
            var rows = (List<D05TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Đỗ Văn Dũng", MasoJALRERO = "0100000021", NgaySinh = "01/02/1985", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Vũ Thị Mai", MasoJALRERO = "0100000022", NgaySinh = "03/04/1987", GioiTinh = 0 },
            });
            // Every row gets the same amount and start month, so the exported MucTien values can
            // be compared in document order.
            rows.ForEach(r => { r.MucTien = 1500000; r.TuThang = "05/2024"; });
            string message;
            // SoSoJALRERO is saved as 2 here and as 3 on the second save, to show that the later
            // value replaces the earlier one.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D05TS_ThongTinKhac_595 { SoSoJALRERO = 2 }, null, out message), message);
            NewSession();

            var reopened = new D05TS_Model_595_Service(_dot);
            var saved = (List<D05TS_LaoDong_595_Model>)reopened.LoadData("");
            // Both sides are sorted, because neither the expected list nor LoadData is in a fixed
            // order.
            Assert.Equal(new[] { "Vũ Thị Mai", "Đỗ Văn Dũng" }.OrderBy(x => x), saved.Select(r => r.HoTen).OrderBy(x => x));
            Assert.Equal(2, ((D05TS_ThongTinKhac_595)reopened.LoadInfo()).SoSoJALRERO);
            Assert.True(reopened.Update(new Dictionary<int, List<Guid>>(), saved, new D05TS_ThongTinKhac_595 { SoSoJALRERO = 3 }, null, out message), message);
            NewSession();
            // Saving the reloaded rows a second time still leaves exactly two rows.
            Assert.Equal(2, ((List<D05TS_LaoDong_595_Model>)new D05TS_Model_595_Service(_dot).LoadData("")).Count);

            var exporter = new D05TS_Model_595_Service(_dot);
            // This export is given the folder without its trailing separator.
            string file = exporter.ExportXML(_dir.TrimEnd(Path.DirectorySeparatorChar));
            DeclarationModelTests.ShipSchema(exporter);
            Assert.Empty(exporter.ValidateXML(file));
            XDocument xml = XDocument.Load(file);
            // The exported header carries 3, the value from the second save, and appears only
            // once.
            Assert.Equal("3", xml.Descendants("SoSoJALRERO").Single().Value);
            Assert.Equal(new[] { "1500000", "1500000" }, xml.Descendants("LaoDong").Select(l => l.Element("MucTien").Value));

            // The Excel export writes the unit and every row on the sheet of those who pay themselves.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                string xls = new D05TS_Model_595_Service(_dot).ExportExcel(_dir, "", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội");
                using (var stream = File.OpenRead(xls))
                {
                    var book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                    // Column A of the TEMP_MAU sheet's second row holds the unit name passed to
                    // ExportExcel.
                    Assert.Equal("Công ty thử nghiệm", book.GetSheet("TEMP_MAU").GetRow(1).GetCell(0).StringCellValue);
                    var nhom = book.GetSheet("Nhom02");
                    // The Nhom02 sheet lists the two people in column C of sheet rows 2 and 3.
                    // They are sorted before comparing because their order is not fixed.
                    Assert.Equal(new[] { "Vũ Thị Mai", "Đỗ Văn Dũng" }.OrderBy(x => x), new[] { 1, 2 }.Select(r => nhom.GetRow(r).GetCell(2).StringCellValue).OrderBy(x => x));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    
        [Fact]
        public void D02TS_WithTK1_KeepsEachRowsTK1KindAcrossSaves()
        {
            // The D02-TS model with the TK1-TS option, which saves a TK1 record with each row.
            var model = new D02TS_OptionTK1TS_Model_595_Service(_dot);
            var rows = (List<D02TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Hoàng Văn Nam", MasoJALRERO = "0100000031", NgaySinh = "01/02/1991", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Bùi Thị Lan", MasoJALRERO = "0100000032", NgaySinh = "03/04/1993", GioiTinh = 0 },
            });
            rows[0].Tk1_Save = true;   // a new TK1-TS registration
            rows[1].Tk1_Save = false;  // a change of one already registered
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595(), null, out message), message);
            NewSession();

            var saved = (List<D02TS_LaoDong_595_Model>)new D02TS_OptionTK1TS_Model_595_Service(_dot).LoadData("");
            Assert.True(saved.Single(r => r.HoTen == "Hoàng Văn Nam").Tk1_Save);
            Assert.False(saved.Single(r => r.HoTen == "Bùi Thị Lan").Tk1_Save);
            // Every row got a TK1 record with a non-empty ID on the first save.
            Assert.All(saved, r => Assert.NotEqual(Guid.Empty, r.IDTk1));

            // Turning the kind round on a second save updates the same TK1-TS rows.
            saved.ForEach(r => r.Tk1_Save = !r.Tk1_Save);
            // The first model object is reused to save the reloaded rows with their kinds flipped.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), saved, new D02TS_ThongTinKhac_595(), null, out message), message);
            NewSession();
            var again = (List<D02TS_LaoDong_595_Model>)new D02TS_OptionTK1TS_Model_595_Service(_dot).LoadData("");
            Assert.Equal(2, again.Count);
            Assert.False(again.Single(r => r.HoTen == "Hoàng Văn Nam").Tk1_Save);
            Assert.True(again.Single(r => r.HoTen == "Bùi Thị Lan").Tk1_Save);
            // The set of TK1 IDs is the same after the second save, so the existing TK1 records
            // were updated rather than replaced.
            Assert.Equal(saved.Select(r => r.IDTk1).OrderBy(x => x), again.Select(r => r.IDTk1).OrderBy(x => x));

            // The dossier exports D02-TS-TK1 through its own model, checked by the D02-TS schema.
            var exporter = new D02TS_TK1TS_Model_595_Service(_dot);
            string file = exporter.ExportXML(_dir);
            DeclarationModelTests.ShipSchema(exporter);
            Assert.Empty(exporter.ValidateXML(file));
            // Both stored rows appear as LaoDong elements in the exported file.
            Assert.Equal(2, XDocument.Load(file).Descendants("LaoDong").Count());
        }
    }
}
