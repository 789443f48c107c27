/*
 * Checks which earlier batch the copy-source dialog FCopyData offers and what it returns for each
 * button. The constructor opens a temporary program database and sets the current unit, and the
 * test creates batches through the batch service. It then opens the dialog on one batch and fires
 * its private button handlers by reflection. Dispose clears the context, resets the session
 * manager and deletes the file. All batches share unit DV-01 and year 2024, so only the procedure
 * code and the month tell them apart.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Export
{
    /// <summary>FCopyData, the dialog that picks the earlier batch of the same procedure whose data a form copies.</summary>
    [Collection("NHibernateSessionManager")]
    public class CopyDataTests : IDisposable
    {
        /// <summary>
        /// A new file name for each test instance, so no two tests share a database.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-copy-" + Guid.NewGuid().ToString("N") + ".v6");

        public CopyDataTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
            // IdDonVi here equals the to_chuc_id that Batch gives every batch, so all the batches
            // belong to the current unit.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A" });
        }

        public void Dispose()
        {
            // The context and the sessions are released before the file is deleted; an IOException
            // from a file still held open is swallowed rather than failing the test.
            CurrentContext.Clear();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>
        /// Saves a batch of unit DV-01 for the given month of 2024 and returns what CreateNew
        /// returns; the test compares these by ID.
        /// </summary>
        private static tkDotKeKhai Batch(string maQuyTrinh, int thang, string ten)
        {
            var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", ma_quy_trinh = maQuyTrinh, thang = thang, nam = 2024, ten = ten, amnd_state = "0", amnd_date = DateTime.Now };
            return IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
        }

        private static void Click(FCopyData form, string handler)
        {
            // The handlers are private instance methods, found by name and invoked with the form
            // as sender; a renamed handler makes GetMethod return null, and the Invoke then
            // throws.
            typeof(FCopyData).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void EarlierBatchOfTheProcedure_IsOffered_AndTheChosenOneIsReturned()
        {
            // April and May of TK3_TS plus March of D02_TS, so the May batch has exactly one
            // earlier batch of its own procedure.
            tkDotKeKhai april = Batch("TK3_TS", 4, "1");
            Batch("D02_TS", 3, "1");
            tkDotKeKhai current = Batch("TK3_TS", 5, "1");

            using (var form = new FCopyData(current))
            {
                form.Show();
                // only April of the same procedure is offered: the current batch and the other procedure are not
                Assert.Equal(4, Convert.ToInt32(((Control)form.Controls.Find("cbThang", true)[0]).Text));
                // Confirming closes with OK and hands back the April batch's ID.
                Click(form, "btnGhiDuLieu_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(april.ID, form.id_dot_sao_chep);

                // Starting anew cancels and resets the chosen ID to an empty string, not null.
                Click(form, "btnLapMoi_Click");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.Equal("", form.id_dot_sao_chep);
            }
        }
    }
}
