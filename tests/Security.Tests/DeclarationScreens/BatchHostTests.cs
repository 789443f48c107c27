using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.DeclarationScreens
{
    /// <summary>
    /// The batch host of a declaration (UcDanhSachToKhai595) as the main window opens it: the procedure's forms from the
    /// shipped catalogue, one tab each, on the program's database.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class BatchHostTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-batch-" + Guid.NewGuid().ToString("N") + ".v6");

        public BatchHostTests()
        {
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            DataServicesTests.OpenProgramDatabase(_db);
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaLoaiHinhKD = "01", DiaChi = "Hà Nội", DienThoai = "0900000001", Email = "a@b.vn" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            try { File.Delete(_db); } catch (IOException) { }
        }

        private static UcDanhSachToKhai595 OpenHost(Form owner, tkDotKeKhai dot, string pathImportXML = null, List<string> shown = null, string hidden = null)
        {
            // message boxes the forms show are answered as a user would, as long as the owner is open
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) => AnswerYes(owner, shown);
            owner.Disposed += (s, e) => answer.Dispose();
            answer.Start();
            ThuTuc thuTuc = new KetXuatBaoCao_Model().LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh);
            // a form the catalogue marks hidden (Visable false), if one is named
            if (hidden != null)
            {
                thuTuc = new ThuTuc
                {
                    maThuTuc = thuTuc.maThuTuc, tenThuTuc = thuTuc.tenThuTuc, danhSachToKhai = thuTuc.danhSachToKhai,
                    danhSachToKhaiGiaoDien = thuTuc.danhSachToKhaiGiaoDien.Select(f => new UCcontrolToKhai { NameUC = f.NameUC, TenToKhai = f.TenToKhai, MaToKhai = f.MaToKhai, Active = f.Active, Visable = f.NameUC != hidden }).ToList()
                };
            }
            var host = new UcDanhSachToKhai595(dot, thuTuc, pathImportXML);
            owner.Controls.Add(host);
            host.LoadAllForm(null);
            return host;
        }

        /// <summary>
        /// Message boxes are answered as a user would: yes, or the only button (file dialogs are the test's own); their texts go
        /// into <paramref name="shown"/> (Mono's message box paints its text itself, field msgbox_text).
        /// </summary>
        private static void AnswerYes(Form owner, List<string> shown = null)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f.Visible && f != owner && !(f is FLoading1) && f.GetType().Name != "DialogForm").ToList())
            {
                var buttons = box.Controls.OfType<Button>().ToList();
                Button yes = buttons.FirstOrDefault(b => new[] { "Yes", "Có", "OK", "Đồng ý" }.Contains(b.Text.Replace("&", ""))) ?? buttons.FirstOrDefault();
                if (yes != null)
                {
                    shown?.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text);
                    yes.PerformClick();
                }
            }
        }

        /// <summary>The picker, once it is open: double-click the employee found, then "Đồng ý".</summary>
        private static void PickTheFoundEmployee(Timer pick)
        {
            var picker = Application.OpenForms.OfType<JALRERO.Frm.ModuleToKhai595.frmChonNhanSu595>().FirstOrDefault(f => f.Visible);
            if (picker == null) return;
            pick.Stop();
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var found = (DataGridView)typeof(JALRERO.Frm.ModuleToKhai595.frmChonNhanSu595).GetField("grdTraCuu", flags).GetValue(picker);
            typeof(JALRERO.Frm.ModuleToKhai595.frmChonNhanSu595).GetMethod("grdTraCuu_CellDoubleClick", flags).Invoke(picker, new object[] { found, new DataGridViewCellEventArgs(1, 0) });
            ((Button)typeof(JALRERO.Frm.ModuleToKhai595.frmChonNhanSu595).GetField("button8", flags).GetValue(picker)).PerformClick();
        }

        /// <summary>
        /// The batch opened again with the data read afresh (the session closed): the rows of its first tab, or of the tab of
        /// <paramref name="form"/> added as the user adds it.
        /// </summary>
        private static List<T> ReopenedRows<T>(tkDotKeKhai dot, string form = null)
        {
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            using (var owner = new Form())
            {
                owner.Show();
                UcDanhSachToKhai595 reopened = OpenHost(owner, dot);
                Assert.True(form == null || reopened.ThemToKhai(form));
                return ((IEnumerable<T>)reopened.ToKhaiDangChon.GetBindingSource.DataSource).ToList();
            }
        }

        /// <summary>The host's D02-TS tab, added as the user adds it, its grid showing <paramref name="rows"/>.</summary>
        private static UcBase595 AddD02Tab(UcDanhSachToKhai595 host, params D02TS_LaoDong_595_Model[] rows) => AddTab(host, "tkD02", rows);

        /// <summary>The host's tab of a form, added as the user adds it, its grid showing <paramref name="rows"/>.</summary>
        private static UcBase595 AddTab(UcDanhSachToKhai595 host, string toKhai, params object[] rows)
        {
            Assert.True(host.ThemToKhai(toKhai));
            UcBase595 tab = host.ToKhaiDangChon;
            foreach (object row in rows)
                tab.GetBindingSource.Add(row);
            tab.UgDanhSach.Rows.Refresh(global::Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
            return tab;
        }

        /// <summary>The host's "Xét duyệt" link clicked: the open forms reviewed.</summary>
        private static void Review(UcDanhSachToKhai595 host)
        {
            var link = (LinkLabel)typeof(UcDanhSachToKhai595).GetField("linkLabelDieuChinh", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
        }

        /// <summary>The host's "save all tabs" button.</summary>
        private static void SaveAll(UcDanhSachToKhai595 host)
        {
            typeof(UcDanhSachToKhai595).GetMethod("BtnXuLy_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(host, new object[] { host, EventArgs.Empty });
        }

        [Fact]
        public void AddingTheListOfPapers_SavingAllTabs_KeepsItsRows()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(3, 2026);
            }
            using (var form = new Form())
            using (var closeDialogs = new Timer { Interval = 200 })
            {
                // message boxes the save may show are answered as a user would
                closeDialogs.Tick += (s, e) => AnswerYes(form);
                closeDialogs.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.Equal(new[] { "tkTK3", "tkDinhKem", "tkD01" }, host.TabToKhai.Select(t => t.Key));

                Assert.True(host.ThemToKhai("tkD01"));
                UcBase595 d01 = host.ToKhaiDangChon;
                Assert.Equal("tkD01", d01.GetType().Name);
                d01.GetBindingSource.Add(new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0101000001", TenLoaiVanBan = "Quyết định", SoVanBan = "01/QĐ" });
                d01.GetBindingSource.Add(new D01TS_ThongTin_595_Model { HoTen = "Trần Thị Bình", MasoJALRERO = "0101000002", TenLoaiVanBan = "Hợp đồng", SoVanBan = "02/HĐ" });

                SaveAll(host);
            }

            var rows = ReopenedRows<D01TS_ThongTin_595_Model>(dot, "tkD01");
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, rows.Select(r => r.HoTen).OrderBy(n => n));
        }
        /// <summary>
        /// "Bổ sung" (every tab saved again) when the first tab's save fails (TK3-TS's table gone): the tabs after it are
        /// still saved.
        /// </summary>
        [Fact]
        public void AddingToTheBatch_WhenAnEarlierTabFailsToSave_StillSavesTheLaterTabs()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(4, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                AddTab(host, "tkD01", new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0101000001", TenLoaiVanBan = "Quyết định", SoVanBan = "01/QĐ" });
                using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + _db))
                {
                    conn.Open();
                    new System.Data.SQLite.SQLiteCommand("DROP TABLE tk595_TK3TS_NoiDung", conn).ExecuteNonQuery();
                    typeof(UcDanhSachToKhai595).GetMethod("btnbosung_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(host, new object[] { host, EventArgs.Empty });
                    Assert.Equal("Nguyễn Văn An", new System.Data.SQLite.SQLiteCommand("SELECT HoTen FROM tk595_D01TS_ThongTin", conn).ExecuteScalar());
                }
            }
        }

        [Theory]
        [InlineData("D02_TS", new[] { "tkD02", "tkTK1", "tkDinhKem", "tkD01" })]
        [InlineData("D02_TK1_OPTION", new[] { "tkD02TK1_Option", "tkDinhKem", "tkD01" })]
        [InlineData("TK1_TS", new[] { "tkTK1", "tkDinhKem", "tkD01" })]
        [InlineData("DKBHYT", new[] { "tkCapTheDRAROLOR", "tkDinhKem" })]
        public void EachFormOfTheProcedure_GetsItsTab(string maThuTuc, string[] forms)
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595(maThuTuc, null))
            {
                dot = chon.LayDotKeKhai(4, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.Equal(forms, host.TabToKhai.Select(t => t.Key));
                Assert.True(host.ThemToKhai(forms[0]));
                Assert.Equal(forms[0], host.ToKhaiDangChon.GetType().Name);
            }
        }
        /// <summary>A TK1-TS batch of the month, of 2026, with one saved row (Ngô Văn Tâm, number 0100000041).</summary>
        private static tkDotKeKhai TK1BatchOfOneRow(int month)
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK1_TS", null))
            {
                dot = chon.LayDotKeKhai(month, 2026);
            }
            var model = new TK1TS_Model_595_Service(dot);
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Ngô Văn Tâm", MasoJALRERO = "0100000041", NgaySinh = "01/02/1990", GioiTinh = 1 }
            });
            string msg;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out msg), msg);
            return dot;
        }
        /// <summary>TK1-TS: a birth date typed in the form is kept by the save and shown on reopening.</summary>
        [Fact]
        public void TK1_BirthDateTypedInTheForm_IsKeptBySaveAndReopen()
        {
            tkDotKeKhai dot = TK1BatchOfOneRow(10);

            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                host.ToKhaiDangChon.UgDanhSach.Rows[0].Cells["NgaySinh"].Value = "15/06/1985";
                SaveAll(host);
            }

            Assert.Equal(new[] { "15/06/1985" }, ReopenedRows<TK1TS_LaoDong_595_Model>(dot).Select(r => r.NgaySinh));
        }
        /// <summary>
        /// TK1-TS "Xét duyệt": a row with its insurance number passes; emptied, with no appendix row, the form marks it (adds the
        /// appendix row to fill) and the save warns.
        /// </summary>
        [Fact]
        public void TK1_Review_PassesACorrectRow_AndMarksOneWithoutNumberOrAppendix()
        {
            tkDotKeKhai dot = TK1BatchOfOneRow(11);

            var shown = new List<string>();
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot, null, shown);
                Review(host);

                var row = host.ToKhaiDangChon.UgDanhSach.Rows[0];
                row.Cells["MasoJALRERO"].Value = "";
                Review(host);
                Assert.Single(((TK1TS_LaoDong_595_Model)row.ListObject).ListTK1TS_PhuLuc_595);
                SaveAll(host);
            }

            Assert.Equal(new[] { "Dữ liệu tờ khai hợp lệ.", "Tờ khai còn dữ liệu chưa hợp lệ, xin kiểm tra các ô được đánh dấu.", "CanhBaoKiemTraToKhai" }, shown);
        }
        /// <summary>
        /// TK1-TS: an employee's family appendix of two members, saved with the batch, is in the lower grid on reopening, and the
        /// save of the reopened batch passes without a warning and adds no appendix or member rows.
        /// </summary>
        [Fact]
        public void TK1_FamilyAppendix_IsShownOnReopening_AndSavedAgainOnce()
        {
            tkDotKeKhai dot = TK1BatchOfOneRow(12);
            var model = new TK1TS_Model_595_Service(dot);
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel> { new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lý Thị Hoa", NgaySinh = "03/04/1995", GioiTinh = 0 } });
            var phuLuc = new TK1TS_PhuLuc_595_Model { Hoten_Chuho = "Lý Văn Nam", DienThoai = "0900000002" };
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Lý Văn Nam", NgaySinh = "01/01/1970", GioiTinh = 1 });
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Lý Thị Hoa", NgaySinh = "03/04/1995", GioiTinh = 0 });
            rows[0].ListTK1TS_PhuLuc_595.Add(phuLuc);
            string msg;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out msg), msg);

            var phuLucs = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_PhuLuc_595Service>();
            var thanhViens = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_ThanhVien_595Service>();
            int[] counts = { phuLucs.Query.Count(), thanhViens.Query.Count() };

            var shown = new List<string>();
            using (var form = new Form())
            {
                form.Show();
                SaveAll(OpenHost(form, dot, null, shown));
            }

            Assert.DoesNotContain("CanhBaoKiemTraToKhai", shown);
            Assert.Equal(counts, new[] { phuLucs.Query.Count(), thanhViens.Query.Count() });
            TK1TS_PhuLuc_595_Model reopened = ReopenedRows<TK1TS_LaoDong_595_Model>(dot).Single(r => r.HoTen == "Lý Thị Hoa").ListTK1TS_PhuLuc_595.Single();
            Assert.Equal(new[] { "Lý Thị Hoa", "Lý Văn Nam" }, reopened.ListThanhVien_595.Select(t => t.HoTen).OrderBy(n => n));
        }
        /// <summary>Types <paramref name="text"/> into a cell of <paramref name="view"/> (focused, as a click focuses it) and presses Enter, as the message loop hands it to the cell's editor.</summary>
        private static void TypeAndEnter(DataGridView view, string column, int row, string text)
        {
            view.Focus();
            view.CurrentCell = view[view.Columns[column].Index, row];
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            view.NotifyCurrentCellDirty(true);
            Message enter = Message.Create(view.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            view.EditingControl.PreProcessMessage(ref enter);
        }
        /// <summary>Types <paramref name="text"/> into a cell of <paramref name="view"/> and ends the edit, as leaving the cell commits it.</summary>
        private static void TypeAndEndEdit(DataGridView view, string column, int row, string text)
        {
            view.CurrentCell = view[view.Columns[column].Index, row];
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            view.EndEdit();
        }
        /// <summary>
        /// TK1-TS: a household head and a phone typed into the lower grid's new-entry row (*), the employee's row active, become
        /// that row's appendix; a member (name, birth date, relation by its name) typed into the new-entry row of the grid below,
        /// that appendix active, is its member; both kept by the save and shown on reopening.
        /// </summary>
        [Fact]
        public void TK1_HeadAndMemberTypedIntoTheLowerGrids_AreTheRowsAppendixAndItsMember()
        {
            tkDotKeKhai dot = TK1BatchOfOneRow(8);

            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                var grid = host.ToKhaiDangChon.UgDanhSach;
                grid.ActiveRow = grid.Rows[0];
                DataGridView[] views = grid.Controls.OfType<DataGridView>().ToArray();
                TypeAndEnter(views[1], "Hoten_Chuho", views[1].RowCount - 1, "Ngô Văn Bảy");
                TypeAndEnter(views[1], "DienThoai", 0, "0900000003");
                TypeAndEnter(views[2], "HoTen", views[2].RowCount - 1, "Ngô Thị Lan");
                TypeAndEnter(views[2], "NgaySinh", 0, "05/06/1992");
                TypeAndEnter(views[2], "MoiQuanHe", 0, "Vợ");
                SaveAll(host);
            }

            TK1TS_PhuLuc_595_Model phuLuc = ReopenedRows<TK1TS_LaoDong_595_Model>(dot).Single().ListTK1TS_PhuLuc_595.Single();
            Assert.Equal(new[] { "Ngô Văn Bảy", "0900000003" }, new[] { phuLuc.Hoten_Chuho, phuLuc.DienThoai });
            TK1TS_ThanhVien_595_Model member = phuLuc.ListThanhVien_595.Single();
            Assert.Equal(new[] { "Ngô Thị Lan", "05/06/1992", "01", "Vợ" }, new[] { member.HoTen, member.NgaySinh, member.MoiQuanHe, member.TenMoiQuanHe });
        }
        /// <summary>
        /// TK1-TS: an employee whose household of two was saved with a first batch (and so to his record) is picked into a second
        /// batch and saved: his record and each batch keep an appendix of two members, and the picker brings both again.
        /// </summary>
        [Fact]
        public void TK1_EmployeePickedIntoASecondBatch_KeepsHisHouseholdOnHisRecord()
        {
            FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>().KhoiTaoPhongBanMacDinh("DV-01", "admin", "Phòng gốc");
            var nhanSu = new NsLaoDongModel { ID = Guid.NewGuid(), ToChucID = "DV-01", HoTen = "Lý Thị Hoa", MasoJALRERO = "0100000042", NgaySinh = "03/04/1995", GioiTinh = 0 };
            FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>().CreateNew(new nsLaoDong { ID = nhanSu.ID, ToChucID = "DV-01", HoTen = nhanSu.HoTen, MasoJALRERO = nhanSu.MasoJALRERO, NgaySinh = nhanSu.NgaySinh, GioiTinh = 0 });
            tkDotKeKhai first, second;
            using (var chon = new FChonDotKeKhai595("TK1_TS", null))
            {
                first = chon.LayDotKeKhai(1, 2026);
                second = chon.LayDotKeKhai(2, 2026);
            }
            var model = new TK1TS_Model_595_Service(first);
            var rows = (List<TK1TS_LaoDong_595_Model>)model.ConvertNhanSu(new List<NsLaoDongModel> { nhanSu });
            var phuLuc = new TK1TS_PhuLuc_595_Model { Hoten_Chuho = "Lý Văn Nam", DienThoai = "0900000002" };
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Lý Văn Nam", NgaySinh = "01/01/1970", GioiTinh = 1 });
            phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Lý Thị Hoa", NgaySinh = "03/04/1995", GioiTinh = 0 });
            rows[0].ListTK1TS_PhuLuc_595.Add(phuLuc);
            string msg;
            Assert.True(model.Update(new Dictionary<int, List<Guid>>(), rows, null, null, out msg), msg);

            using (var form = new Form())
            using (var pick = new Timer { Interval = 200 })
            {
                pick.Tick += (s, e) => PickTheFoundEmployee(pick);
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, second);
                pick.Start();
                typeof(UcBase595).GetMethod("btn_EditorButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.ToKhaiDangChon, new object[] { host.ToKhaiDangChon.UgDanhSach, null });
                SaveAll(host);
            }

            var thanhViens = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_ThanhVien_595Service>();
            Assert.Equal(new[] { 2, 2, 2 }, thanhViens.Query.ToList().GroupBy(t => t.ID_PhuLuc_595).Select(g => g.Count()));
            Assert.Equal(2, new NsLaoDongModel_Service().LayThongTinLaoDongVaPhuLuc(nhanSu.ID).ListTK1TS_PhuLuc_595.Single().ListThanhVien_595.Count);
        }
        /// <summary>
        /// D02-TS with TK1-TS (tkD02TK1), two employees, one without her number: "Xét duyệt" flags her and gives her an appendix
        /// with her as member; its head and phone typed, the next review passes; the save writes both TK1-TS rows, the appendix
        /// and the member, and the reopened batch shows the appendix.
        /// </summary>
        [Fact]
        public void D02TK1_Review_GivesTheRowWithoutNumberAnAppendix_TheSaveWritesTheTK1Part()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TK1_TS", null))
            {
                dot = chon.LayDotKeKhai(7, 2026);
            }
            var shown = new List<string>();
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot, null, shown);
                UcBase595 tab = AddTab(host, "tkD02TK1",
                    new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000051", PA = "TM", NgaySinh = "01/02/1990", GioiTinh = 1 },
                    new D02TS_LaoDong_595_Model { HoTen = "Trần Thị Bình", PA = "TM", NgaySinh = "03/04/1995", GioiTinh = 0 });
                Review(host);
                Assert.Equal("Trần Thị Bình", ((D02TS_LaoDong_595_Model)tab.UgDanhSach.Rows[1].ListObject).ListTK1TS_PhuLuc_595.Single().ListThanhVien_595.Single().HoTen);

                tab.UgDanhSach.ActiveRow = tab.UgDanhSach.Rows[1];
                DataGridView[] views = tab.UgDanhSach.Controls.OfType<DataGridView>().ToArray();
                TypeAndEnter(views[1], "Hoten_Chuho", 0, "Trần Văn Ba");
                TypeAndEnter(views[1], "DienThoai", 0, "0900000005");
                Review(host);
                SaveAll(host);
            }

            Assert.Equal(new[] { "Tờ khai còn dữ liệu chưa hợp lệ, xin kiểm tra các ô được đánh dấu.", "Dữ liệu tờ khai hợp lệ." }, shown.Take(2));
            Assert.DoesNotContain("CanhBaoKiemTraToKhai", shown);
            var tk1 = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_LaoDong_595Service>().Query.ToList();
            Assert.Equal(2, tk1.Count);
            // the batch's appendix hangs on her TK1-TS row (a copy goes to her employee record)
            var phuLuc = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_PhuLuc_595Service>().Query.ToList().Single(p => tk1.Any(t => t.ID == p.ID_LaoDong_595));
            Assert.Equal("Trần Thị Bình", FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_ThanhVien_595Service>().Query.ToList().Single(t => t.ID_PhuLuc_595 == phuLuc.ID).HoTen);
            Assert.Equal("Trần Văn Ba", ReopenedRows<D02TS_LaoDong_595_Model>(dot).Single(r => r.HoTen == "Trần Thị Bình").ListTK1TS_PhuLuc_595.Single().Hoten_Chuho);
        }
        /// <summary>D02-TS with TK1-TS (tkD02TK1): "Xét duyệt" flags a row that leaves (GH) without a phone number; with one, it passes.</summary>
        [Fact]
        public void D02TK1_Review_FlagsTheLeavingRowWithoutPhone()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TK1_TS", null))
            {
                dot = chon.LayDotKeKhai(8, 2026);
            }
            var shown = new List<string>();
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot, null, shown);
                UcBase595 tab = AddTab(host, "tkD02TK1",
                    new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000061", PA = "GH", NgaySinh = "01/02/1990", GioiTinh = 1 });
                Review(host);
                ((D02TS_LaoDong_595_Model)tab.UgDanhSach.Rows[0].ListObject).SoDienThoai = "0900000006";
                Review(host);
            }

            Assert.Equal(new[] { "Tờ khai còn dữ liệu chưa hợp lệ, xin kiểm tra các ô được đánh dấu.", "Dữ liệu tờ khai hợp lệ." }, shown.Take(2));
        }
        /// <summary>
        /// A D02-TS dossier of three employees read as the main window's import opens the host (with the file): the save of every
        /// tab goes through (the attachments tab, which reads nothing from the file, shows its own rows) and the rows are there on reopening.
        /// </summary>
        [Fact]
        public void D02_DossierRead_IsSaved_AndItsRowsAreShownOnReopening()
        {
            tkDotKeKhai source, dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                source = chon.LayDotKeKhai(1, 2026);
                dot = chon.LayDotKeKhai(2, 2026);
            }
            var d02 = new D02TS_Model_595_Service(source);
            var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new[] { "Nguyễn Văn An", "Trần Thị Bình", "Lê Văn Cường" }
                .Select((ten, i) => new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = ten, MasoJALRERO = "010000000" + i, NgaySinh = "01/02/1990", GioiTinh = 1 }).ToList());
            rows.ForEach(r => r.PA = "TM");
            string msg;
            Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 3 }, null, out msg), msg);
            // the dossier as the program writes it: its D02-TS file in the envelope's NoiDung
            string dir = Directory.CreateDirectory(Path.ChangeExtension(_db, null)).FullName + Path.DirectorySeparatorChar;
            string dossier = dir + "hoso.xml";
            File.WriteAllText(dossier, "<Hoso><NoiDung><ThongTinHoSo><MaThuTuc>D02_TS</MaThuTuc><ToKhais><FileToKhai><MaToKhai>D02-TS</MaToKhai><NoiDungFile>"
                + Convert.ToBase64String(File.ReadAllBytes(d02.ExportXML(dir))) + "</NoiDungFile></FileToKhai></ToKhais></ThongTinHoSo></NoiDung></Hoso>");

            using (var form = new Form())
            {
                form.Show();
                SaveAll(OpenHost(form, dot, dossier));
            }
            Directory.Delete(dir, true);

            var reopened = ReopenedRows<D02TS_LaoDong_595_Model>(dot);
            Assert.True(FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkDotKeKhaiService>().Getbykey(dot.ID).hasdata);
            Assert.Equal(new[] { "Lê Văn Cường", "Nguyễn Văn An", "Trần Thị Bình" }, reopened.Select(r => r.HoTen).OrderBy(n => n));
        }
        /// <summary>D02-TS: choosing a plan code writes the row's note "Phương án {PA}." when its auto-note is on.</summary>
        [Fact]
        public void D02_PlanCode_WritesTheAutoNote_OnlyWhenItIsOn()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(5, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                var on = new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", PA = "TM", GhiChuTuDong = true, Ghichu = "" };
                var off = new D02TS_LaoDong_595_Model { HoTen = "Trần Thị Bình", PA = "GH", GhiChuTuDong = false, Ghichu = "ghi tay" };
                UcBase595 d02 = AddD02Tab(OpenHost(form, dot), on, off);

                d02.UgDanhSach.ActiveCell = d02.UgDanhSach.Rows[0].Cells["PA"];
                d02.UgDanhSach.ActiveCell = d02.UgDanhSach.Rows[1].Cells["PA"];
                d02.UgDanhSach.UpdateData();

                Assert.Equal("Phương án TM.", on.Ghichu);
                Assert.Equal("ghi tay", off.Ghichu);
            }
        }
        /// <summary>D02-TS: the form offers the five sections of its list, and a row put in the decrease section is offered that section's plans only.</summary>
        [Fact]
        public void D02_SectionPicked_NarrowsThePlanList()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(6, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                var row = new D02TS_LaoDong_595_Model { HoTen = "Lê Văn Cường" };
                UcBase595 d02 = AddD02Tab(OpenHost(form, dot), row);
                var loai = d02.UgDanhSach.Rows[0].Cells["Loai"];
                var sections = ((global::Infragistics.Win.ValueList)loai.Column.ValueList).ValueListItems.Cast<global::Infragistics.Win.ValueListItem>().ToList();
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, sections.Select(i => (string)i.DataValue).OrderBy(m => m));

                loai.Value = sections.Single(i => i.DisplayText == "Giảm lao động").DataValue;

                Assert.Equal(3, row.Loai);
                var plans = (global::Infragistics.Win.ValueList)d02.UgDanhSach.Rows[0].Cells["PA"].ValueList;
                Assert.Equal(new[] { "GD", "GH", "KL", "OF", "TS" }, plans.ValueListItems.Cast<global::Infragistics.Win.ValueListItem>().Select(i => (string)i.DataValue).OrderBy(m => m));
            }
        }
        /// <summary>D03-TS: a row whose kind is picked ("Người lao động", "Học sinh, sinh viên") is offered the plans its kind allows (neither kind narrows them).</summary>
        [Fact]
        public void D03_KindPicked_OffersTheRowThePlansOfItsKind()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D03_TS", null))
            {
                dot = chon.LayDotKeKhai(6, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcBase595 d03 = AddTab(OpenHost(form, dot), "tkD03", new D03TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An" }, new D03TS_LaoDong_595_Model { HoTen = "Trần Thị Bình" });
                string[] kinds = { "Người lao động", "Học sinh, sinh viên" };
                for (int r = 0; r < 2; r++)
                {
                    var loai = d03.UgDanhSach.Rows[r].Cells["Loai"];
                    loai.Value = ((global::Infragistics.Win.ValueList)loai.Column.ValueList).ValueListItems.Cast<global::Infragistics.Win.ValueListItem>().Single(i => i.DisplayText == kinds[r]).DataValue;
                    var plans = (global::Infragistics.Win.ValueList)d03.UgDanhSach.Rows[r].Cells["PA"].ValueList;
                    Assert.Equal(new[] { "DC", "GH", "TM" }, plans.ValueListItems.Cast<global::Infragistics.Win.ValueListItem>().Select(i => (string)i.DataValue).OrderBy(m => m));
                }
            }
        }
        /// <summary>D02-TS: a name typed into the grid's new-entry row (*) and Enter pressed adds that one row, kept by the save.</summary>
        [Fact]
        public void D02_NameTypedIntoTheNewEntryRow_Enter_AddsOneRow()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(3, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d02 = AddD02Tab(host, new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An" });
                d02.UgDanhSach.ActiveRow = d02.UgDanhSach.Rows[0];
                DataGridView view = d02.UgDanhSach.Controls.OfType<DataGridView>().First();
                view.CurrentCell = view[view.Columns["HoTen"].Index, view.RowCount - 1];
                view.BeginEdit(true);
                view.EditingControl.Text = "Trần Thị Bình";
                view.NotifyCurrentCellDirty(true);

                // Enter, as the message loop hands it to the cell's editor
                Message enter = Message.Create(view.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                view.EditingControl.PreProcessMessage(ref enter);

                Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, ((IEnumerable<D02TS_LaoDong_595_Model>)d02.GetBindingSource.DataSource).Select(r => r.HoTen));
                SaveAll(host);
            }

            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, ReopenedRows<D02TS_LaoDong_595_Model>(dot).Select(r => r.HoTen).OrderBy(n => n));
        }
        /// <summary>D02-TS: letters typed into a salary cell are refused once ("Data Error"), and the cell goes back to its value.</summary>
        [Fact]
        public void D02_LettersTypedIntoTheSalary_AreRefusedOnce_TheSalaryStays()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(3, 2026);
            }
            int errors = 0;
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d02 = AddD02Tab(host, new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", TienLuong = 5000000 });
                d02.UgDanhSach.Error += (s, e) => errors++;
                DataGridView view = d02.UgDanhSach.Controls.OfType<DataGridView>().First();
                TypeAndEndEdit(view, "TienLuong", 0, "abc");

                Assert.False(view.IsCurrentCellInEditMode);
                SaveAll(host);
            }

            Assert.Equal(1, errors);
            Assert.Equal(5000000, ReopenedRows<D02TS_LaoDong_595_Model>(dot).Single().TienLuong);
        }
        /// <summary>
        /// D02-TS: a saved row copied (Ctrl+C) and pasted (Ctrl+V) onto another saved row gives that row its values but not its
        /// keys: the save keeps both rows, the copied one as it was.
        /// </summary>
        [Fact]
        public void D02_RowPastedOntoAnother_IsSavedAsThatRow_TheCopiedOneStays()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(5, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                AddD02Tab(host, new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", TienLuong = 5000000 }, new D02TS_LaoDong_595_Model { HoTen = "Trần Thị Bình", NgaySinh = "03/04/1992" });
                SaveAll(host);
            }
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d02 = host.ToKhaiDangChon;
                Func<string, global::Infragistics.Win.UltraWinGrid.UltraGridRow> rowOf = name => d02.UgDanhSach.Rows.Cast<global::Infragistics.Win.UltraWinGrid.UltraGridRow>().First(r => ((D02TS_LaoDong_595_Model)r.ListObject).HoTen == name);
                d02.UgDanhSach.ActiveRow = rowOf("Nguyễn Văn An");
                d02.UgDanhSach.PerformAction(global::Infragistics.Win.UltraWinGrid.UltraGridAction.Copy);
                d02.UgDanhSach.ActiveRow = rowOf("Trần Thị Bình");
                d02.UgDanhSach.PerformAction(global::Infragistics.Win.UltraWinGrid.UltraGridAction.Paste);
                d02.UgDanhSach.ActiveRow.Cells["TienLuong"].Value = 7000000d;
                SaveAll(host);
            }
            Assert.Equal(new[] { "Nguyễn Văn An 5000000", "Nguyễn Văn An 7000000" }, ReopenedRows<D02TS_LaoDong_595_Model>(dot).Select(r => r.HoTen + " " + r.TienLuong).OrderBy(n => n));
        }
        /// <summary>D05-TS: the form offers the four kinds of participant only (not D02-TS's sections), and a row given "Hộ gia đình" shows it and is saved with that kind.</summary>
        [Fact]
        public void D05_KindList_OffersTheFourKinds_AndAHouseholdRowKeepsItsKind()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D05_TS", null))
            {
                dot = chon.LayDotKeKhai(6, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d05 = AddTab(host, "tkD05", new D05TS_LaoDong_595_Model { HoTen = "Đỗ Văn Dũng", MasoJALRERO = "0100000021", MucTien = 1500000, TuThang = "06/2026" });
                var loai = d05.UgDanhSach.Rows[0].Cells["Loai"];
                var kinds = ((global::Infragistics.Win.ValueList)loai.Column.ValueList).ValueListItems.Cast<global::Infragistics.Win.ValueListItem>().ToList();
                Assert.Equal(new[] { "01", "05", "10", "42" }, kinds.Select(i => (string)i.DataValue).OrderBy(m => m));

                loai.Value = kinds.Single(i => i.DisplayText == "Hộ gia đình").DataValue;
                Assert.Equal("Hộ gia đình", loai.Text);
                SaveAll(host);
            }

            Assert.Equal(5, ReopenedRows<D05TS_LaoDong_595_Model>(dot, "tkD05").Single().Loai);
        }
        /// <summary>D02-TS: a section's name typed over a row's section changes it, and the row is saved in that section.</summary>
        [Fact]
        public void D02_SectionNameTypedOverASection_ChangesIt()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(4, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d02 = AddD02Tab(host, new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", Loai = 1 });
                DataGridView view = d02.UgDanhSach.Controls.OfType<DataGridView>().First();
                TypeAndEndEdit(view, "Loai", 0, "Giảm lao động");
                SaveAll(host);
            }

            Assert.Equal(3, ReopenedRows<D02TS_LaoDong_595_Model>(dot).Single().Loai);
        }
        /// <summary>D05-TS: the amount emptied by the user is empty with no error; a number typed back is kept by the save.</summary>
        [Fact]
        public void D05_AmountEmptied_IsEmpty_AndANumberTypedBackIsKept()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D05_TS", null))
            {
                dot = chon.LayDotKeKhai(7, 2026);
            }
            int errors = 0;
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                UcBase595 d05 = AddTab(host, "tkD05", new D05TS_LaoDong_595_Model { HoTen = "Đỗ Văn Dũng", MasoJALRERO = "0100000021", MucTien = 1500000, TuThang = "07/2026" });
                d05.UgDanhSach.Error += (s, e) => errors++;
                DataGridView view = d05.UgDanhSach.Controls.OfType<DataGridView>().First();
                TypeAndEndEdit(view, "MucTien", 0, "");
                Assert.Null(d05.UgDanhSach.Rows[0].Cells["MucTien"].Value);
                TypeAndEndEdit(view, "MucTien", 0, "1700000");
                SaveAll(host);
            }

            Assert.Equal(0, errors);
            Assert.Equal(1700000, ReopenedRows<D05TS_LaoDong_595_Model>(dot, "tkD05").Single().MucTien);
        }
        /// <summary>
        /// D05-TS, two rows, one without insurance number: the save gives her row an appendix; its head and phone typed, three
        /// saves pass without a warning, the batch holds one appendix with her as its one member, her own record gains no
        /// member after the first, and the reopened batch shows the appendix.
        /// </summary>
        [Fact]
        public void D05_RowWithoutNumber_ItsAppendixIsSavedOnce_AndShownOnReopening()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D05_TS", null))
            {
                dot = chon.LayDotKeKhai(8, 2026);
            }
            var thanhViens = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_ThanhVien_595Service>();
            var shown = new List<string>();
            int members;
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot, null, shown);
                UcBase595 d05 = AddTab(host, "tkD05",
                    new D05TS_LaoDong_595_Model { HoTen = "Đỗ Văn Dũng", MasoJALRERO = "0100000021", NgaySinh = "01/02/1990", GioiTinh = 1, MucTien = 1500000, TuThang = "08/2026" },
                    new D05TS_LaoDong_595_Model { HoTen = "Trần Thị Bình", NgaySinh = "03/04/1995", GioiTinh = 0, MucTien = 1500000, TuThang = "08/2026" });
                SaveAll(host);
                d05.UgDanhSach.ActiveRow = d05.UgDanhSach.Rows[1];
                DataGridView[] views = d05.UgDanhSach.Controls.OfType<DataGridView>().ToArray();
                TypeAndEnter(views[1], "Hoten_Chuho", 0, "Trần Văn Ba");
                TypeAndEnter(views[1], "DienThoai", 0, "0900000005");
                SaveAll(host);
                members = thanhViens.Query.Count();
                SaveAll(host);
                SaveAll(host);
            }

            Assert.Single(shown, "CanhBaoKiemTraToKhai");
            Assert.Equal(members, thanhViens.Query.Count());
            var tk1 = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_LaoDong_595Service>().Query.ToList();
            var phuLuc = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_PhuLuc_595Service>().Query.ToList().Single(p => tk1.Any(t => t.ID == p.ID_LaoDong_595));
            Assert.Equal("Trần Thị Bình", thanhViens.Query.ToList().Single(t => t.ID_PhuLuc_595 == phuLuc.ID).HoTen);
            TK1TS_PhuLuc_595_Model reopened = ReopenedRows<D05TS_LaoDong_595_Model>(dot, "tkD05").Single(r => r.HoTen == "Trần Thị Bình").ListTK1TS_PhuLuc_595.Single();
            Assert.Equal(new[] { "Trần Văn Ba", "0900000005", "Trần Thị Bình" }, new[] { reopened.Hoten_Chuho, reopened.DienThoai, reopened.ListThanhVien_595.Single().HoTen });
        }
        /// <summary>D02-TS: employees picked from personnel (the grid's add button) fill an empty grid.</summary>
        [Fact]
        public void D02_EmployeesPicked_FillAnEmptyGrid()
        {
            FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>().KhoiTaoPhongBanMacDinh("DV-01", "admin", "Phòng gốc");
            FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>().CreateNew(new nsLaoDong { ID = Guid.NewGuid(), ToChucID = "DV-01", HoTen = "Lê Văn Cường", NgaySinh = "03/04/1991", GioiTinh = 1, TienLuong = 6000000 });
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(9, 2026);
            }
            using (var form = new Form())
            using (var pick = new Timer { Interval = 200 })
            {
                pick.Tick += (s, e) => PickTheFoundEmployee(pick);
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.True(host.ThemToKhai("tkD02"));
                UcBase595 d02 = host.ToKhaiDangChon;
                Assert.Empty((IEnumerable<D02TS_LaoDong_595_Model>)d02.GetBindingSource.DataSource);
                pick.Start();

                typeof(UcBase595).GetMethod("btn_EditorButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d02, new object[] { d02.UgDanhSach, null });

                Assert.Equal(new[] { "Lê Văn Cường" }, ((IEnumerable<D02TS_LaoDong_595_Model>)d02.GetBindingSource.DataSource).Select(r => r.HoTen));
                Assert.Equal(1, d02.UgDanhSach.Rows.Count);
            }
        }
        /// <summary>
        /// Attachments (tkDinhKem): two files chosen with each row's button are copied to the batch's folder, saved, shown again
        /// when the batch is opened again, and go into the batch's dossier as they are.
        /// </summary>
        [Fact]
        public void TwoAttachedFiles_AreSaved_ShownAgain_AndGoIntoTheDossier()
        {
            string folder = Path.Combine(Path.GetTempPath(), "security-attach-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string pdf = Path.Combine(folder, "Giay_xac_nhan.pdf"), xlsx = Path.Combine(folder, "Bang_luong.xlsx");
            File.WriteAllText(pdf, "%PDF-1.4 giấy xác nhận");
            File.WriteAllText(xlsx, "bảng lương");
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(10, 2026);
            }
            Attach(dot, new[] { pdf, xlsx }, SaveAll);

            var rows = ReopenedRows<D01TS_ThongTin_595_Model>(dot, "tkDinhKem");
            Assert.Equal(new[] { "Bang_luong", "Giay_xac_nhan" }, rows.Select(r => r.TenLoaiVanBan).OrderBy(n => n));
            Assert.All(rows, r => Assert.True(File.Exists(r.DuongDanFile)));

            var ketXuat = new KetXuatBaoCao_Model();
            HoSoModel hoSo = ketXuat.LoadThuTucTheoDot(dot, ketXuat.LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh));
            hoSo.folder_ket_xuat = Path.Combine(folder, "hoso");
            Directory.CreateDirectory(hoSo.folder_ket_xuat);
            ketXuat.KetXuat_TheoHoSoKetXuat(hoSo, "");
            Assert.Equal(new[] { File.ReadAllText(pdf), File.ReadAllText(xlsx) }, hoSo.ListToKhaiModels.OrderBy(f => f.LoaiFile).Select(f => File.ReadAllText(f.fileExport)));
            Directory.Delete(folder, true);
        }
        /// <summary>
        /// Attachments (tkDinhKem): two files of the same name from two folders, each chosen with its row's button, are both
        /// kept: each row points to a copy of its own file.
        /// </summary>
        [Fact]
        public void TwoFilesOfTheSameName_FromTwoFolders_AreBothKept()
        {
            string folder = Path.Combine(Path.GetTempPath(), "security-attach-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "a"));
            Directory.CreateDirectory(Path.Combine(folder, "b"));
            string first = Path.Combine(folder, "a", "Giay_xac_nhan.pdf"), second = Path.Combine(folder, "b", "Giay_xac_nhan.pdf");
            File.WriteAllText(first, "%PDF-1.4 giấy xác nhận thứ nhất");
            File.WriteAllText(second, "%PDF-1.4 giấy xác nhận thứ hai");
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(12, 2026);
            }
            List<D01TS_ThongTin_595_Model> rows = Attach(dot, new[] { first, second });

            Assert.Equal(new[] { File.ReadAllText(first), File.ReadAllText(second) }, rows.Select(r => File.ReadAllText(r.DuongDanFile)));
            Directory.Delete(folder, true);
        }
        /// <summary>Attachments (tkDinhKem): a photo named .jpeg, as the file dialog's image filter offers it, is attached.</summary>
        [Fact]
        public void AJpegPhoto_IsAttached()
        {
            string folder = Path.Combine(Path.GetTempPath(), "security-attach-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string jpeg = Path.Combine(folder, "Anh_giay_to.jpeg");
            File.WriteAllText(jpeg, "ảnh giấy tờ");
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(10, 2026);
            }
            Assert.True(File.Exists(Attach(dot, new[] { jpeg }).Single().DuongDanFile));
            Directory.Delete(folder, true);
        }
        /// <summary>"Xem mẫu hồ sơ" on D02-TS: the form's sample workbook is saved where the user chooses, with the import's columns.</summary>
        [Fact]
        public void D02_SampleFile_IsSavedWhereTheUserChooses()
        {
            string copy = Path.Combine(Path.GetTempPath(), "security-sample-" + Guid.NewGuid().ToString("N") + ".xlsx");
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(11, 2026);
            }
            try
            {
                using (var form = new Form())
                using (var save = new Timer { Interval = 200 })
                {
                    // the save dialog: the copy's path typed, then "Save"
                    save.Tick += (s, e) => AnswerFileDialog(copy, "Save", save);
                    form.Show();
                    UcDanhSachToKhai595 host = OpenHost(form, dot);
                    Assert.True(host.ThemToKhai("tkD02"));
                    save.Start();
                    var button = (global::Infragistics.Win.Misc.UltraButton)typeof(UcDanhSachToKhai595).GetField("btnXemMauHoSo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
                    button.PerformClick();
                }
                using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(copy)))
                {
                    var sheet = package.Workbook.Worksheets[1];
                    Assert.Contains("HoTen", Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => sheet.Cells[1, c].Text));
                }
            }
            finally
            {
                File.Delete(copy);
            }
        }
        /// <summary>DKBHYTLT: its form tab keeps a row and the preparer, and the batch's dossier carries its Word paper with them.</summary>
        [Fact]
        public void DKBHYTLT_FormRow_IsSaved_AndItsWordPaperGoesIntoTheDossier()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("DKBHYTLT", null))
            {
                dot = chon.LayDotKeKhai(12, 2026);
            }
            using (var form = new Form())
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.Equal(new[] { "tkDKBHYTLT", "tkDinhKem" }, host.TabToKhai.Select(t => t.Key));
                Assert.True(host.ThemToKhai("tkDKBHYTLT"));
                UcBase595 tab = host.ToKhaiDangChon;
                tab.GetBindingSource.Add(new JALRERO.Core595.Domain.DKBHYTLT.tk595_DKBHYTLT { ID = Guid.NewGuid(), ho_ten = "Phạm Thị Dung", so_so_jalrero = "0101000099", tu_thang = "01/2026", den_thang = "06/2026", so_thang_lien_tuc = 6 });
                ((Control)typeof(JALRERO.Frm.Module595ToKhai.tkCapTheDRAROLOR).GetField("txtTenChuSoDungLD", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab)).Text = "Nguyễn Lập Biểu";
                SaveAll(host);
            }

            string folder = Path.Combine(Path.GetTempPath(), "security-dkbhytlt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Security.Tests.Claims.DossierExportTests.ShipBesideTestHost(AppDomain.CurrentDomain.BaseDirectory + @"ExportWord\DKBHYTLT.docx");
                var ketXuat = new KetXuatBaoCao_Model();
                HoSoModel hoSo = ketXuat.LoadThuTucTheoDot(dot, ketXuat.LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh));
                hoSo.folder_ket_xuat = folder;
                ketXuat.KetXuat_TheoHoSoKetXuat(hoSo, "");
                FileToKhaiModel paper = Assert.Single(hoSo.ListToKhaiModels);
                using (var word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(paper.fileExport.Replace('\\', Path.DirectorySeparatorChar), false))
                {
                    string text = word.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("Phạm Thị Dung", text);
                    Assert.Contains("Nguyễn Lập Biểu", text);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
        /// <summary>The host's delete (F11) removes the chosen row of the active form and hands its id to the form's save.</summary>
        [Fact]
        public void DeletingARow_TakesItOutOfTheForm_ForTheSave()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(6, 2026);
            }
            var model = new D01TS_Model_595_Service(dot);
            string msg;
            Assert.True(model.Update(model.IdDelete, new List<D01TS_ThongTin_595_Model>
            {
                new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", SoVanBan = "01/QĐ" },
                new D01TS_ThongTin_595_Model { HoTen = "Trần Thị Bình", SoVanBan = "02/HĐ" }
            }, null, null, out msg));

            using (var form = new Form())
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) => AnswerYes(form);
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.True(host.ThemToKhai("tkD01"));
                UcBase595 d01 = host.ToKhaiDangChon;
                var an = d01.UgDanhSach.Rows.Cast<global::Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (string)r.Cells["HoTen"].Value == "Nguyễn Văn An");
                Guid id = (Guid)an.Cells["ID"].Value;
                d01.UgDanhSach.ActiveRow = an;

                host.ClickDelete();

                Assert.Equal(new[] { "Trần Thị Bình" }, ((IEnumerable<D01TS_ThongTin_595_Model>)d01.GetBindingSource.DataSource).Select(r => r.HoTen));
                Assert.Equal(new[] { id }, d01._model.IdDelete[0]);
            }
        }
        /// <summary>"Xuất Excel": the active form's grid is written to an .xls workbook, its rows under the headers.</summary>
        [Fact]
        public void ExportingTheGrid_WritesItsRowsToXls()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(7, 2026);
            }
            var model = new D01TS_Model_595_Service(dot);
            string msg;
            Assert.True(model.Update(model.IdDelete, new List<D01TS_ThongTin_595_Model>
            {
                new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", SoVanBan = "01/QĐ" }
            }, null, null, out msg));
            string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                using (var form = new Form())
                {
                    form.Show();
                    UcDanhSachToKhai595 host = OpenHost(form, dot);
                    Assert.True(host.ThemToKhai("tkD01"));
                    host.ToKhaiDangChon.ExportToGrid(xls);
                }
                using (var stream = File.OpenRead(xls))
                {
                    var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(0);
                    var texts = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                        .SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
                    Assert.Contains("Nguyễn Văn An", texts);
                    Assert.Contains("01/QĐ", texts);
                }
            }
            finally
            {
                File.Delete(xls);
            }
        }
        /// <summary>"Hoàn tác" (roll back): the active form drops its unsaved edits and shows the saved rows again.</summary>
        [Fact]
        public void RollingBack_DropsTheUnsavedEdits()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("TK3_TS", null))
            {
                dot = chon.LayDotKeKhai(8, 2026);
            }
            var model = new D01TS_Model_595_Service(dot);
            string msg;
            Assert.True(model.Update(model.IdDelete, new List<D01TS_ThongTin_595_Model>
            {
                new D01TS_ThongTin_595_Model { HoTen = "Nguyễn Văn An", SoVanBan = "01/QĐ" }
            }, null, null, out msg));

            using (var form = new Form())
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) => AnswerYes(form);
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.True(host.ThemToKhai("tkD01"));
                host.ToKhaiDangChon.GetBindingSource.Add(new D01TS_ThongTin_595_Model { HoTen = "Chưa lưu" });

                typeof(UcDanhSachToKhai595).GetMethod("ReloadToKhaiMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { host, EventArgs.Empty });

                Assert.Equal(new[] { "Nguyễn Văn An" }, ((IEnumerable<D01TS_ThongTin_595_Model>)host.ToKhaiDangChon.GetBindingSource.DataSource).Select(r => r.HoTen));
            }
        }
        /// <summary>F2 ("read a dossier file"): the host opens the dialog with its file box, its open-file button and its two modes.</summary>
        [Fact]
        public void F2_OpensTheDialogToReadADossierFile()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(9, 2026);
            }
            using (var form = new Form())
            using (var look = new Timer { Interval = 200 })
            {
                List<string> shown = null;
                look.Tick += (s, e) =>
                {
                    FReadXMLTong dialog = Application.OpenForms.OfType<FReadXMLTong>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    List<Control> controls = Controls(dialog).ToList();
                    shown = controls.Select(c => c.Name).ToList();
                    ((IButtonControl)controls.Single(c => c.Name == "btn_huy")).PerformClick();
                };
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                look.Start();
                typeof(UcDanhSachToKhai595).GetMethod("btnF2ReadFile_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { host, EventArgs.Empty });

                Assert.NotNull(shown);
                Assert.Subset(new HashSet<string>(shown), new HashSet<string> { "txt_file_path", "btn_mo_file", "ultraOptionSet2", "btn_tong_hop", "btn_huy" });
            }
        }
        /// <summary>
        /// Saving all tabs with the dossier check on (setting KhyaKichVN) when the catalogue hides one form of the procedure (D01-TS
        /// of D02-TS): the check still runs after the last shown tab and writes the dossier's D02-TS file to validate it.
        /// </summary>
        [Fact]
        public void SavingAllTabs_WithTheCheckOn_ChecksTheDossier_WhenAFormIsHidden()
        {
            tkDotKeKhai dot;
            using (var chon = new FChonDotKeKhai595("D02_TS", null))
            {
                dot = chon.LayDotKeKhai(10, 2026);
            }
            // the program's settings as the running configuration holds them
            object system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((System.Configuration.Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            string exported = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportXML");
            string[] before = Directory.Exists(exported) ? Directory.GetFiles(exported, "*", SearchOption.AllDirectories) : new string[0];
            settings.Add(ConstantManagement.KhyaKichVN, ConstantManagement.GiaTriKhyaKichVN);
            try
            {
                using (var form = new Form())
                {
                    form.Show();
                    UcDanhSachToKhai595 host = OpenHost(form, dot, hidden: "tkD01");
                    Assert.False(host.TabToKhai.Single(t => t.Key == "tkD01").Visible);
                    AddD02Tab(host, new D02TS_LaoDong_595_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000061", PA = "TM", NgaySinh = "01/02/1990", GioiTinh = 1 });

                    SaveAll(host);
                }
            }
            finally
            {
                settings.Remove(ConstantManagement.KhyaKichVN);
            }

            string[] written = Directory.Exists(exported) ? Directory.GetFiles(exported, "*", SearchOption.AllDirectories).Except(before).ToArray() : new string[0];
            written.ToList().ForEach(File.Delete);
            Assert.Equal(new[] { "D02_TS.xml" }, written.Select(Path.GetFileName));
        }

        /// <summary>
        /// Attachments (tkDinhKem) of <paramref name="dot"/>: each file chosen with a new row's button (the file dialog answered
        /// with its path, then "Open"); <paramref name="then"/> runs on the batch while it is open. Returns the rows.
        /// </summary>
        private static List<D01TS_ThongTin_595_Model> Attach(tkDotKeKhai dot, string[] files, Action<UcDanhSachToKhai595> then = null)
        {
            // Mono's file dialog starts in the desktop folder when the one it is given doesn't exist yet
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            string pick = null;
            var rows = new List<D01TS_ThongTin_595_Model>();
            using (var form = new Form())
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    if (pick != null) AnswerFileDialog(pick, "Open");
                };
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, dot);
                Assert.True(host.ThemToKhai("tkDinhKem"));
                UcBase595 tab = host.ToKhaiDangChon;
                MethodInfo chooseFile = tab.GetType().GetMethod("OnClickCellButton", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string file in files)
                {
                    tab.GetBindingSource.AddNew();
                    tab.UgDanhSach.Rows.Refresh(global::Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
                    var row = tab.UgDanhSach.Rows[tab.UgDanhSach.Rows.Count - 1];
                    pick = file;
                    chooseFile.Invoke(tab, new object[] { tab.UgDanhSach, new global::Infragistics.Win.UltraWinGrid.CellEventArgs(row.Cells["chon"]) });
                    pick = null;
                    rows.Add((D01TS_ThongTin_595_Model)row.ListObject);
                }
                then?.Invoke(host);
            }
            return rows;
        }

        /// <summary>The file dialog, once shown: the path typed into its name box, then the button pressed (the timer that waits for it stopped).</summary>
        private static void AnswerFileDialog(string path, string button, Timer waiting = null)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
            if (dialog == null) return;
            waiting?.Stop();
            Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        private static IEnumerable<Control> Controls(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }
    }
}
