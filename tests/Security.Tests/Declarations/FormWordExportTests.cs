/*
 * Checks the Word papers of several declaration forms. Each test saves rows or content through a
 * form's model on the test's batch. ExportWord then closes the session, copies the named template
 * beside the test host, exports the paper into a temporary folder and returns the document's text,
 * in which the test looks for the saved values. One test builds its own template with content
 * controls to call the Word generator directly. Another copies rows from an earlier batch, and
 * another validates the exported package. Each instance gets its own database file, folder and
 * batch, all removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.Domain.DKBHYT;
using JALRERO.Core595.Domain.DKBHYTLT;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using LORSANIA.Data;
using Security.Tests.Claims;
using Security.Tests.Services;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The Word papers of the declaration forms: rows saved through the form's model in the program's database, exported
    /// from the template the model names (shipped under ExportWord/), and read back.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class FormWordExportTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-word-" + Guid.NewGuid().ToString("N") + ".v6");
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-word-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Same batch shape as the XML tests: a new ID per instance, month 5 of 2024. The copy test
        /// adds a month 4 batch of the same unit.
        /// </summary>
        private readonly tkDotKeKhai _dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "600", thang = 5, nam = 2024 };

        public FormWordExportTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // An IOException from either delete is swallowed; if the file delete throws, the
            // folder is left behind.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>Exports the batch's Word paper from the template of the given name and returns its text.</summary>
        private string ExportWord(BaseModel model, string template)
        {
            // The session is closed first, so the export reads the rows saved just before from the
            // database. The template name is joined to the ExportWord folder with a backslash and
            // shipped beside the test host before exporting. The office name passed last must
            // appear in every paper and is checked before the text is returned. The package is
            // opened read-only and closed before the method returns.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
            DossierExportTests.ShipBesideTestHost(AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\" + template);
            string word = model.ExportWord(_dir, "", "", "JALRERO Ha Noi").Replace('\\', Path.DirectorySeparatorChar);
            Assert.True(File.Exists(word), word);
            using (var doc = WordprocessingDocument.Open(word, false))
            {
                string text = doc.MainDocumentPart.Document.InnerText;
                Assert.Contains("JALRERO Ha Noi", text);
                return text;
            }
        }

        /// <summary>A content control without a tag in the template leaves the unit's and the rows' controls to be filled (both were skipped).</summary>
        [Fact]
        public void UntaggedControl_LeavesTheOthersFilled()
        {
            // A unique file name, so this template cannot clash with a shipped one. It is deleted
            // right after the export.
            string name = "untagged-" + Guid.NewGuid().ToString("N") + ".docx";
            string template = (AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\" + name).Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            // A null tag gives a control with properties but no Tag element. The others carry
            // TenCQBHXH, filled from the export info, and HoTen, filled from the row, as the
            // asserts below expect.
            Func<string, W.SdtRun> control = tag => new W.SdtRun(tag == null ? new W.SdtProperties() : new W.SdtProperties(new W.Tag { Val = tag }), new W.SdtContentRun(new W.Run(new W.Text("..."))));
            using (var doc = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // The untagged control comes first, so the tagged ones after it are reached only
                // if the generator passes over a control without a tag. The using block closes the
                // package, writing it to disk before the generator opens it.
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(control(null), control("TenCQBHXH"), control("HoTen"))));
            }
            string word = Path.Combine(_dir, "untagged.docx");

            // The generator gets the bare template name, the output path, the info and one row. It
            // finds the file in the ExportWord folder under the base directory, where it was just
            // written.
            new JALRERO.Utils.OpenXMLGenerateWord().ExportWord(word, name, new JALRERO.Utils.InforExportWord { TenCQBHXH = "JALRERO Ha Noi" }, new List<NsLaoDongModel> { new NsLaoDongModel { HoTen = "Nguyễn Văn An" } });
            File.Delete(template);

            using (var doc = WordprocessingDocument.Open(word, false))
            {
                Assert.Contains("JALRERO Ha Noi", doc.MainDocumentPart.Document.InnerText);
                Assert.Contains("Nguyễn Văn An", doc.MainDocumentPart.Document.InnerText);
            }
        }

        [Fact]
        public void DKBHYT_CardRequestRowsFillTheirListsOfThePaper()
        {
            var model = new DKBHYT_Model_595_Service(_dot);
            var rows = new List<tk595_DKBHYT>
            {
                new tk595_DKBHYT { ho_ten = "Lê Văn Ốm", so_so_jalrero = "0100000051", loai = 1 },
                new tk595_DKBHYT { ho_ten = "Phan Thị Thẻ", so_so_jalrero = "0100000052", loai = 2 },
            };
            string message;
            // The two rows have different loai values, so the test looks for the first person's
            // name and the second person's number in the paper's lists.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new tk595_DKBHYT_Info { ten_don_vi = "Công ty A", ma_don_vi = "DV-01" }, null, out message), message);

            string text = ExportWord(new DKBHYT_Model_595_Service(_dot), "TK3TS_DRAROLOR.docx");
            Assert.Contains("Công ty A", text);
            Assert.Contains("Lê Văn Ốm", text);
            Assert.Contains("0100000052", text);
        }

        /// <summary>Rows copied from an earlier batch into a list of saved rows are added to them once, and the earlier batch keeps its own.</summary>
        [Fact]
        public void DKBHYT_RowsCopiedFromAnEarlierBatchAreAddedToTheSavedOnes()
        {
            // An earlier batch of the same unit and procedure, month 4, holding one row of its
            // own.
            var earlier = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = "600", thang = 4, nam = 2024 };
            string message;
            Assert.True(new DKBHYT_Model_595_Service(earlier).Update(new Dictionary<int, List<Guid>>(), new List<tk595_DKBHYT> { new tk595_DKBHYT { ho_ten = "Lê Văn Cũ", loai = 1 } }, new tk595_DKBHYT_Info(), null, out message), message);
            Assert.True(new DKBHYT_Model_595_Service(_dot).Update(new Dictionary<int, List<Guid>>(), new List<tk595_DKBHYT> { new tk595_DKBHYT { ho_ten = "Phan Thị Mới", loai = 1 } }, new tk595_DKBHYT_Info(), null, out message), message);
            // Closing the session makes the model below load both batches from the database.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);

            var model = new DKBHYT_Model_595_Service(_dot);
            // CopyData gets the earlier batch's ID and the rows already saved for this batch. Its
            // result is saved together with the batch's loaded content.
            object rows = model.CopyData(earlier.ID, model.LoadData(""), true);
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, model.LoadInfo(), null, out message), message);
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);

            // Exactly the two names are expected: the copied row once, plus the row saved before.
            // The earlier batch still holds only its own single row.
            Assert.Equal(new[] { "Lê Văn Cũ", "Phan Thị Mới" }, ((IList<tk595_DKBHYT>)new DKBHYT_Model_595_Service(_dot).LoadData("")).Select(r => r.ho_ten).OrderBy(n => n));
            Assert.Single((IList<tk595_DKBHYT>)new DKBHYT_Model_595_Service(earlier).LoadData(""));
        }

        [Fact]
        public void DKBHYTLT_RowsFillTheListOfThePaper()
        {
            var model = new DKBHYTLT_Model_595_Service(_dot);
            var rows = new List<tk595_DKBHYTLT> { new tk595_DKBHYTLT { ho_ten = "Vũ Văn Nghỉ", so_so_jalrero = "0100000061", tu_thang = "01/2024", den_thang = "03/2024", so_thang_lien_tuc = 3 } };
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, new tk595_DKBHYTLT_Info { ten_don_vi = "Công ty B", ma_don_vi = "DV-01" }, null, out message), message);

            string text = ExportWord(new DKBHYTLT_Model_595_Service(_dot), "DKBHYTLT.docx");
            Assert.Contains("Công ty B", text);
            Assert.Contains("Vũ Văn Nghỉ", text);
        }

        [Fact]
        public void TK3TS_ContentFillsThePaper()
        {
            string message;
            Assert.True(new TK3TS_Model_595_Service(_dot).Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "DV-01", TenDonVi = "Công ty C", NoiDungs = "Đổi địa chỉ" }, null, out message), message);

            string text = ExportWord(new TK3TS_Model_595_Service(_dot), "Mau595.docx");
            Assert.Contains("Công ty C", text);
            Assert.Contains("Đổi địa chỉ", text);
        }

        /// <summary>The paper's body holds the template's content, not the template's body inside another one.</summary>
        [Fact]
        public void TK3TS_PaperHoldsOneBody()
        {
            string message;
            Assert.True(new TK3TS_Model_595_Service(_dot).Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "DV-01", TenDonVi = "Công ty C", NoiDungs = "Đổi địa chỉ" }, null, out message), message);

            // The export is done here without the helper, so the package's structure can be
            // inspected rather than its text.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<nsLaoDong, Guid>.DefaultSessionFactoryConfigPath);
            DossierExportTests.ShipBesideTestHost(AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\Mau595.docx");
            string word = new TK3TS_Model_595_Service(_dot).ExportWord(_dir, "", "", "JALRERO Ha Noi").Replace('\\', Path.DirectorySeparatorChar);
            using (var doc = WordprocessingDocument.Open(word, false))
            {
                // The validator's descriptions are collected, so a failing test lists every schema
                // error it found.
                Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(doc).Select(e => e.Description));
                // Body.Elements<Body>() looks only at the direct children of the paper's body.
                Assert.Empty(doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Body>());
            }
        }

        [Fact]
        public void D01TS_PapersFillTheTableOfThePaper()
        {
            var model = new D01TS_Model_595_Service(_dot);
            // A single person is converted and given a SoVanBan, which the paper's table must
            // show.
            var rows = (List<D01TS_ThongTin_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel> { new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001" } });
            rows.ForEach(r => r.SoVanBan = "15/QĐ");
            string message;
            Assert.True(model.Update(null, rows, new D01TS_NoiDung_595 { TenBangKe = "Bảng kê thông tin", KemTheo = "02 bản" }, null, out message), message);

            // This template name carries its own subfolder, written with forward slashes after the
            // ExportWord\ prefix. The helper passes the joined string to ShipBesideTestHost as it
            // is.
            string text = ExportWord(new D01TS_Model_595_Service(_dot), "Files/Template/TK3TS_595.docx");
            Assert.Contains("Bảng kê thông tin", text);
            Assert.Contains("Nguyễn Văn An", text);
            Assert.Contains("15/QĐ", text);
        }

        [Fact]
        public void TK1TS_EachRowFillsItsPage()
        {
            var model = new TK1TS_Model_595_Service(_dot);
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Ngô Văn Tâm", MasoJALRERO = "0100000041", NgaySinh = "01/02/1990", GioiTinh = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Đinh Thị Yến", MasoJALRERO = "0100000042", NgaySinh = "03/04/1992", GioiTinh = 0 },
            });
            string message;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out message), message);

            string text = ExportWord(new TK1TS_Model_595_Service(_dot), "TK1.docx");
            // The two rows' numbers are looked for in the text of the one exported document.
            Assert.Contains("0100000041", text);
            Assert.Contains("0100000042", text);
        }
    }
}
