using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Infragistics.Win.Misc;
using global::Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleToKhai595;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>The TK1-TS dialog that the D02-TS "set" form (tkD02TK1_Set) opens for one employee row.</summary>
    [Collection("NHibernateSessionManager")]
    public class Tk1DialogTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-tk1dialog-" + Guid.NewGuid().ToString("N") + ".v6");

        public Tk1DialogTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
        }

        public void Dispose()
        {
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FTk1_TS).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Saving the dialog writes the employee's details (the ethnic group) and an appendix into the row,
        /// marks the row's TK1 as saved and calls the caller back; deleting the TK1 clears the appendix and the mark.
        /// </summary>
        [Fact]
        public void Save_WritesTheAppendixIntoTheRow_AndDeleteClearsIt()
        {
            var row = new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An" };
            var deleted = new Dictionary<int, List<Guid>>();
            int calledBack = 0;
            using (var answer = new Timer { Interval = 200 })
            {
                FTk1_TS dialog = null;
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f != dialog).ToList())
                        box.Controls.OfType<Button>().FirstOrDefault()?.PerformClick();
                };
                answer.Start();
                dialog = new FTk1_TS(row, deleted, () => calledBack++);
                dialog.Show();
                Field<UltraComboEditor>(dialog, "Rux9C1pr53").Value = "01";
                Field<UltraCheckEditor>(dialog, "chkDienPhuLuc").Checked = true;

                Field<UltraButton>(dialog, "inflP9H5In").PerformClick();

                Assert.True(row.Tk1_Save);
                Assert.Equal(1, calledBack);
                Assert.Equal("01", row.DanToc);
                Assert.Single(row.ListTK1TS_PhuLuc_595);

                Field<UltraButton>(dialog, "btnXoa").PerformClick();

                Assert.False(row.Tk1_Save);
                Assert.Empty(row.ListTK1TS_PhuLuc_595);
                Assert.Equal(2, calledBack);
                dialog.Dispose();
            }
        }
    }
}
