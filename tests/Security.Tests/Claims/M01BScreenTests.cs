/*
 * Tests the M01B-HSB screen, created the way the batch host creates it, on a temporary database
 * with a signed-in unit set in CurrentContext. Open builds the screen from the batch and a form
 * record, puts it into an owner form and loads it. The tests add rows to the screen's bound list,
 * then call ValidateData, SaveData or Save, close the session and reload through the services. The
 * certificate-question tests answer FQuickConfirm boxes with a UI timer and keep or restore an ini
 * file under the startup folder. Dispose clears the context, the owner form, the session manager
 * and the database file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai595;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Claims
{
    /// <summary>
    /// The M01B-HSB screen as the batch host creates it (with the batch and its form), on the program's database:
    /// its save with the batch and its row checks (tkM01BHSB.Validation.cs). Runs under Xvfb.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class M01BScreenTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-m01bscreen-" + Guid.NewGuid().ToString("N") + ".v6");
        /// <summary>
        /// The organization id matches IdDonVi of the signed-in unit set below. Month 5 of 2024 is
        /// the batch period.
        /// </summary>
        private readonly tkDotKeKhai _batch = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = "DV-01", thang = 5, nam = 2024 };
        /// <summary>
        /// Hosts the screens. It is shown only by the tests that need visible windows, such as
        /// error icons or grid editing.
        /// </summary>
        private readonly Form _owner = new Form();

        public M01BScreenTests()
        {
            DataServicesTests.OpenProgramDatabase(_db);
            // After the database file is opened, the manager is reset and the catalogs and
            // NHibernate are set up on that same file for the screens' services.
            NHibernateSessionManager.Instance.Reset();
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(_db);
            // the signed-in unit, as the login sets it: organization id DV-01 (the batch's), unit code TA0001A
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm" });
        }

        public void Dispose()
        {
            // The context is cleared so that the next test does not start with this signed-in
            // unit.
            CurrentContext.Clear();
            _owner.Dispose();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        private tkM01BHSB Open()
        {
            ClaimScreenTests.ShipColumnSettings();
            // The form record points to the batch through dot_ke_khai_id. The screen is added to
            // the owner before LoadForm runs.
            var screen = (tkM01BHSB)Activator.CreateInstance(typeof(tkM01BHSB), _batch, new tkDotKeKhai_ToKhai { dot_ke_khai_id = _batch.ID });
            _owner.Controls.Add(screen);
            screen.LoadForm();
            return screen;
        }

        [Fact]
        public void Screen_RowsEnteredForTwoEmployeesAreSavedWithTheBatch()
        {
            tkM01BHSB screen = Open();
            // The binding source's DataSource is the screen's own list; rows added to it are the
            // ones that get saved.
            var rows = (List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource;
            Assert.Empty(rows);
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", LoaiDeNghi = "1", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024", TongSoNgay = 3 });
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Tran Thi Sinh", LoaiDeNghi = "1", LoaiCheDo = "2", TuNgay = "01/05/2024", DenNgay = "31/10/2024" });

            Assert.True(screen.SaveData());
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            var saved = (List<M01BHSB_595_Model>)new M01BHSB_Model_595_Service(_batch).LoadData("");
            // Names are compared sorted, so the order of the loaded rows does not matter.
            Assert.Equal(new[] { "Nguyen Van Om", "Tran Thi Sinh" }, saved.Select(r => r.HoTen).OrderBy(n => n));
            // Only the first row set TongSoNgay, and its 3 must survive the round trip.
            Assert.Equal(3, saved.Single(r => r.HoTen == "Nguyen Van Om").TongSoNgay);
        }

        [Fact]
        public void Header_TheRequiredValuesTypedPassTheReviewAndAreShownAgain()
        {
            tkM01BHSB screen = Open();
            var rows = (List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource;
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", LoaiDeNghi = "1", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024" });
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Tran Thi Sinh", LoaiDeNghi = "1", LoaiCheDo = "2", TuNgay = "01/05/2024", DenNgay = "31/10/2024" });
            // ResetBindings makes the bound controls read the list again after the direct adds.
            screen.GetBindingSource.ResetBindings(false);
            // the header boxes are named after the properties LoadInfo fills and the save reads
            Func<tkM01BHSB, string, Control> box = (s, name) => s.Controls.Find(name, true).Single();
            box(screen, "SoDienThoai").Text = "0241234567";
            // The asserts show that ValidateData returns true when it flagged something: true
            // while the account number is empty, false once it is filled.
            Assert.True(screen.ValidateData());   // the account number is still empty
            box(screen, "SoTaiKhoan").Text = "0011223344";
            Assert.False(screen.ValidateData());

            Assert.True(screen.SaveData());
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            // A new screen, opened after the session is closed, shows the saved account number, so
            // it was read back from the database.
            Assert.Equal("0011223344", box(Open(), "SoTaiKhoan").Text);
        }

        [Fact]
        public void Review_PassingAfterOneThatFlagged_LeavesNoErrorIconShown()
        {
            tkM01BHSB screen = Open();
            ((List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource).Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", LoaiDeNghi = "1", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024" });
            // The owner is shown so that the error icons become windows whose Visible can be true.
            _owner.Show();
            screen.GetBindingSource.ResetBindings(false);
            // the error providers' icons are windows (ErrorWindow) beside the boxes
            Func<int> iconsShown = () => Security.Tests.Personnel.EmployeeImportFile.Descendants(_owner).Count(c => c.GetType().Name == "ErrorWindow" && c.Visible);
            screen.Controls.Find("SoDienThoai", true).Single().Text = "0241234567";
            Assert.True(screen.ValidateData());   // the account number is still empty
            Assert.NotEqual(0, iconsShown());
            screen.Controls.Find("SoTaiKhoan", true).Single().Text = "0011223344";
            Assert.False(screen.ValidateData());
            // After a clean pass, every icon raised by the earlier pass must be hidden again.
            Assert.Equal(0, iconsShown());
        }

        [Fact]
        public void Header_TheUnitCodeIsTheSignedInUnitsCode_InM01BAndInTheSavedC70aHD()
        {
            // The code comes from the signed-in unit in CurrentContext; the batch carries only the
            // organization id.
            Assert.Equal("TA0001A", Open().Controls.Find("MaDonVi", true).Single().Text);

            var c70a = (tkC70aHD)Activator.CreateInstance(typeof(tkC70aHD), _batch, new tkDotKeKhai_ToKhai { dot_ke_khai_id = _batch.ID });
            _owner.Controls.Add(c70a);
            c70a.LoadForm();
            // The C70a-HD screen is saved with no rows; its saved info must still carry the unit
            // code.
            Assert.True(c70a.SaveData());
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            Assert.Equal("TA0001A", ((JALRERO.Core595.Domain.C70aHD.C70aHD_ThongTinKhac_595)new C70aHD_Model_595_Service(_batch).LoadInfo()).MaDonVi);
        }

        [Fact]
        public void SavedTwice_TheRowsStayAsMany()
        {
            tkM01BHSB screen = Open();
            var rows = (List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource;
            // These rows have no dates. The test checks only how many rows are stored.
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", LoaiDeNghi = "1", LoaiCheDo = "1" });
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Tran Thi Sinh", LoaiDeNghi = "1", LoaiCheDo = "2" });
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Le Van Suc", LoaiDeNghi = "1", LoaiCheDo = "3" });
            _owner.Show();
            screen.GetBindingSource.ResetBindings(false);
            // DoEvents lets pending window messages run before each save, as they would between
            // user actions.
            Application.DoEvents();
            // the batch host's save: the form saves and shows its saved rows again
            Assert.True(screen.Save());
            Application.DoEvents();
            // The second save of the same rows must not add copies: the reload still counts 3.
            Assert.True(screen.Save());

            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, Guid>.DefaultSessionFactoryConfigPath);
            Assert.Equal(3, ((List<M01BHSB_595_Model>)new M01BHSB_Model_595_Service(_batch).LoadData("")).Count);
        }

        /// <summary>A new screen holding row, in which the user starts typing in the row's start date.</summary>
        private tkM01BHSB EditStartDate(M01BHSB_595_Model row)
        {
            tkM01BHSB screen = Open();
            ((List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource).Add(row);
            screen.GetBindingSource.ResetBindings(false);
            _owner.Show();
            Application.DoEvents();
            // The editing grid is the first DataGridView among the children of the control named
            // ugDanhSach.
            var view = screen.Controls.Find("ugDanhSach", true).Single().Controls.OfType<DataGridView>().First();
            view.CurrentCell = view[view.Columns["TuNgay"].Index, 0];
            // Beginning and ending an edit on the first row's TuNgay cell is what makes the
            // certificate question appear in the tests below.
            view.BeginEdit(true);
            view.EndEdit();
            return screen;
        }

        [Fact]
        public void CertificateQuestion_DontAskAgainIsKeptInTheIniFile()
        {
            string ini = Path.Combine(Application.StartupPath, "JALRERO.Utils", "ECLookUplite.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // The existing contents are kept so they can be put back in finally.
            string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
            int asked = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (FQuickConfirm f in Application.OpenForms.OfType<FQuickConfirm>().ToList())
                {
                    asked++;
                    // Ticks the dialog's one check box and answers "Không".
                    f.Controls.OfType<CheckBox>().Single().Checked = true;
                    f.Controls.OfType<Button>().Single(b => b.Text == "Không").PerformClick();
                }
            };
            timer.Start();
            try
            {
                // A single question over two runs shows that the second screen read the stored
                // choice and did not ask again.
                foreach (int run in new[] { 1, 2 })
                {
                    // each run is a new screen reading the ini file, as after a restart of the program
                    EditStartDate(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", SoJALRERO = "0123456789", LoaiDeNghi = "1", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024" }).Dispose();
                }
                Assert.Equal(1, asked);
                // The stored choice is this key in the ini file.
                Assert.Contains("BoQuaTraCuuGCN=1", File.ReadAllText(ini));
            }
            finally
            {
                timer.Dispose();
                // A file that did not exist before is deleted; otherwise its earlier contents are
                // written back.
                if (before == null) File.Delete(ini); else File.WriteAllText(ini, before);
            }
        }

        /// <summary>A row that has a certificate keeps its code and serial when the user declines to look it up again.</summary>
        [Fact]
        public void CertificateQuestion_AnsweredNo_KeepsTheRowsCertificate()
        {
            string ini = Path.Combine(Application.StartupPath, "JALRERO.Utils", "ECLookUplite.ini");
            string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
            // Any existing file is removed so that no stored choice can suppress the question.
            if (before != null) File.Delete(ini);
            int asked = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (FQuickConfirm f in Application.OpenForms.OfType<FQuickConfirm>().ToList())
                {
                    asked++;
                    // Answers "Không" without ticking the check box.
                    f.Controls.OfType<Button>().Single(b => b.Text == "Không").PerformClick();
                }
            };
            timer.Start();
            try
            {
                // The row already holds a certificate code and serial, which the answer must leave
                // unchanged.
                var row = new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Nguyen Van Om", SoJALRERO = "0123456789", LoaiDeNghi = "1", LoaiCheDo = "1", TuNgay = "06/05/2024", DenNgay = "08/05/2024", MaCT = "KCB-0001", SoSeri = "LT-0001" };
                // the user answers No to the look-up question
                tkM01BHSB screen = EditStartDate(row);

                Assert.Equal(1, asked);
                Assert.Equal("KCB-0001", row.MaCT);
                Assert.Equal("LT-0001", row.SoSeri);
                screen.Dispose();
            }
            finally
            {
                timer.Dispose();
                if (before != null) File.WriteAllText(ini, before);
            }
        }

        [Fact]
        public void Validate_AnAdjustmentWithoutItsReasonIsReported()
        {
            tkM01BHSB screen = Open();
            var rows = (List<M01BHSB_595_Model>)screen.GetBindingSource.DataSource;
            // The first row is LoaiDeNghi "2" with DotBoSung and a previous approval date but no
            // LyDoDieuChinh. The second row is LoaiDeNghi "1".
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Le Van Dieu", LoaiDeNghi = "2", LoaiCheDo = "1", DotBoSung = "1", TuNgayDuyetTruoc = "01/04/2024" });
            rows.Add(new M01BHSB_595_Model { ID = Guid.NewGuid(), HoTen = "Pham Van Moi", LoaiDeNghi = "1", LoaiCheDo = "1" });
            screen.GetBindingSource.ResetBindings(false);

            // True here means the check found something to report.
            Assert.True(screen.ValidateData());
            // The adjustment's empty reason is marked; a new claim needs none.
            var grid = (global::Infragistics.Win.UltraWinGrid.UltraGrid)screen.Controls.Find("ugDanhSach", true).Single();
            // The flag shows as a tooltip on the row's LyDoDieuChinh cell; the second row's cell
            // has none.
            Assert.False(string.IsNullOrEmpty(grid.Rows[0].Cells["LyDoDieuChinh"].ToolTipText));
            Assert.True(string.IsNullOrEmpty(grid.Rows[1].Cells["LyDoDieuChinh"].ToolTipText));
        }
    }
}
