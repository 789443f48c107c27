/*
 * Tests that save each dossier paper, reload it, and export it to XML and to Word.
 * SaveReopenExport writes one string property on a new paper through reflection and saves it
 * through the model built for a new batch. It then closes the session, builds a fresh model and
 * reloads; the paper is exported into a temp folder, validated against its XSD, exported from its
 * Word template, and the Word file is read back with Open XML. ShipBesideTestHost copies the XSD
 * or template to the path the program computes, before the model reads it. One test instead stores
 * two papers as parts of a C70a-HD row and checks the exported file names. Each instance owns a
 * temp database and an export folder, and removes both in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FluentNHibernate.Cfg;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using LORSANIA.Data;
using NHibernate.Cfg;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Claims
{
    /// <summary>
    /// The supporting dossiers of a claim row (DT01-DT11): each model saves its paper for a batch in the program's own
    /// database (schema, mappings and castle services as the program joins them) and exports it to its XML file, which its
    /// shipped XSD accepts, and to its Word paper from its shipped template.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DossierExportTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-claims-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// Gets its own GUID, separate from the database file. The folder is created in the
        /// constructor.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "security-claims-" + Guid.NewGuid().ToString("N"));

        public DossierExportTests()
        {
            Directory.CreateDirectory(_dir);
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // Both deletes share one try, so a locked database file also leaves the folder behind.
            try { File.Delete(_db); Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The test host's base folder has no closing separator, so a file the program names as base + "name" lands beside
        /// it: the shipped file (under the base folder) is put there as well.
        /// </summary>
        internal static void ShipBesideTestHost(string named)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Backslashes in the program-built path become the platform separator, so the path
            // resolves outside Windows.
            string target = named.Replace('\\', Path.DirectorySeparatorChar);
            // An existing target is left as it is, so repeated calls copy nothing and overwrite
            // nothing.
            if (!File.Exists(target))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // The source is the target with the base-folder prefix cut off, so named must
                // begin with the base folder. Example: base "/app/bin" and named
                // "/app/binExportWord\GDYK" give the target "/app/binExportWord/GDYK", the
                // relative part "ExportWord/GDYK" and the source "/app/bin/ExportWord/GDYK".
                File.Copy(Path.Combine(baseDir, target.Substring(baseDir.Length).TrimStart(Path.DirectorySeparatorChar)), target);
            }
        }

        /// <summary>
        /// Saves one paper through the model of its kind, reads it back in a new session and exports the batch's XML, checked
        /// by its XSD, and its Word paper from the template of the given name.
        /// </summary>
        private string SaveReopenExport(Type modelType, object paper, string property, string value, string wordTemplate)
        {
            var batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01" };
            // The property is found by name and must accept a string.
            paper.GetType().GetProperty(property).SetValue(paper, value);
            // Every dossier model is built with the batch as its one constructor argument.
            var model = (BaseModel)Activator.CreateInstance(modelType, batch);
            string message;
            // The paper is passed in Update's third slot and both lists are left empty or null.
            // The message gives the refusal reason in a failure.
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), null, paper, null, out message), message);

            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            // A new model after the session is closed, so the reload does not reuse the first
            // model's state.
            model = (BaseModel)Activator.CreateInstance(modelType, batch);
            var saved = (IList)model.LoadData("");
            // The batch is new, so exactly one paper is expected.
            Assert.Single(saved);
            Assert.Equal(value, saved[0].GetType().GetProperty(property).GetValue(saved[0]));

            // The folder is passed with its trailing separator already on it.
            string file = model.ExportXML(_dir + Path.DirectorySeparatorChar);
            Assert.True(File.Exists(file), file);
            Assert.Contains(value, File.ReadAllText(file));
            // The XSD must sit at the path GetXSDFilePath returns before ValidateXML reads it. An
            // empty result means no errors.
            ShipBesideTestHost(model.GetXSDFilePath());
            Assert.Empty(model.ValidateXML(file));

            // The template path is built the way the program names it: the base folder joined
            // directly to "ExportWord\" and the name.
            ShipBesideTestHost(AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\" + wordTemplate);
            // The last argument is the unit name, which is checked in the document text below.
            string word = model.ExportWord(_dir + Path.DirectorySeparatorChar, "", "", "JALRERO Ha Noi");
            Assert.True(File.Exists(word), word);
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(word, false))
            {
                // The saved value is compared ignoring case; the unit name is compared exactly.
                Assert.Contains(value, doc.MainDocumentPart.Document.InnerText, StringComparison.OrdinalIgnoreCase);
                Assert.Contains("JALRERO Ha Noi", doc.MainDocumentPart.Document.InnerText);
            }
            return file;
        }

        [Fact]
        public void PapersSavedWithAC70aRow_ExportedIntoTheFolderGiven()
        {
            var batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01" };
            // Both papers are attached to the row and saved with it, not through their own models.
            var row = new JALRERO.Core595.Model.C70aHD_595_Model { HoTen = "Vu Van Giam", LoaiCheDo = "1", LoaiDeNghi = "1",
                GDYK_NoiDung_595 = new JALRERO.Core595.Domain.GDYK.GDYK_NoiDung_595 { SoGDYK = "GDYK-0042" },
                NNC_NoiDung_595 = new JALRERO.Core595.Domain.NNC.NNC_NoiDung_595 { SoTrichLuc = "TL-3198" } };
            string message;
            Assert.True(new JALRERO.Service595.Model.C70aHD_Model_595_Service(batch).Update(new Dictionary<int, List<Guid>>(),
                new List<JALRERO.Core595.Model.C70aHD_595_Model> { row }, null, null, out message), message);
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);

            // Each tuple holds the model, the text the XML must contain, the expected XML and Word
            // file names, and the template name to ship.
            var papers = new[]
            {
                Tuple.Create((BaseModel)new DT04_GDYK_Model_595_Service(batch), "GDYK-0042", "GDYK.xml", "GDYK.docx", "GDYK"),
                Tuple.Create((BaseModel)new DT09_NNC_Model_595_Service(batch), "TL-3198", "3198.xml", "WordNNC.docx", "3198.html"),
            };
            foreach (var paper in papers)
            {
                string file = paper.Item1.ExportXML(_dir + Path.DirectorySeparatorChar);
                // The exact file name is checked, not only that a file exists in the folder.
                Assert.Equal(Path.Combine(_dir, paper.Item3), file);
                Assert.Contains(paper.Item2, File.ReadAllText(file));
                ShipBesideTestHost(paper.Item1.GetXSDFilePath());
                Assert.Empty(paper.Item1.ValidateXML(file));

                ShipBesideTestHost(AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\" + paper.Item5);
                string word = paper.Item1.ExportWord(_dir + Path.DirectorySeparatorChar, "", "", "JALRERO Ha Noi");
                // The Word file must also land in the given folder, under its expected name.
                Assert.Equal(Path.Combine(_dir, paper.Item4), word);
                Assert.True(File.Exists(word), word);
            }
        }

        [Fact]
        public void DT01_DischargePaper_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT01_GRV_Model_595_Service), new JALRERO.Core595.Domain.GRV.GRV_NoiDung_595(), "HoTen", "Vu Van Vien", "D01-GRV");
        }

        [Fact]
        public void DT02_LeaveCertificate_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT02_GCN2_Model_595_Service), new JALRERO.Core595.Domain.GCN2.GCN2_NoiDung_595(), "HoTen", "Do Thi Nghi", "5180");
        }

        [Fact]
        public void DT05_TreatmentConfirmation_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT05_XNDT_Model_595_Service), new JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595(), "HoTen", "Ngo Van Dieu", "595_XNDT");
        }

        [Fact]
        public void DT06_RecordSummary_SavedWithItsBatchAndExported()
        {
            // This template name contains a subfolder. ShipBesideTestHost creates that folder
            // under ExportWord before it copies the file.
            SaveReopenExport(typeof(DT06_TTBA_Model_595_Service), new JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595(), "HoTen", "Bui Thi Benh", "Report_Word/TTBA_Template_Word.docx");
        }

        [Fact]
        public void DT07_BirthRegistration_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT07_GKSTL_Model_595_Service), new JALRERO.Core595.Domain.GKSTL.GKSTL_NoiDung_595(), "HoTenMe", "Ha Thi Me", "GKSTL_595");
        }

        [Fact]
        public void DT03_BirthCertificate_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT03_GCS_Model_595_Service), new JALRERO.Core595.Domain.GCS.GCS_NoiDung_595(), "HoTenMe", "Nguyen Thi Me", "GCS");
        }

        [Fact]
        public void DT04_MedicalAssessment_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT04_GDYK_Model_595_Service), new JALRERO.Core595.Domain.GDYK.GDYK_NoiDung_595(), "SoGDYK", "GDYK-0042", "GDYK");
        }

        [Fact]
        public void DT08_DeathRegistration_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT08_GKTTL_Model_595_Service), new JALRERO.Core595.Domain.GKTTL.GKTTL_NoiDung_595(), "HoTen", "Tran Van Mat", "Thong_bao_mat_tich.doc");
        }

        [Fact]
        public void DT09_Adoption_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT09_NNC_Model_595_Service), new JALRERO.Core595.Domain.NNC.NNC_NoiDung_595(), "SoTrichLuc", "TL-3198", "3198.html");
        }

        [Fact]
        public void DT10_SurrogacyAgreement_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT10_TTMTH_Model_595_Service), new JALRERO.Core595.Domain.TTMTH.TTMTH_NoiDung_595(), "ChungThuc", "CT-10", "D10-TS");
        }

        [Fact]
        public void DT11_SurrogacyHandOver_SavedWithItsBatchAndExported()
        {
            SaveReopenExport(typeof(DT11_TDGDT_Model_595_Service), new JALRERO.Core595.Domain.TDGDT.TDGDT_NoiDung_595(), "TenVoNMTH", "Le Thi Vo", "TDGDT");
        }
    }
}
