/*
 * Tests that open supporting-dossier dialogs on a fresh temporary program database, press their OK
 * button and check whether the row got its paper and whether the dialog closed. ClickAndAnswer
 * runs a UI timer during the click, so the message boxes the button opens are answered while the
 * click is still running. Set writes the dialog's private editors through reflection, so the
 * dialog's own validation sees typed values. The last test saves the row through the C70a-HD
 * service, closes the session and reloads it, to check that the paper and its link to the row were
 * stored. Each instance creates its own database file in the constructor and deletes it in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Claims
{
    /// <summary>
    /// The supporting-dossier dialogs as a C70a-HD row opens them (tkC70aHD creates each with the row): the footer's
    /// buttons check, keep and delete the row's paper. Runs under Xvfb; message boxes are answered by a timer.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DossierDialogTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own file, so tests in the collection never
        /// share a database.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-dialog-" + Guid.NewGuid().ToString("N") + ".v6");

        public DossierDialogTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            // Resetting the manager and clearing its handler keeps this test's session setup from
            // carrying into the next test of the collection.
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // A file that is still locked stays in the temp folder instead of failing the test.
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>Clicks <paramref name="button"/> and answers the message boxes it shows with OK; returns the last box's text.</summary>
        private static string ClickAndAnswer(Button button)
        {
            // Stays null when no box with an OK button appeared during the click.
            string seen = null;
            // A Windows Forms timer ticks from the message loop, and that includes the modal loop
            // a message box runs, so it can answer a box while PerformClick has not returned yet.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Forms owned by another thread are skipped. The list is copied first because
                // pressing OK closes a form and changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    // Ampersands are removed so that "&OK" matches. Only the buttons directly on
                    // the form are searched.
                    Button ok = form.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "OK");
                    if (ok == null) continue;
                    // The text of every direct control is joined, including the message label.
                    // Each later box overwrites the previous one, so the last box wins.
                    seen = string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                    ok.PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed in finally, so it also stops when the click throws and cannot
            // answer boxes in a later test.
            try { button.PerformClick(); }
            finally { timer.Dispose(); }
            return seen;
        }

        private static FormDialogBase Open(Type dialog, C70aHD_595_Model row)
        {
            // The dialog type is built with the row as its only constructor argument. Show is
            // non-modal, so the test keeps control.
            var form = (FormDialogBase)Activator.CreateInstance(dialog, row);
            form.Show();
            return form;
        }

        [Fact]
        public void TreatmentConfirmation_EmptyPaperIsRefusedByItsValidation()
        {
            // The row has an ID but the paper has no fields, so validation refuses it:
            // XNDT_NoiDung_595 stays null and the dialog stays open.
            var row = new C70aHD_595_Model { ID = Guid.NewGuid(), HoTen = "Ngo Van Dieu" };
            using (FormDialogBase form = Open(typeof(frmDT05_XNDT), row))
            {
                ClickAndAnswer(form.UcFooter.btnDongY);
                Assert.Null(row.XNDT_NoiDung_595);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void HospitalRecordSummary_TreatmentEndingBeforeItStarts_IsRefusedByItsValidation()
        {
            var row = new C70aHD_595_Model { ID = Guid.NewGuid(), HoTen = "Ngo Van Dieu" };
            using (FormDialogBase form = Open(typeof(frmDT06_TTBA), row))
            {
                Set(form, "txtBenhVien", "Benh vien Bach Mai");
                Set(form, "txtNoiDung", "Dieu tri noi tru");
                Set(form, "dteTuNgay", new DateTime(2024, 5, 6));
                // The end date, 3 May, is three days before the start date, 6 May.
                Set(form, "dteDenNgay", new DateTime(2024, 5, 3));
                ClickAndAnswer(form.UcFooter.btnDongY);
                Assert.Null(row.TTBA_NoiDung_595);
                Assert.True(form.Visible);
            }
        }

        private static void Set(Form form, string field, object value)
        {
            // Looks up a private instance field by its name; a wrong name returns null and the
            // cast then throws. The editors have different types and share only a property named
            // Value, so that property is also set through reflection.
            var control = (Control)form.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            control.GetType().GetProperty("Value").SetValue(control, value);
        }

        [Fact]
        public void TreatmentConfirmation_AcceptedPaperIsSavedWithItsRowAndReopened()
        {
            var batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01" };
            var row = new C70aHD_595_Model { HoTen = "Ngo Van Dieu", LoaiCheDo = "1", LoaiDeNghi = "1" };
            using (FormDialogBase form = Open(typeof(frmDT05_XNDT), row))
            {
                Set(form, "ytbTenNoiDungKCB", "Kham thai");
                Set(form, "ytbThuTienToanBoKhamBenh", "350000");
                Set(form, "ytpNgayHopDongKham", new DateTime(2024, 5, 2));
                Set(form, "dytNgayVeKCB", new DateTime(2024, 5, 6));
                Set(form, "dytNgayDiKCB", new DateTime(2024, 5, 3));
                ClickAndAnswer(form.UcFooter.btnDongY);
                Assert.NotNull(row.XNDT_NoiDung_595);
                Assert.False(form.Visible);
            }

            string message;
            // Update's message is passed to the assert, so a refused save shows its reason in the
            // failure.
            Assert.True(new C70aHD_Model_595_Service(batch).Update(new Dictionary<int, List<Guid>>(), new List<C70aHD_595_Model> { row }, null, null, out message), message);
            // Closing the session means LoadData reads the row back from the database rather than
            // from the session.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            var saved = (List<C70aHD_595_Model>)new C70aHD_Model_595_Service(batch).LoadData("");
            Assert.NotNull(saved.Single().XNDT_NoiDung_595);
            // The stored paper's C70a link must equal the reloaded row's ID.
            Assert.Equal(saved.Single().ID, IoC.Resolve<ItkXNDT_NoiDung_595Service>().GetByIDC70a(row.ID).ID_C70a_595);
        }
    }
}
