/*
 * Runs the Hà Nội registration, change and stop forms, the first-registration form, and two
 * main-window functions end to end inside a gateway run. Login is split in two: OrganizationId
 * asks the gateway for the real unit's id, and LogIn builds the local setup and session context
 * for a given id. Tests can therefore give the context an id with no registrations while still
 * counting the real unit's list. Each form is created and disposed inside OnScreenThread, where a
 * timer answers message boxes but skips the screens themselves and the code lookup. Outcomes are
 * read from ConnectGateway's list, from the signed file a form writes, or from the
 * first-registration lookup by tax code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FX.Core;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.Utils.View;
using Security.Tests.Gateway;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The Hà Nội e-service registration, change and stop screens (JALRERO.Frm FDangKySD_HN, Frm/FDangKySDThayDoi_HN, Frm/FDangKyNgung_HN) driven through their
    /// own handlers under Xvfb: each reads the unit's registration from the stand-in gateway, builds its file, signs it
    /// with the local test certificate and sends it through ConnectGateway; the registration history then lists it.
    /// The screens name the managing office through IoC's reference lists (Data\DanhMuc.sdb), hence the collection.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class RegistrationHNScreenTests : IClassFixture<SigningFixture>, IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// The static helpers cannot reach the fixture, so the serial is passed through this
        /// process-wide variable. Its name differs from the one the 595 screen tests use.
        /// </summary>
        private const string SerialVariable = "REGISTRATION_HN_TEST_SERIAL";
        private readonly GatewayFixture gateway;

        public RegistrationHNScreenTests(SigningFixture signing, GatewayFixture gateway)
        {
            this.gateway = gateway;
            Environment.SetEnvironmentVariable(SerialVariable, signing.Serial);
        }

        /// <summary>
        /// The gateway login is done only to learn the organization id. The MessageReturn it fills
        /// is not checked.
        /// </summary>
        private static string OrganizationId()
        {
            var answer = new MessageReturn();
            return ConnectGateway.DangNhap(GatewayFixture.User, (string)AppDomain.CurrentDomain.GetData("password"), ref answer).to_chuc_id;
        }

        /// <summary>
        /// The order matches what the forms need at construction: reference lists, then a new
        /// database file, then the container from the castle section, then the context. TenCQBHXH
        /// is set here to a short office name that the registration screen does not display.
        /// </summary>
        private static void LogIn(string organizationId)
        {
            Bootstrapper.InitializeDanhMuc();
            Bootstrapper.InitializeNhibernate(Path.Combine(Path.GetTempPath(), "reghn-" + Guid.NewGuid().ToString("N") + ".v6"));
            XElement castle = XDocument.Load(typeof(Bootstrapper).Assembly.Location + ".config").Root.Element("castle");
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle.ToString()))));
            CurrentContext.SetThongTinChung(new ThongTin
            {
                TaiKhoan = GatewayFixture.User, MatKhauMaHoa = (string)AppDomain.CurrentDomain.GetData("password"), IdDonVi = organizationId,
                MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaSoThue = "0101234567", MaCQBHXH = "00101", TenCQBHXH = "BHXH quận Ba Đình",
                MaTinhThanh = "01", Email = "a@b.vn", DienThoai = "0900000000"
            });
        }

        private static T Field<T>(object form, string name)
        {
            // GetField returns null for an unknown name, so a renamed field fails with a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs the body on an STA thread, answering Yes (or OK) to each message box the screen shows and keeping its text.</summary>
        private static string OnScreenThread(Action body)
        {
            // The texts of each box's controls are collected and attached to any error or failed
            // assertion.
            string messages = "";
            Exception error = null;
            var thread = new Thread(() =>
            {
                // The timer ticks only while this STA thread pumps messages, such as inside a
                // modal box, which is when a box is waiting for an answer.
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The forms under test and the code lookup are excluded, so the timer
                        // never answers or closes them; only the dialogs they raise are handled.
                        // ToList snapshots OpenForms because clicking closes forms during the
                        // loop.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f.Visible && !(f is FDangKySD_HN) && !(f is FDangKyNgung_HN) && !(f is FDangKySDThayDoi_HN) && !(f is FLoading1) && !(f is FTraCuuMa)).ToList())
                        {
                            messages += string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                            // Yes is tried before OK so confirmations proceed. A box with neither
                            // button is closed.
                            Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")
                                ?? box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                            if (answer != null) answer.PerformClick(); else box.Close();
                        }
                    };
                    timer.Start();
                    // The exception is kept and rethrown on the test thread, because a failure on
                    // this thread would not fail the test.
                    try { body(); } catch (Exception ex) { error = ex; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // After two minutes the test fails even if the form thread has not finished.
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "the screen did not finish");
            if (error != null) throw new Exception(error.ToString() + "\n" + messages);
            return messages;
        }

        private static void FillCertificate(FDangKySD_HN form)
        {
            // The certificate is looked up by serial in the current user's personal store.
            // Indexing the first result throws an ArgumentOutOfRangeException when the fixture's
            // certificate is not there.
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2 cert = store.Certificates.Find(X509FindType.FindBySerialNumber, Environment.GetEnvironmentVariable(SerialVariable), false)[0];
            store.Close();
            // The holder name is taken from the subject. The organisation field takes the same
            // simple-name lookup on the issuer, because the second argument is true.
            Field<UltraTextEditor>(form, "txtTenChuTheCTS").Text = cert.GetNameInfo(X509NameType.SimpleName, false);
            Field<UltraTextEditor>(form, "txtTenToChucCKS").Text = cert.GetNameInfo(X509NameType.SimpleName, true);
            Field<UltraTextEditor>(form, "txtSoSerialCTS").Text = cert.SerialNumber;
            // Only the date parts of the validity period are kept, since the date editors hold
            // days.
            Field<UltraDateTimeEditor>(form, "dtThoiHanTu").Value = cert.NotBefore.Date;
            Field<UltraDateTimeEditor>(form, "dtThoiHanDen").Value = cert.NotAfter.Date;
            Field<UltraTextEditor>(form, "txtEmail").Text = "a@b.vn";
            Field<UltraTextEditor>(form, "txtSoDienThoai").Text = "0900000000";
        }

        private static int Listed(string organizationId)
        {
            // A null history or list counts as zero, so the before-and-after comparisons work even
            // when the gateway returns nothing.
            RegistrationPaging history = ConnectGateway.GetListDangKy(organizationId, false, 0, 500);
            return history == null || history.listRegistration == null ? 0 : history.listRegistration.Count;
        }

        private static void Click(Form form, string handler)
        {
            // Calls the private handler with a null sender and empty args. Exceptions from it
            // arrive wrapped in a TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Files the unit's registration through the registration screen; answers what the history lists for it.</summary>
        private static RegistrationInfo Register(string organizationId)
        {
            // The constructor already shows the unit code and name from the context, checked
            // before any input. ValidData must be true once the save handler returns.
            string messages = OnScreenThread(() =>
            {
                using (var form = new FDangKySD_HN())
                {
                    Assert.Equal("TA0001A", Field<UltraTextEditor>(form, "txtMaDonVi").Text);
                    Assert.Equal("Công ty thử nghiệm", Field<UltraTextEditor>(form, "txtTenDonVi").Text);
                    FillCertificate(form);
                    Click(form, "OnSaveClick");
                    Assert.True(form.ValidData);
                }
            });
            // The new entry is found by the certificate serial alone. A missing entry fails with
            // the collected box texts.
            RegistrationInfo listed = ConnectGateway.GetListDangKy(organizationId, false, 0, 50).listRegistration
                .FirstOrDefault(r => r.so_serial == Environment.GetEnvironmentVariable(SerialVariable));
            Assert.True(listed != null, messages);
            return listed;
        }

        [Fact]
        public void Registration_IsSigned_Sent_ListedInTheHistory_AndShownWhenTheScreenOpensAgain()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                RegistrationInfo listed = Register(id);
                Assert.True(listed.dang_hoat_dong);
                Assert.Equal("TA0001A", listed.ma_don_vi);

                // Reopening the form loads the existing registration. The serial is shown, and the
                // office name is displayed in its long form, not the context's short TenCQBHXH.
                // The register button is disabled.
                OnScreenThread(() =>
                {
                    using (var form = new FDangKySD_HN())
                    {
                        Assert.Equal(listed.so_serial, Field<UltraTextEditor>(form, "txtSoSerialCTS").Text);
                        Assert.Equal("Bảo hiểm xã hội quận Ba Đình", Field<UltraTextEditor>(form, "txtCoQuanQuanLy").Text);
                        Assert.False(Field<Control>(form, "btnDangKy").Enabled);
                    }
                });
            });
        }

        [Fact]
        public void FirstRegistration_IsSigned_Sent_AndFoundInItsHistoryByTaxCode()
        {
            gateway.Run(() =>
            {
                LogIn(OrganizationId());
                string signed = null;
                string messages = OnScreenThread(() =>
                {
                    using (var form = new JALRERO.Frm.ModuleToKhai.FDangKyLanDauHN_595())
                    {
                        // LoadDanhMuc has a handler signature, so Click can call it directly to
                        // fill the lists that Load would fill.
                        Click(form, "LoadDanhMuc"); // as when shown: the lists are filled on Load
                        Field<UltraComboEditor>(form, "cbBoChuQuan").Text = "Công ty đăng ký lần đầu";
                        Field<UltraTextEditor>(form, "txtMaSoThue").Text = "0109999999";
                        Field<UltraTextEditor>(form, "txtMaJalreroTinh").Text = "01";
                        Field<UltraTextEditor>(form, "txtDiaChiDangKy").Text = "Số 1 Tràng Tiền, Hà Nội";
                        Field<UltraTextEditor>(form, "txtEmail").Text = "landau@b.vn";
                        Field<UltraTextEditor>(form, "txtSoDienThoai").Text = "0912345678";
                        // The serial is written straight into the private field, which skips the
                        // certificate picker.
                        form.GetType().GetField("soSerial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Environment.GetEnvironmentVariable(SerialVariable));
                        // Reading Handle creates the window handle that a shown form would already
                        // have.
                        Assert.NotEqual(IntPtr.Zero, form.Handle);
                        Click(form, "btnThemMoi_Click");
                        // The field holds the path of the signed paper. It stays null when no file
                        // was produced.
                        signed = Field<string>(form, "pathFileGiayDangKy");
                    }
                });
                Assert.True(signed != null, messages);
                XDocument hoSo = XDocument.Load(signed);
                // The written file must carry the typed tax code and a non-empty CKy_Dvi element.
                // The lookup by that tax code must then return exactly one record with the typed
                // email.
                Assert.Equal("0109999999", hoSo.Root.Element("NoiDung").Element("MaSoThue").Value);
                Assert.NotEmpty(hoSo.Root.Element("CKy_Dvi").Elements());
                var history = JALRERO.Frm.ModuleToKhai.FTraCuuLichSuDKLanDau.TraCuu("0109999999");
                Assert.True(history.Count == 1 && history[0].Email == "landau@b.vn", messages);
            });
        }

        [Fact]
        public void FirstRegistration_WhoseRegistrationPaperCannotBeSigned_IsNotSent()
        {
            gateway.Run(() =>
            {
                LogIn(OrganizationId());
                string paper = Path.Combine(Path.GetTempPath(), "giay-" + Guid.NewGuid().ToString("N") + ".pdf");
                // The file has a .pdf name but plain text content, so it passes the screen's own
                // checks and fails only when the paper is signed.
                File.WriteAllText(paper, "not a PDF"); // the screen checks only the extension and size
                // The value starts as an empty string, so a null after the click can only come
                // from the form.
                string signed = "";
                string messages = OnScreenThread(() =>
                {
                    using (var form = new JALRERO.Frm.ModuleToKhai.FDangKyLanDauHN_595())
                    {
                        Click(form, "LoadDanhMuc");
                        Field<UltraComboEditor>(form, "cbBoChuQuan").Text = "Công ty giấy hỏng";
                        Field<UltraTextEditor>(form, "txtMaSoThue").Text = "0108888888";
                        Field<UltraTextEditor>(form, "txtMaJalreroTinh").Text = "01";
                        Field<UltraTextEditor>(form, "txtDiaChiDangKy").Text = "Số 2 Tràng Tiền, Hà Nội";
                        Field<UltraTextEditor>(form, "txtEmail").Text = "giay@b.vn";
                        Field<UltraTextEditor>(form, "txtSoDienThoai").Text = "0912345679";
                        Field<UltraTextEditor>(form, "txtInputFileNguoiGiamHo").Text = paper;
                        form.GetType().GetField("soSerial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Environment.GetEnvironmentVariable(SerialVariable));
                        Assert.NotEqual(IntPtr.Zero, form.Handle);
                        Click(form, "btnThemMoi_Click");
                        signed = Field<string>(form, "pathFileGiayDangKy");
                    }
                });
                File.Delete(paper);
                // The temporary paper is deleted before the asserts. No path and no lookup record
                // means nothing was sent.
                Assert.True(signed == null, messages);
                Assert.Empty(JALRERO.Frm.ModuleToKhai.FTraCuuLichSuDKLanDau.TraCuu("0108888888"));
            });
        }

        /// <summary>Files the stop of the unit's registration through the stop screen.</summary>
        private static string Stop()
        {
            return OnScreenThread(() =>
            {
                using (var form = new FDangKyNgung_HN())
                {
                    // The stop form prefills the registered serial from the gateway, which proves
                    // Register filed it.
                    Assert.Equal(Environment.GetEnvironmentVariable(SerialVariable), Field<UltraTextEditor>(form, "txtSoSerialCTS").Text);
                    Field<UltraTextEditor>(form, "txtGhiChu").Text = "Chuyển đơn vị cung cấp";
                    Assert.NotEqual(IntPtr.Zero, form.Handle); // as when shown: Ghi runs its checks through Invoke
                    Click(form, "OnGhiClick");
                    // ValidData true means the form accepted and sent the stop. Callers find the
                    // entry by the note text.
                    Assert.True(form.ValidData);
                }
            });
        }

        [Fact]
        public void History_FromTheMainWindow_ListsTheRegistrationAndTheStop_WithTheirState()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                Register(id);
                Stop();
                List<RegistrationInfoView> rows = null;
                string messages = OnScreenThread(() =>
                {
                    using (var main = new FMainNew())
                    {
                        // The function code is passed as it stands. The history control is then
                        // found in splitContainer2's client area, and Single fails when there is
                        // none or more than one.
                        main.ChonChucNang("728736567");
                        FDangKyLichSu history = Field<UltraPanel>(main, "splitContainer2").ClientArea.Controls.OfType<FDangKyLichSu>().Single();
                        history.LoadLichSuDangKy(); // its "Tải lại" button
                        rows = (List<RegistrationInfoView>)history.ugDanhSach.DataSource;
                    }
                });
                // At least two rows are needed. The stop, filed last, must come first and the
                // registration second, each with its accepted-state text.
                Assert.True(rows != null && rows.Count >= 2, messages);
                Assert.Equal("Đã tiếp nhận: ngừng sử dụng dịch vụ", rows[0].ten_loi); // newest first
                Assert.Equal("Đã tiếp nhận: đang sử dụng dịch vụ", rows[1].ten_loi);
            });
        }

        [Fact]
        public void CodeLookUp_FromTheMainWindow_FindsTheListsRecordByCodeAndByUnmarkedName_AndNoneForAnUnknownCode()
        {
            gateway.Run(() =>
            {
                LogIn(OrganizationId());
                // the provinces are read from Json beside the program's .config (here the client's, in the fixture's folder)
                string provinces = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), "Json", "dmTinh");
                Directory.CreateDirectory(Path.GetDirectoryName(provinces));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Json", "dmTinh"), provinces, true);
                var found = new List<string>();
                OnScreenThread(() =>
                {
                    using (var main = new FMainNew())
                    using (var search = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        // This second timer waits for the lookup to become visible. It is needed
                        // because ChonChucNang does not return while the lookup is open.
                        search.Tick += (s, e) =>
                        {
                            FTraCuuMa form = Application.OpenForms.OfType<FTraCuuMa>().FirstOrDefault(f => f.Visible);
                            if (form == null) return;
                            // The three searches run only on the first tick that finds the form,
                            // since found is empty only then. They cover a code, a name typed
                            // without diacritics and an unknown code.
                            foreach (string code in found.Count == 0 ? new[] { "00004", "ba dinh", "99999" } : new string[0])
                            {
                                Field<TextBox>(form, "txtTextSearch").Text = code;
                                Click(form, "btnTimKiem_Click");
                                DataGridView grid = Field<DataGridView>(form, "gridDanhMuc");
                                // Each result is recorded as the label text plus the first row's
                                // TenXa when the grid has rows, so an empty search leaves only the
                                // count.
                                found.Add(Field<Label>(form, "lbl_KetQuaTimKiem").Text + (grid.Rows.Count > 0 ? " " + grid.Rows[0].Cells["TenXa"].Value : ""));
                            }
                            // its back button, clicked as the user does: a posted message (Mono's modal loop looks at the form's result only
                            // after a message), again at each tick until the form is gone (Mono drops a click of a disabled form)
                            form.BeginInvoke(new MethodInvoker(Field<Button>(form, "btnTroLai").PerformClick));
                        };
                        search.Start();
                        main.ChonChucNang("FTraCuuMa");
                    }
                });
                // The expected results are one ward for the code, two wards for the name with the
                // first one named, and zero for the unknown code.
                Assert.Equal(new[] { "Kết quả tìm kiếm: 1 Phường Trúc Bạch", "Kết quả tìm kiếm: 2 Phường Phúc Xá", "Kết quả tìm kiếm: 0" }, found);
            });
        }

        [Fact]
        public void Stop_IsSigned_Sent_AndListedAsStopped_WithItsReason()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                Register(id);
                string messages = Stop();
                RegistrationInfo stop = ConnectGateway.GetListDangKy(id, false, 0, 50).listRegistration
                    .FirstOrDefault(r => r.ly_do_ngung == "Chuyển đơn vị cung cấp");
                // The stop is found by its note text and must be inactive while keeping the
                // registered serial.
                Assert.True(stop != null, messages);
                Assert.False(stop.dang_hoat_dong);
                Assert.Equal(Environment.GetEnvironmentVariable(SerialVariable), stop.so_serial);
            });
        }

        [Fact]
        public void Stop_WithoutARegistration_IsNotSent()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                // The real unit's list is counted first. The context then gets an id with no
                // registration, so the form loads nothing.
                int before = Listed(id);
                LogIn("DV-KHONG-CO");
                OnScreenThread(() =>
                {
                    using (var form = new FDangKyNgung_HN())
                    {
                        // With no registration the form disables its button. The fields are then
                        // filled by hand and the handler is called directly, past the disabled
                        // button, and the count must not change.
                        Assert.False(Field<Control>(form, "btnGhi").Enabled);
                        Field<UltraTextEditor>(form, "txtMaDonVi").Text = "TA0001A";
                        Field<UltraTextEditor>(form, "txtSoSerialCTS").Text = Environment.GetEnvironmentVariable(SerialVariable);
                        Field<UltraTextEditor>(form, "txtGhiChu").Text = "Không dùng nữa";
                        Assert.NotEqual(IntPtr.Zero, form.Handle);
                        Click(form, "OnGhiClick");
                    }
                });
                Assert.Equal(before, Listed(id));
            });
        }

        [Fact]
        public void Change_ShowsTheRegistration_IsSignedWithTheNewCertificate_Sent_AndListed()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                Register(id);
                string serial = Environment.GetEnvironmentVariable(SerialVariable);
                string messages = OnScreenThread(() =>
                {
                    using (var form = new FDangKySDThayDoi_HN())
                    {
                        // The change form loads the current serial and enables its save only when
                        // a registration exists, which is the opposite case of the test further
                        // down.
                        Assert.Equal(serial, Field<UltraTextEditor>(form, "txtSoSerial").Text);
                        Assert.True(Field<Control>(form, "btnSave").Enabled);
                        Field<UltraTextEditor>(form, "txtNguoiKyMoi").Text = "Signing Test";
                        Field<UltraTextEditor>(form, "txtCoQuanCapMoi").Text = "Local Test CA";
                        // The new certificate fields reuse the same serial. The validity runs from
                        // yesterday to one year ahead, so the new certificate is already valid on
                        // the day of filing.
                        Field<UltraTextEditor>(form, "txtSoSerialMoi").Text = serial;
                        Field<UltraDateTimeEditor>(form, "dtpNgayHieuLucMoi").Value = DateTime.Today.AddDays(-1);
                        Field<UltraDateTimeEditor>(form, "dtpNgayHetHieuLucMoi").Value = DateTime.Today.AddYears(1);
                        Field<UltraTextEditor>(form, "txtDienThoaiMoi").Text = "0911111111";
                        Click(form, "OnSaveClick");
                        Assert.True(form.ValidData);
                    }
                });
                // The change entry is found by the new phone number, the only value unique to it,
                // and keeps the serial while staying active.
                RegistrationInfo changed = ConnectGateway.GetListDangKy(id, false, 0, 50).listRegistration
                    .FirstOrDefault(r => r.so_dien_thoai == "0911111111");
                Assert.True(changed != null, messages);
                Assert.Equal(serial, changed.so_serial);
                Assert.True(changed.dang_hoat_dong);
            });
        }

        [Fact]
        public void Change_WithoutARegistration_CannotBeSent()
        {
            gateway.Run(() =>
            {
                LogIn("DV-KHONG-CO");
                OnScreenThread(() =>
                {
                    using (var form = new FDangKySDThayDoi_HN())
                    {
                        Assert.False(Field<Control>(form, "btnSave").Enabled);
                    }
                });
            });
        }

        [Fact]
        public void Registration_WithARequiredFieldEmpty_IsNotSent()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                int before = Listed(id);
                OnScreenThread(() =>
                {
                    using (var form = new FDangKySD_HN())
                    {
                        FillCertificate(form);
                        // Emptying the email alone must make the save refuse, with ValidData false
                        // and the count unchanged.
                        Field<UltraTextEditor>(form, "txtEmail").Text = "";
                        Click(form, "OnSaveClick");
                        Assert.False(form.ValidData);
                    }
                });
                Assert.Equal(before, Listed(id));
            });
        }

        [Fact]
        public void Registration_OnTheOldHaNoiScreens_ShowsTheConversionNotice_AndIsNotSent()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                // With the old-screen flag set in the context, saving must show the conversion
                // notice and file nothing.
                CurrentContext.ThongTinChung.XemGiaoDienCuHN = true;
                int before = Listed(id);
                string messages = OnScreenThread(() =>
                {
                    using (var form = new FDangKySD_HN())
                    {
                        FillCertificate(form);
                        Click(form, "OnSaveClick");
                    }
                });
                Assert.Contains("CHUYỂN ĐỔI HỆ THỐNG", messages);
                Assert.Equal(before, Listed(id));
            });
        }
    }
}
