/*
 * Tests the Hà Nội D02-TS model services without screens. Rows are built from personnel records by
 * ConvertNhanSu, written with Update, then read back by a new service instance after the session
 * is closed, and finally exported to XML or Excel. Each test instance gets its own database file
 * and output folder; Dispose resets the shared session manager and removes both. A new service per
 * phase, with NewSession between phases, makes each read come from stored data. The TK1 test also
 * checks the companion TK1-TS rows through the IoC container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The Hà Nội D02-TS models (procedures D02_TS_HN, D02_TK1_TS_HN and MS1_HN): rows picked from personnel, saved in the
    /// program's database, reloaded by a fresh model of the batch, saved again in place and exported to XML.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class HaNoiDeclarationTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-hn-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// The folder path ends with a separator character; the constructor creates the folder and
        /// Dispose deletes it with its contents.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-hn-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// A single batch per test: every service instance built on it addresses the same stored
        /// batch through its ID.
        /// </summary>
        private readonly tkDotKeKhai _dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "D02_TS_HN", thang = 5, nam = 2024 };

        public HaNoiDeclarationTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // Both deletes share one try, so an IOException on the file also skips deleting the
            // folder.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Closing the session for nsLaoDong's config path drops its cached entities, so the next
        /// load reads from the file.
        /// </summary>
        private static void NewSession()
        {
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
        }

        /// <summary>
        /// Each call makes fresh GUIDs, so two calls give distinct people with the same names,
        /// numbers and birth dates.
        /// </summary>
        private static List<NsLaoDongModel> TwoEmployees()
        {
            return new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002", NgaySinh = "03/04/1992", GioiTinh = 0 },
            };
        }

        [Fact]
        public void D02TS_HN_RowsAreSavedReloadedSavedAgainInPlaceAndExported()
        {
            var model = new D02TS_Model_595_HNService(_dot);
            // The store is empty before any save; the check at the end of the section expects true
            // after it.
            Assert.False(model.Hasdata("", "", ""));
            var rows = (List<D02TS_LaoDong_595_HN_Model>)model.ConvertNhanSu(TwoEmployees());
            rows[0].PA = "TM";
            rows[1].PA = "GH";
            rows[1].SoDienThoai = "0912345678";
            string message;
            // The message out-parameter is used as the assertion text, so a failed Update shows
            // its reason.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);
            NewSession();

            var reopened = new D02TS_Model_595_HNService(_dot);
            var saved = (List<D02TS_LaoDong_595_HN_Model>)reopened.LoadData("", false);
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, saved.Select(r => r.HoTen).OrderBy(x => x));
            Assert.Equal("0912345678", saved.Single(r => r.HoTen == "Trần Thị Hoa").SoDienThoai);
            // The header's card count round-trips through LoadInfo, separate from the rows.
            Assert.Equal(2, ((D02TS_ThongTinKhac_595)reopened.LoadInfo()).SoTheDRAROLOR);
            Assert.True(reopened.Hasdata("", "", ""));

            // the reloaded rows (and the batch's header) are saved again in place
            saved.Single(r => r.HoTen == "Nguyễn Văn An").Ghichu = "Phương án TM.";
            // The header changes from 2 to 3. The count of 2 read back below shows the rows were
            // updated rather than added again.
            Assert.True(reopened.Update(new Dictionary<int, List<Guid>>(), saved, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 3 }, null, out message), message);
            NewSession();
            var last = new D02TS_Model_595_HNService(_dot);
            Assert.Equal(2, ((List<D02TS_LaoDong_595_HN_Model>)last.LoadData("", false)).Count);
            Assert.Equal(3, ((D02TS_ThongTinKhac_595)last.LoadInfo()).SoTheDRAROLOR);

            XDocument xml = XDocument.Load(last.ExportXML(_dir));
            // ToDictionary keyed by name throws on a duplicate, so it also catches a row exported
            // twice.
            var exported = xml.Descendants("LaoDong").ToDictionary(l => l.Element("HoTen").Value);
            Assert.Equal("Phương án TM.", exported["Nguyễn Văn An"].Element("Ghichu").Value);
            Assert.Equal("GH", exported["Trần Thị Hoa"].Element("PA").Value);
            // Single requires exactly one header element, holding the value saved last.
            Assert.Equal("3", xml.Descendants("SoTheDRAROLOR").Single().Value);
        }

        [Fact]
        public void D02TS_HN_ExcelExport_WritesTheUnitTheRowsOfTheirGroupAndEveryRowOnTheSmsSheet()
        {
            // The thread culture is saved and restored in finally, so any change the export makes
            // to it does not leak into later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var model = new D02TS_Model_595_HNService(_dot);
                var rows = (List<D02TS_LaoDong_595_HN_Model>)model.ConvertNhanSu(TwoEmployees());
                rows.ForEach(r => { r.PA = "TM"; r.Loai = 1; r.TienLuong = 5000000d; });
                // Both rows start in group 1, then the second moves to group 10. The main sheet's
                // group 1 block should hold one row, while the SMS sheet lists both.
                rows[1].Loai = 10;
                string message;
                Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);

                string file = model.ExportExcel(_dir, "", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội");
                Assert.False(string.IsNullOrEmpty(file));
                using (var stream = File.OpenRead(file))
                {
                    var book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                    // GetSheet returns null for a missing name, so a wrong sheet name fails with
                    // NullReferenceException on the next line.
                    var list = book.GetSheet("D02-TS");
                    Assert.Equal("Công ty thử nghiệm", list.GetRow(1).GetCell(0).StringCellValue);
                    // title lines [A], [B], then the rows of group 1 only, numbered from 1
                    Assert.Equal(new[] { "[A]", "[B]" }, new[] { list.GetRow(11).GetCell(0).StringCellValue, list.GetRow(12).GetCell(0).StringCellValue });
                    // NPOI row indexes are zero-based, so index 13 is the sheet's 14th line. The
                    // row number there is text and the salary in column 4 is numeric.
                    Assert.Equal("1", list.GetRow(13).GetCell(0).StringCellValue);
                    Assert.Equal("Nguyễn Văn An", list.GetRow(13).GetCell(1).StringCellValue);
                    Assert.Equal(5000000d, list.GetRow(13).GetCell(4).NumericCellValue);
                    // [C] comes right after the single row, which shows the group 10 row was not
                    // written into this block.
                    Assert.Equal("[C]", list.GetRow(14).GetCell(0).StringCellValue);
                    var sms = book.GetSheet("SMS");
                    // Rows 1 and 2 follow the SMS header; the names are sorted before comparing,
                    // so their order is not checked.
                    Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, new[] { sms.GetRow(1).GetCell(1).StringCellValue, sms.GetRow(2).GetCell(1).StringCellValue }.OrderBy(x => x));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>The Excel group total sums the salaries given: a row without one left the total blank.</summary>
        [Fact]
        public void D02TS_HN_ExcelGroupTotal_SumsTheSalariesGiven_WhenARowHasNone()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var model = new D02TS_Model_595_HNService(_dot);
                var rows = (List<D02TS_LaoDong_595_HN_Model>)model.ConvertNhanSu(TwoEmployees());
                // Both rows go to group 6 and only the first gets a salary, so the expected total
                // is 5000000 plus nothing.
                rows.ForEach(r => { r.PA = "TM"; r.Loai = 6; });
                rows[0].TienLuong = 5000000d;
                string message;
                // A default header object is saved, with no card count set.
                Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595(), null, out message), message);
                using (var stream = File.OpenRead(model.ExportExcel(_dir, "", "", "Công ty thử nghiệm", "TA0001A", "Hà Nội", "Nguyễn Văn Ký", "Hà Nội")))
                {
                    var total = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheet("D02-TS").GetRow(16);
                    Assert.Equal("Cộng nhóm 1", total.GetCell(1).StringCellValue);
                    Assert.Equal(5000000d, total.GetCell(4).NumericCellValue);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void D02TS_TK1_HN_EachRowIsSavedWithItsTk1Row_AndReloadedTogether()
        {
            // This service saves each D02-TS row together with a TK1-TS row.
            var model = new D02TS_TK1TS_Model_595_HNService(_dot);
            var rows = (List<D02TS_LaoDong_595_HN_Model>)model.ConvertNhanSu(TwoEmployees());
            rows.ForEach(r => r.PA = "TM");
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);
            NewSession();

            var saved = (List<D02TS_LaoDong_595_HN_Model>)new D02TS_TK1TS_Model_595_HNService(_dot).LoadData("", false);
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, saved.Select(r => r.HoTen).OrderBy(x => x));
            // each D02-TS row has its TK1-TS row, joined by reference
            var tk1 = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_LaoDong_595Service>().GetDataByDotID(new Guid(_dot.ID), 0, int.MaxValue, "");
            // The sorted lists are equal, so each TK1-TS row's reference_id matches one D02-TS
            // row's IDD02, one to one.
            Assert.Equal(saved.Select(r => r.IDD02).OrderBy(x => x), tk1.Select(t => t.reference_id).OrderBy(x => x));
            // The link also runs the other way: each reloaded row's IDTk1 is the ID of one of
            // those TK1-TS rows.
            Assert.All(saved, r => Assert.Contains(tk1, t => t.ID == r.IDTk1));

            // saved again: the same rows are updated, none added
            saved[0].Ghichu = "Sửa";
            Assert.True(new D02TS_TK1TS_Model_595_HNService(_dot).Update(new Dictionary<int, List<Guid>>(), saved, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out message), message);
            NewSession();
            Assert.Equal(2, ((List<D02TS_LaoDong_595_HN_Model>)new D02TS_TK1TS_Model_595_HNService(_dot).LoadData("", false)).Count);
            // Both counts staying at 2 after the second save shows that neither table gained rows.
            Assert.Equal(2, FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_LaoDong_595Service>().GetDataByDotID(new Guid(_dot.ID), 0, int.MaxValue, "").Count);
        }
    }
}
