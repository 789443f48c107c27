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
        /// An employee of the set form (from her record: nationality VN, ethnic group 01; no birth province, no insurance number):
        /// the dialog opens with no error box and its lists filled; the appendix ticked with no member is refused; its head and
        /// phone typed into the appendix boxes and a member into the member grid, "Ghi" keeps her ethnic group and nationality
        /// and writes the appendix with its head, phone and member into the row.
        /// </summary>
        [Fact]
        public void Save_OfAnEmployeeWithoutNumber_KeepsHerEthnicGroup_AndWritesTheAppendixTyped()
        {
            var row = ((List<D02TS_LaoDong_595_Model>)new JALRERO.Interfaces595.Model.D02TS_SetTK1TS_Model_595_Service().ConvertNhanSu(new List<NsLaoDongModel>
                { new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Bình", NgaySinh = "03/04/1995", GioiTinh = 0, QuocTich = "VN", DanToc = "01" } })).Single();
            var shown = new List<string>();
            using (var answer = new Timer { Interval = 200 })
            {
                FTk1_TS dialog = null;
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f != dialog).ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text);
                        box.Controls.OfType<Button>().FirstOrDefault()?.PerformClick();
                    }
                };
                answer.Start();
                dialog = new FTk1_TS(row, new Dictionary<int, List<Guid>>(), () => { });
                dialog.Show();
                Assert.Empty(shown);
                Assert.NotEmpty(Field<UltraComboEditor>(dialog, "cboMaDanToc").Items);
                Field<UltraCheckEditor>(dialog, "chkDienPhuLuc").Checked = true;
                Field<UltraButton>(dialog, "btnGhi").PerformClick();
                Assert.False(row.Tk1_Save);

                Control phuLuc = Field<Control>(dialog, "grbPhuLuc");
                phuLuc.Controls.Find("Hoten_Chuho", true).Single().Text = "Trần Văn Ba";
                phuLuc.Controls.Find("DienThoai", true).Single().Text = "0900000005";
                DataGridView members = Field<Control>(dialog, "ultThanhVien").Controls.OfType<DataGridView>().First();
                members.CurrentCell = members["HoTen", 0];
                members.BeginEdit(true);
                members.EditingControl.Text = "Trần Thị Bình";
                members.EndEdit();
                Field<UltraButton>(dialog, "btnGhi").PerformClick();

                Assert.True(row.Tk1_Save);
                Assert.Equal(new[] { "01", "VN" }, new[] { row.DanToc, row.QuocTich });
                TK1TS_PhuLuc_595_Model saved = row.ListTK1TS_PhuLuc_595.Single();
                Assert.Equal(new[] { "Trần Văn Ba", "0900000005", "Trần Thị Bình" }, new[] { saved.Hoten_Chuho, saved.DienThoai, saved.ListThanhVien_595.Single().HoTen });
                dialog.Dispose();
            }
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
                Field<UltraComboEditor>(dialog, "cboMaDanToc").Value = "01";

                Field<UltraButton>(dialog, "btnGhi").PerformClick();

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
