/*
 * Drives the Hà Nội declaration screens through the batch host, each test instance on its own
 * fresh database file. The constructor sets the "path" slot, opens the program database and sets
 * the current unit. Dispose undoes all three, so no test inherits rows or context from another.
 * OpenHost builds a host inside a shown form, and SaveAll and Field reach private members by
 * reflection. Where a message box can appear, a timer answers it by clicking the first button of
 * any other visible form, so the calls that raise the box do not block the test thread.
 */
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
using JALRERO.Services595;
using LORSANIA.Data;
using Security.Tests.Services;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The Hà Nội forms inside the batch host (UcDanhSachToKhai595), opened on a procedure of the Hà Nội catalogue
    /// (xml\KetXuatHoSoHaNoi\ThuTuc.xml) as the main window lists it for a Hà Nội unit, on the program's database.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class HaNoiDeclarationScreensTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives every test its own file under the temp folder; Dispose
        /// deletes it.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "security-hnforms-" + Guid.NewGuid().ToString("N") + ".v6");

        public HaNoiDeclarationScreensTests()
        {
            // Sets the app-domain "path" slot to the Data folder beside the test binaries before
            // the database is opened.
            AppDomain.CurrentDomain.SetData("path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            DataServicesTests.OpenProgramDatabase(_db);
            // The unit is set before any host is built; Dispose clears it so the next test in the
            // collection starts without one.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaLoaiHinhKD = "01", DiaChi = "Hà Nội", DienThoai = "0900000001", Email = "a@b.vn" });
        }

        public void Dispose()
        {
            CurrentContext.Clear();
            // Resets the shared session manager and drops its custom configuration handler; the
            // collection attribute keeps tests that use this singleton from running in parallel.
            NHibernateSessionManager.Instance.Reset();
            NHibernateSessionManager.Instance.CustomConfigHandler = null;
            // Only IOException is swallowed, so a file still locked is left in the temp folder
            // instead of failing the test; any other exception still propagates.
            try { File.Delete(_db); } catch (IOException) { }
        }

        /// <summary>
        /// Gets the batch for the given month from the period dialog and the procedure record from
        /// the Hà Nội catalogue. It then builds the host, adds it to the owner's controls and only
        /// after that calls LoadAllForm.
        /// </summary>
        private static UcDanhSachToKhai595 OpenHost(Form owner, string maThuTuc, int thang)
        {
            tkDotKeKhai dot;
            // The dialog is disposed as soon as LayDotKeKhai returns; only the period object it
            // produced is kept.
            using (var chon = new FChonDotKeKhai595(maThuTuc, null))
            {
                dot = chon.LayDotKeKhai(thang, 2026);
            }
            string catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "KetXuatHoSoHaNoi", "ThuTuc.xml");
            // First throws when the code is missing from the catalogue, so a wrong code fails the
            // test here at setup.
            ThuTuc thuTuc = new ThuTucModel().LayDanhSachThuTuc(catalogue).First(x => x.maThuTuc == maThuTuc);
            var host = new UcDanhSachToKhai595(dot, thuTuc);
            owner.Controls.Add(host);
            host.LoadAllForm(null);
            return host;
        }

        /// <summary>
        /// Calls the host's private process-button handler with the host as sender, so saving runs
        /// without a mouse click. A renamed handler makes GetMethod return null and the call throw
        /// NullReferenceException.
        /// </summary>
        private static void SaveAll(UcDanhSachToKhai595 host)
        {
            typeof(UcDanhSachToKhai595).GetMethod("BtnXuLy_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(host, new object[] { host, EventArgs.Empty });
        }

        /// <summary>
        /// The name must match a private instance field exactly and T must be its type. Otherwise
        /// the call throws NullReferenceException or InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>D02-TS (Hà Nội): rows and the header's card count are saved by the host and come back with the batch.</summary>
        [Fact]
        public void D02_HN_RowsAndHeaderAreSavedByTheHost_AndReloaded()
        {
            var form = new Form();
            try
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D02_TS_HN", 7);
                Assert.True(host.ThemToKhai("tkD02_HN"));
                UcBase595 d02 = host.ToKhaiDangChon;
                // The card count lives in an editor on the form itself, so the host's save can
                // only pick it up from that control.
                Field<global::Infragistics.Win.UltraWinEditors.UltraNumericEditor>(d02, "txtSoTheDRAROLOR").Value = 2;
                d02.GetBindingSource.Add(new D02TS_LaoDong_595_HN_Model { HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", PA = "TM", NgaySinh = "01/02/1990", GioiTinh = 1 });
                d02.GetBindingSource.Add(new D02TS_LaoDong_595_HN_Model { HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002", PA = "TM", NgaySinh = "03/04/1992", GioiTinh = 0 });
                // Saves through the host rather than the form, so the round trip covers the host's
                // save path.
                SaveAll(host);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
            // Closing the session makes the second host read from the database file rather than
            // from entities still cached in the first session.
            NHibernateSessionManager.Instance.CloseSessionOn(BaseService<tkDotKeKhai, string>.DefaultSessionFactoryConfigPath);
            var again = new Form();
            try
            {
                again.Show();
                UcDanhSachToKhai595 reopened = OpenHost(again, "D02_TS_HN", 7);
                // Adding the same form name to the reopened host is what loads the saved rows into
                // its binding source.
                Assert.True(reopened.ThemToKhai("tkD02_HN"));
                var rows = (IEnumerable<D02TS_LaoDong_595_HN_Model>)reopened.ToKhaiDangChon.GetBindingSource.DataSource;
                // Names are sorted before comparing, so the order in which rows come back does not
                // matter.
                Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, rows.Select(r => r.HoTen).OrderBy(n => n));
                Assert.Equal(2, Convert.ToInt32(Field<global::Infragistics.Win.UltraWinEditors.UltraNumericEditor>(reopened.ToKhaiDangChon, "txtSoTheDRAROLOR").Value));
            }
            finally
            {
                again.Close();
                again.Dispose();
            }
        }

        /// <summary>
        /// D02-TK1-TS (Hà Nội) "Xét duyệt": a row without its number is marked and gets an appendix, which the same review fills
        /// with the row's member; the number typed in, the next review passes without an error box.
        /// </summary>
        [Fact]
        public void D02TK1_HN_Review_FillsTheAddedAppendix_TheNextPasses()
        {
            // the place look-ups that fill a row's lists come from the reference lists the program's start opens
            NHibernateSessionManager.Instance.Reset();
            // Reset runs first, then the two start-up calls in this order, so the container is
            // rebuilt on this test's file with the lists loaded.
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(_db);
            var shown = new List<string>();
            var form = new Form();
            // A WinForms Timer ticks on the UI thread, so it still fires while a modal box pumps
            // messages. Every 200 ms it records each box's text and clicks its first button, which
            // lets review() return.
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList().ForEach(box =>
            {
                // Any other visible window without a msgbox_text field would make this throw; the
                // later equality check also fails on any extra box.
                shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Controls.OfType<Button>().First().PerformClick();
            });
            try
            {
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "D02_TK1_TS_HN", 9);
                Assert.True(host.ThemToKhai("tkD02TK1_HN"));
                // The row has a name, birth data and place codes but no MasoJALRERO, so the first
                // review flags it.
                host.ToKhaiDangChon.GetBindingSource.Add(new D02TS_LaoDong_595_HN_Model { HoTen = "Nguyễn Văn An", PA = "TM", NgaySinh = "01/02/1990", GioiTinh = 1, Matinh_KS = "01", Mahuyen_KS = "001", Maxa_KS = "00001" });
                var link = Field<LinkLabel>(host, "linkLabelDieuChinh");
                // Calls the link's protected OnLinkClicked, which raises the LinkClicked event as
                // a click would; the event args carry a null link.
                Action review = () => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
                review();
                // Sets the number on the grid's first row, the row added above.
                host.ToKhaiDangChon.UgDanhSach.Rows[0].Cells["MasoJALRERO"].Value = "0100000001";
                review();
            }
            finally
            {
                // The timer is disposed before the form closes, so no tick runs against a disposed
                // window.
                answer.Dispose();
                form.Close();
                form.Dispose();
            }
            string invalid = "Tờ khai còn dữ liệu chưa hợp lệ, xin kiểm tra các ô được đánh dấu.";
            // Exactly two boxes in this order: the first review reports invalid data and the
            // second reports valid data.
            Assert.Equal(new[] { invalid, "Dữ liệu tờ khai hợp lệ." }, shown);
        }

        /// <summary>
        /// MS1 (Hà Nội) "Xét duyệt": an appendix without members, of a worker whose gender is not filled in, is given the
        /// worker as its member, gender left empty.
        /// </summary>
        [Fact]
        public void MS1_Review_FillsTheEmptyAppendix_OfAWorkerWithoutGender()
        {
            var form = new Form();
            var answer = new Timer { Interval = 200 };
            // FirstOrDefault with ?. tolerates a visible form that has no button; the box texts
            // are not recorded here.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList().ForEach(box => box.Controls.OfType<Button>().FirstOrDefault()?.PerformClick());
            // The appendix object is kept by reference so its members can be read after the form
            // is disposed.
            var phuLuc = new TK1TS_PhuLuc_595_Model();
            try
            {
                answer.Start();
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, "MS1_HN", 10);
                Assert.True(host.ThemToKhai("tkTK1_MS1"));
                // The collection initializer adds the appendix to the row's list; GioiTinh is
                // never set, so it stays null.
                host.ToKhaiDangChon.GetBindingSource.Add(new D02TS_LaoDong_595_HN_Model { HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", ListTK1TS_PhuLuc_595 = { phuLuc } });
                // Reloads the grid rows after the binding source was changed directly, before
                // validation reads them.
                host.ToKhaiDangChon.UgDanhSach.Rows.Refresh(global::Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
                // ValidateData is called on the form directly rather than through the review link.
                host.ToKhaiDangChon.ValidateData();
            }
            finally
            {
                answer.Dispose();
                form.Close();
                form.Dispose();
            }
            // Single fails if validation added no member or more than one.
            TK1TS_ThanhVien_595_Model member = phuLuc.ListThanhVien_595.Single();
            Assert.Equal("Nguyễn Văn An", member.HoTen);
            Assert.Null(member.GioiTinh);
        }

        /// <summary>The other Hà Nội forms open in their procedure's tab, each over its model.</summary>
        [Theory]
        [InlineData("D02_TK1_TS_HN", "tkD02TK1_HN", "D02TS_TK1TS_Model_595_HNService")]
        [InlineData("MS1_HN", "tkTK1_MS1", "D02TS_TK1TS_Model_595_HNService")]
        [InlineData("D03_TS_HN", "tkD03TK1_HN", "D03TS_Model_595_HNService")]
        public void TheHaNoiFormOpensInItsTab(string maThuTuc, string nameUC, string model)
        {
            var form = new Form();
            try
            {
                form.Show();
                UcDanhSachToKhai595 host = OpenHost(form, maThuTuc, 8);
                Assert.True(host.ThemToKhai(nameUC));
                Assert.Equal(nameUC, host.ToKhaiDangChon.GetType().Name);
                // Compares type names only, through the form's _model field.
                Assert.Equal(model, host.ToKhaiDangChon._model.GetType().Name);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
