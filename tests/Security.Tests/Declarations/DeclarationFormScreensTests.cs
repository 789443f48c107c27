/*
 * Drives the declaration forms of a batch through their Windows Forms host, on a new database per
 * test. OpenHost picks a batch for a procedure code and month, finds the matching procedure and
 * loads the host inside a shown form. Each test then adds a form by name and works on its grid,
 * its private combos (reached through Field) and its binding source. Tests that save answer
 * message boxes with a 200 ms timer, invoke the host's private save handler, close the NHibernate
 * session and reopen the batch in a new form, so the rows they check are read back from the
 * database file. Dispose resets the shared session manager and CurrentContext. The collection
 * attribute keeps these tests from running alongside others that use the same manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The D03-TS and D05-TS forms inside the batch host (UcDanhSachToKhai595), on the program's database.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class DeclarationFormScreensTests : IDisposable
    {
        /// <summary>
        /// A new file name per test: xUnit builds a new instance of the class for each test, so
        /// each test opens its own database and sees no rows from another.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-declforms-" + Guid.NewGuid().ToString("N") + ".v6");

        public DeclarationFormScreensTests()
        {
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            DataServicesTests.OpenProgramDatabase(_db);
            // The unit set in CurrentContext here is cleared again in Dispose, so it does not
            // carry over to the next test.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaLoaiHinhKD = "01", DiaChi = "Hà Nội", DienThoai = "0900000001", Email = "a@b.vn" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            // Sessions are reset before the file is deleted. An IOException from the delete, such
            // as the file still being held open, is swallowed so cleanup does not fail the test.
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>
        /// Builds the host for a procedure code and a month of 2026. The chooser returns the batch
        /// for that month and is disposed as soon as it has. The procedure whose code equals the
        /// batch's ma_quy_trinh is then looked up, and First throws if none matches. Every caller
        /// shows the owner first, and the host is added to it before LoadAllForm runs. The caller
        /// still has to add a form by name with ThemToKhai.
        /// </summary>
        private static UcDanhSachToKhai595 OpenHost(Form owner, string maThuTuc, int thang)
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595(maThuTuc, null))
            {
                dot = chon.LayDotKeKhai(thang, 2026);
            }
            ThuTuc thuTuc = new KetXuatBaoCao_Model().LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh);
            var host = new UcDanhSachToKhai595(dot, thuTuc);
            owner.Controls.Add(host);
            host.LoadAllForm(null);
            return host;
        }

        /// <summary>Message boxes are answered as a user would: yes, or the only button.</summary>
        private static void AnswerYes(Form owner)
        {
            // Runs on each timer tick. Only forms owned by this thread (InvokeRequired false)
            // other than the owner are treated as boxes. The list is copied with ToList because
            // clicking a button closes a box, which changes Application.OpenForms while it is
            // being enumerated.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f != owner).ToList())
            {
                var buttons = box.Controls.OfType<Button>().ToList();
                // The mnemonic '&' is stripped before matching, so "&Yes" counts as "Yes". With no
                // matching caption the first button is clicked, and a form with no buttons is left
                // open.
                Button yes = buttons.FirstOrDefault(b => new[] { "Yes", "Có", "OK", "Đồng ý" }.Contains(b.Text.Replace("&", ""))) ?? buttons.FirstOrDefault();
                if (yes != null)
                    yes.PerformClick();
            }
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a non-public instance field by name from the object's runtime type, so fields
            // declared only on a base class are not found. A missing name makes GetField return
            // null, which ends in a NullReferenceException. A field of another type makes the cast
            // throw.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// D03-TS, household object type: each member pays the base salary times the rate of their order (1st 100 %,
        /// 2nd 70 %, 3rd 60 %...), and the amount shown is 4.5 % of it times the months, less the state's share;
        /// another object type shows the amount as entered.
        /// The rows are saved by the host and come back when the batch is opened again.
        /// </summary>
        [Fact]
        public void D03_HouseholdMembers_PayByTheirOrder_AndAreSaved()
        {
            using (var form = new Form())
            using (var answer = new Timer { Interval = 200 })
            {
                // The timer ticks on the UI thread, and a message box's modal loop keeps pumping
                // messages, so a box raised while loading or saving is answered within 200 ms
                // instead of blocking the test. The timer is started before the host opens, so
                // boxes shown during loading are covered as well.
                answer.Tick += (s, e) => AnswerYes(form);
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D03_TS", 9);
                Assert.True(host.ThemToKhai("tkD03"));
                UcBase595 d03 = host.ToKhaiDangChon;
                // every list of the grid is set: the member order is the last one the form sets
                Assert.NotNull(d03.UgDanhSach.DisplayLayout.Bands[0].Columns["NguoiThamGiaDRAROLORSo"].ValueList);
                // "05" selects the household object type that prices the rows below. The combo is
                // a private field of the form and can only be reached by reflection.
                Field<global::Infragistics.Win.UltraWinEditors.UltraComboEditor>(d03, "cbbLoaiDoiTuong").Value = "05";
                Field<UltraCombo>(d03, "cbbLuongCoSo").Value = 2340000d;
                // Tiendong starts at 0, so the form has to fill it from the member's order.
                // TyleNSNN is the share taken off the displayed amount: 0 for this member and 30
                // for the second.
                var first = new D03TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", NguoiThamGiaDRAROLORSo = 1, Tiendong = 0, Sothang = 12, TyleNSNN = 0, Loai = 5 };
                var second = new D03TS_LaoDong_595_Model { HoTen = "Trần Thị Bình", NguoiThamGiaDRAROLORSo = 2, Tiendong = 0, Sothang = 12, TyleNSNN = 30, Loai = 5 };
                d03.GetBindingSource.Add(first);
                d03.GetBindingSource.Add(second);
                // Refreshing with FireInitializeRow raises InitializeRow for every row, so the
                // form's row logic runs on both new rows before the checks.
                d03.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);

                // First in order pays 100 %: 2,340,000, shown as 2,340,000 × 4.5 % × 12 =
                // 1,263,600. Second pays 70 %: 1,638,000, shown as 1,638,000 × 4.5 % × 12 =
                // 884,520, less the 30 % share = 619,164.
                Assert.Equal(2340000d, first.Tiendong);
                Assert.Equal(1263600, first.TiendongHienThi);
                Assert.Equal(1638000d, second.Tiendong);
                Assert.Equal(619164, second.TiendongHienThi);

                // another object type pays the amount as entered
                Field<global::Infragistics.Win.UltraWinEditors.UltraComboEditor>(d03, "cbbLoaiDoiTuong").Value = "01";
                // Under type "01" the entered 500,000 is shown unchanged. The type is then
                // switched back to "05" and the rows refreshed, and the reopened check expects the
                // second member's amount back at 1,638,000.
                second.Tiendong = 500000d;
                d03.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);
                Assert.Equal(500000, second.TiendongHienThi);
                Field<global::Infragistics.Win.UltraWinEditors.UltraComboEditor>(d03, "cbbLoaiDoiTuong").Value = "05";
                d03.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);

                // BtnXuLy_Click is private, so the host's save is raised by reflection with the
                // host as sender, and the timer answers any box it shows. Invoke wraps an
                // exception thrown by the handler in a TargetInvocationException.
                typeof(UcDanhSachToKhai595).GetMethod("BtnXuLy_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { host, EventArgs.Empty });
            }
            // Closing the session on the batch's configuration drops the objects it cached, so the
            // reopened host reads the saved rows from the database file.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 reopened = OpenHost(form, "D03_TS", 9);
                Assert.True(reopened.ThemToKhai("tkD03"));
                // The rows are sorted by name because the test does not fix the load order. After
                // sorting, index 1 is the second member.
                var rows = ((IEnumerable<D03TS_LaoDong_595_Model>)reopened.ToKhaiDangChon.GetBindingSource.DataSource).OrderBy(r => r.HoTen).ToList();
                Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, rows.Select(r => r.HoTen));
                Assert.Equal(1638000d, rows[1].Tiendong);
            }
        }

        /// <summary>D03-TS, household object type: a member whose amount is still empty gets the amount of their order.</summary>
        [Fact]
        public void D03_HouseholdMember_WithoutAnAmount_GetsTheAmountOfTheirOrder()
        {
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D03_TS", 11);
                Assert.True(host.ThemToKhai("tkD03"));
                UcBase595 d03 = host.ToKhaiDangChon;
                Field<global::Infragistics.Win.UltraWinEditors.UltraComboEditor>(d03, "cbbLoaiDoiTuong").Value = "05";
                Field<UltraCombo>(d03, "cbbLuongCoSo").Value = 2340000d;
                // Unlike the first test, Tiendong is left unset here. With order 1 and a base of
                // 2,340,000, the expectations are the same: 2,340,000 and 1,263,600.
                var member = new D03TS_LaoDong_595_Model { HoTen = "Lê Văn Cường", NguoiThamGiaDRAROLORSo = 1, Sothang = 12, TyleNSNN = 0, Loai = 5 };
                d03.GetBindingSource.Add(member);
                d03.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);

                Assert.Equal(2340000d, member.Tiendong);
                Assert.Equal(1263600, member.TiendongHienThi);
            }
        }

        /// <summary>D03-TS: a cell the user has edited leaves edit mode (every exit from edit mode was cancelled).</summary>
        [Fact]
        public void D03_AnEditedCell_LeavesEditMode()
        {
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D03_TS", 8);
                Assert.True(host.ThemToKhai("tkD03"));
                UltraGrid grid = host.ToKhaiDangChon.UgDanhSach;
                // No combos are set, because only the edit-mode round trip of the first row's
                // HoTen cell is checked.
                host.ToKhaiDangChon.GetBindingSource.Add(new D03TS_LaoDong_595_Model { HoTen = "Hoàng Văn Em", Loai = 5 });
                grid.ActiveCell = grid.Rows[0].Cells["HoTen"];
                Assert.True(grid.PerformAction(UltraGridAction.EnterEditMode));

                // Both the action's result and the cell's own state are checked. An exit that
                // reports success but leaves the cell in edit mode still fails.
                Assert.True(grid.PerformAction(UltraGridAction.ExitEditMode));
                Assert.False(grid.ActiveCell.IsInEditMode);
            }
        }

        /// <summary>D03-TS with TK1-TS: choosing a plan for an employee who has a number marks their TK1-TS to be saved.</summary>
        [Fact]
        public void D03TK1_ChoosingAPlan_MarksTheTK1ToBeSaved()
        {
            using (var form = new Form())
            {
                form.Show();
                // This procedure code opens a host whose form is named tkD03TK1, not the plain D03
                // form.
                UcDanhSachToKhai595 host = OpenHost(form, "D03_TK1_TS", 5);
                Assert.True(host.ThemToKhai("tkD03TK1"));
                UcBase595 d03 = host.ToKhaiDangChon;
                var employee = new D03TS_LaoDong_595_Model { HoTen = "Phạm Thị Dung", MasoJALRERO = "0100000031", Loai = 5 };
                d03.GetBindingSource.Add(employee);
                // The value is set through the grid cell, not the model property, so the form's
                // grid handling sees the change. The employee has a MasoJALRERO, as this case
                // requires.
                d03.UgDanhSach.Rows[0].Cells["PA"].Value = "TM";

                Assert.True(employee.Tk1_Save);
            }
        }

        /// <summary>D05-TS: rows added in its tab are saved by the host's "save all" and come back with the batch.</summary>
        [Fact]
        public void D05_RowsAreSavedByTheHost_AndReloaded()
        {
            using (var form = new Form())
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) => AnswerYes(form);
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D05_TS", 10);
                Assert.True(host.ThemToKhai("tkD05"));
                UcBase595 d05 = host.ToKhaiDangChon;
                // Both rows carry the same amount and start month; only the names are compared
                // after reloading.
                d05.GetBindingSource.Add(new D05TS_LaoDong_595_Model { HoTen = "Đỗ Văn Dũng", MasoJALRERO = "0100000021", MucTien = 1500000, TuThang = "05/2026" });
                d05.GetBindingSource.Add(new D05TS_LaoDong_595_Model { HoTen = "Vũ Thị Mai", MasoJALRERO = "0100000022", MucTien = 1500000, TuThang = "05/2026" });

                typeof(UcDanhSachToKhai595).GetMethod("BtnXuLy_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { host, EventArgs.Empty });
            }
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 reopened = OpenHost(form, "D05_TS", 10);
                Assert.True(reopened.ThemToKhai("tkD05"));
                var rows = (IEnumerable<D05TS_LaoDong_595_Model>)reopened.ToKhaiDangChon.GetBindingSource.DataSource;
                // Both sides are sorted, so the check ignores the order in which the rows come
                // back.
                Assert.Equal(new[] { "Vũ Thị Mai", "Đỗ Văn Dũng" }.OrderBy(n => n), rows.Select(r => r.HoTen).OrderBy(n => n));
            }
        }

        /// <summary>The host opens the form's tab (the D05-TS tab used to stop on its value lists).</summary>
        [Theory]
        [InlineData("D05_TS", "tkD05")]
        [InlineData("D03_TK1_TS", "tkD03TK1")]
        public void TheFormOpensInItsTab(string maThuTuc, string nameUC)
        {
            using (var form = new Form())
            {
                form.Show();
                // The test checks only that ThemToKhai succeeds and that the selected form's
                // runtime type has the given name.
                UcDanhSachToKhai595 host = OpenHost(form, maThuTuc, 4);
                Assert.True(host.ThemToKhai(nameUC));
                Assert.Equal(nameUC, host.ToKhaiDangChon.GetType().Name);
            }
        }
    }
}
