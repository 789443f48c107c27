/*
 * Runs the e-service registration, change, stop and stop-elsewhere screens end to end inside a
 * gateway run. Each test logs in, wires the reference lists, the local database, the container and
 * the session context, then builds the screen on its own STA thread. It calls the screen's private
 * click handlers by reflection while a timer answers each message box. Results are read back from
 * ConnectGateway's registration list, filtered by transaction type (4, 5 or 6), serial or stop
 * reason. The certificate serial reaches the static helpers through an environment variable that
 * the constructor sets before any test body runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm;
using JALRERO.Frm.ModuleGiaoDichDienTu595;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using Security.Tests.Gateway;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The 595 e-service screens (JALRERO.Frm ModuleGiaoDichDienTu595: register UcDangKySD595, change UcThayDoi595, stop
    /// UcNgungDichVu595, stop with another provider UcNgungIvanKhac) driven through their own handlers under Xvfb: each
    /// loads the unit's registration from the stand-in gateway (UcDangKyBase.LoadForm), takes the local test certificate
    /// by its serial, builds its Hoso file, signs it and sends it through ConnectGateway; the history then lists it.
    /// </summary>
    [Collection("NHibernateSessionManager")]
    public class Registration595ScreenTests : IClassFixture<SigningFixture>, IClassFixture<GatewayFixture>, IDisposable
    {
        /// <summary>
        /// The static helpers cannot reach the fixture instance, so the serial travels through this
        /// process-wide variable. Its name differs from the one the Hà Nội screen tests use.
        /// </summary>
        private const string SerialVariable = "REGISTRATION_595_TEST_SERIAL";
        private readonly GatewayFixture gateway;

        public Registration595ScreenTests(SigningFixture signing, GatewayFixture gateway)
        {
            this.gateway = gateway;
            Environment.SetEnvironmentVariable(SerialVariable, signing.Serial);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this marks the start of that test. Dispose
        /// compares file write times against it, which leaves older files in FileKetQua alone.
        /// </summary>
        private readonly DateTime started = DateTime.Now;

        /// <summary>The screens keep their files under the program's folder (FileKetQua): those of the test go.</summary>
        public void Dispose()
        {
            string folder = Path.Combine(Application.StartupPath, "FileKetQua");
            if (Directory.Exists(folder))
            {
                // Subfolders are searched as well, and only XML files written at or after the
                // instance was created are deleted.
                foreach (string file in Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).Where(f => File.GetLastWriteTime(f) >= started))
                {
                    File.Delete(file);
                }
            }
        }

        private static string Serial
        {
            get { return Environment.GetEnvironmentVariable(SerialVariable); }
        }

        private static string PasswordHash
        {
            // The password is read from the AppDomain data slot named "password". If that slot was
            // never set, the cast yields null.
            get { return (string)AppDomain.CurrentDomain.GetData("password"); }
        }

        /// <summary>
        /// The order matters. The gateway login supplies the organization id that goes into the
        /// context. The reference lists, the database and the container must exist before any
        /// screen is built. The context fixes unit code TA0001A and tax code 0101234567, which the
        /// tests later find on the listed entries.
        /// </summary>
        private static string LogIn()
        {
            var answer = new MessageReturn();
            string organizationId = ConnectGateway.DangNhap(GatewayFixture.User, PasswordHash, ref answer).to_chuc_id;
            Bootstrapper.InitializeDanhMuc();
            // Each call gets a new database file named with a GUID, so no test reuses another
            // test's local data.
            Bootstrapper.InitializeNhibernate(Path.Combine(Path.GetTempPath(), "reg595-" + Guid.NewGuid().ToString("N") + ".v6"));
            // Only the castle element of the bootstrapper assembly's .config is given to the
            // container. A config without that element fails here with a NullReferenceException.
            XElement castle = XDocument.Load(typeof(Bootstrapper).Assembly.Location + ".config").Root.Element("castle");
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle.ToString()))));
            CurrentContext.SetThongTinChung(new ThongTin
            {
                TaiKhoan = GatewayFixture.User, MatKhauMaHoa = PasswordHash, IdDonVi = organizationId, MaDonVi = "TA0001A",
                TenDonVi = "Công ty thử nghiệm", MaSoThue = "0101234567", MaCQBHXH = "00101", MaTinhThanh = "01", DiaChi = "Số 1 Hà Nội",
                Email = "a@b.vn", DienThoai = "0900000000", NguoiKy = "Nguyễn An", NguoiLienHe = "Nguyễn An"
            });
            return organizationId;
        }

        /// <summary>
        /// Reads a private instance field by name. An unknown name makes GetField return null, so a
        /// renamed control fails with a NullReferenceException instead of an assertion.
        /// </summary>
        private static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        private static void Click(object control, string handler)
        {
            // Calls the private handler with a null sender and empty event args, as a button click
            // would. An exception thrown inside the handler arrives wrapped in a
            // TargetInvocationException.
            control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Shows the screen in a window on an STA thread, loads it as the main window does (LoadForm of the e-service
        /// screens), runs the body and answers Yes (or OK) to each message box, keeping their texts.
        /// </summary>
        private static string OnScreen<T>(Action<T> body) where T : Control, new()
        {
            // Message box texts are collected here and returned. They are also appended to any
            // error, so a failing assertion shows what the screen reported.
            string messages = "";
            Exception error = null;
            // Windows Forms controls need an STA thread. The timer ticks only while this thread
            // pumps messages, for example inside a message box's modal loop, which is exactly when
            // a box needs answering.
            var thread = new Thread(() =>
            {
                using (var host = new Form())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Only visible forms created on this thread count, other than the host and
                        // the loading form. ToList takes a snapshot because clicking a button
                        // closes the box and changes OpenForms during the loop.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => f.Visible && f != host && !(f is FLoading1)).ToList())
                        {
                            // Every private string field of the box is recorded along with its
                            // title, so the message text is kept whichever field holds it.
                            messages += box.Text + ": " + string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))) + "\n";
                            // Yes is preferred over OK so that confirmations go ahead. The
                            // ampersand is stripped because it only marks a keyboard mnemonic. A
                            // box with neither button is closed.
                            Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")
                                ?? box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                            if (answer != null) answer.PerformClick(); else box.Close();
                        }
                    };
                    timer.Start();
                    try
                    {
                        // The host is shown before LoadForm so the screen has a handle. Only
                        // screens deriving from UcDangKyBase are loaded here; the history screen's
                        // body loads its own list.
                        var screen = new T { Dock = DockStyle.Fill };
                        host.Controls.Add(screen);
                        host.Show();
                        (screen as UcDangKyBase)?.LoadForm();
                        body(screen);
                    }
                    catch (Exception ex)
                    {
                        // An exception on this thread would not fail the test, so it is kept and
                        // rethrown on the test thread with the collected messages.
                        error = ex;
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // After two minutes the test fails even if the screen thread is still running.
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "the screen did not finish");
            if (error != null) throw new Exception(error + "\n" + messages);
            return messages;
        }

        private static RegistrationInfo Listed(string organizationId, Func<RegistrationInfo, bool> which, string messages)
        {
            // The first matching entry among those returned for these arguments is used. The
            // assertion message carries the box texts, so a missing entry shows what the screen
            // said.
            RegistrationInfo found = ConnectGateway.GetListDangKy(organizationId, false, 0, 100).listRegistration.FirstOrDefault(which);
            Assert.True(found != null, messages);
            return found;
        }

        /// <summary>
        /// Typing the serial and calling btChonLaiChungThu_Click makes the screen look up the
        /// certificate. The holder name "Signing Test" in ultraTextEditor3 proves the lookup found
        /// the test certificate before the save.
        /// </summary>
        private static string Register(string organizationId)
        {
            string messages = OnScreen<UcDangKySD595>(screen =>
            {
                Field<UltraTextEditor>(screen, "ultraTextEditor1").Text = Serial;
                Click(screen, "btChonLaiChungThu_Click");
                Assert.Equal("Signing Test", Field<UltraTextEditor>(screen, "ultraTextEditor3").Text);
                Click(screen, "btLuu_Click");
            });
            // Type 4 with this serial is what a register save lists. The check fails with the box
            // texts when nothing was filed.
            Listed(organizationId, r => r.loai_giao_dich == 4 && r.so_serial == Serial, messages);
            return messages;
        }

        [Fact]
        public void Register_SignsItsFile_SendsIt_ListsItActive_AndLocksTheScreen()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                string messages = Register(id);
                RegistrationInfo listed = Listed(id, r => r.loai_giao_dich == 4 && r.so_serial == Serial, messages);
                Assert.True(listed.dang_hoat_dong);
                Assert.Equal("TA0001A", listed.ma_don_vi);

                EnumMessageReturn read;
                // The filed document comes back as Base64. It must pass signature verification,
                // carry the unit code under Hoso/NoiDung and hold a Signature element under
                // CKy_Dvi. local-name() matches that element whatever namespace it uses.
                byte[] file = Convert.FromBase64String(ConnectGateway.LayThongTinDangKyDichVu(GatewayFixture.User, PasswordHash, id, out read, false));
                Assert.True(PrivoRio.Signatures.Xml.Verify(file));
                var doc = new XmlDocument();
                doc.Load(new MemoryStream(file));
                Assert.Equal("TA0001A", doc.SelectSingleNode("/Hoso/NoiDung/MaSoJALRERO").InnerText);
                Assert.NotNull(doc.SelectSingleNode("/Hoso/CKy_Dvi/*[local-name()='Signature']"));

                // Opening the screen again loads the existing registration, so it shows the serial
                // and disables the save.
                OnScreen<UcDangKySD595>(screen =>
                {
                    Assert.Equal(Serial, Field<UltraTextEditor>(screen, "ultraTextEditor1").Text);
                    Assert.False(Field<Control>(screen, "btLuu").Enabled);
                });
            });
        }

        [Fact]
        public void Change_IsFiledOverTheRegistration_AndListedAsAChange()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                Register(id);
                string messages = OnScreen<UcThayDoi595>(screen =>
                {
                    // The email comes from the session context set in LogIn, which shows the
                    // screen prefills from it.
                    Assert.Equal("a@b.vn", Field<UltraTextEditor>(screen, "txtEmail").Text);
                    Assert.True(Field<RadioButton>(screen, "rdoDoiTuong").Checked, "the registered organisation shows as an individual");
                    Field<UltraTextEditor>(screen, "txtDiaChi").Text = "Số 2 Hà Nội";
                    Field<UltraTextEditor>(screen, "txtNoiDungThayDoi").Text = "Đổi địa chỉ trụ sở";
                    Field<UltraTextEditor>(screen, "txtChucVu").Text = "Giám đốc";
                    Field<UltraTextEditor>(screen, "txtDienThoaiNguoiDaiDien").Text = "0911111111";
                    Field<UltraDateTimeEditor>(screen, "dteNgayCap").Value = new DateTime(2020, 1, 2);
                    Field<UltraDateTimeEditor>(screen, "dteNgayLap").Value = DateTime.Today;
                    Field<UltraTextEditor>(screen, "txtSerial").Text = Serial;
                    Click(screen, "btChonLaiChungThu_Click");
                    Click(screen, "btLuu_Click");
                });
                // A change is listed as type 5 and keeps the registered serial while staying
                // active.
                RegistrationInfo change = Listed(id, r => r.loai_giao_dich == 5, messages);
                Assert.Equal(Serial, change.so_serial);
                Assert.True(change.dang_hoat_dong);
            });
        }

        [Fact]
        public void History595_ListsTheUnitsRegistrations()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                Register(id);
                // the screen reads its column file beside the program's .exe (Application.StartupPath: here the test host's folder)
                string columns = Path.Combine("HeThong", "TemplateCauHinh", "Grid_LichSuDangKy.json");
                // The column file is copied beside the startup path and overwritten if already
                // there, because the screen reads it from that folder, not from the test output
                // folder.
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "HeThong", "TemplateCauHinh"));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, columns), Path.Combine(Application.StartupPath, columns), true);
                System.Collections.Generic.List<DataObject.DangKyDichVuBaseModel> rows = null;
                string messages = OnScreen<JALRERO.Frm.ModuleHeThong.FDangKyLichSu595>(screen =>
                {
                    screen.LoadLichSuDangKy(); // what "Lấy danh sách" runs once the captcha is typed
                    rows = (System.Collections.Generic.List<DataObject.DangKyDichVuBaseModel>)screen.ugDanhSach.DataSource;
                });
                // An empty text means no message box appeared while the list loaded.
                Assert.Equal("", messages);
                Assert.Contains(rows, r => r.loai_giao_dich == 4 && r.so_serial == Serial);
            });
        }

        [Fact]
        public void Stop_IsFiledWithItsReason_AndListedAsStopped()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                Register(id);
                string messages = OnScreen<UcNgungDichVu595>(screen =>
                {
                    Assert.Equal(Serial, Field<UltraTextEditor>(screen, "txt_SoSerial").Text);
                    // Index 1 is the reason checked by its text in the stop entry below.
                    Field<UltraComboEditor>(screen, "cboLyDo").SelectedIndex = 1;
                    Click(screen, "btLuu_Click");
                });
                RegistrationInfo stop = Listed(id, r => r.loai_giao_dich == 6 && r.ly_do_ngung == "Chuyển sang nhà cung cấp dịch vụ khác", messages);
                Assert.False(stop.dang_hoat_dong);
                Assert.Equal(Serial, stop.so_serial);
            });
        }

        [Fact]
        public void StopWithAnotherProvider_TakesTheCertificateHolder_AndIsListedAsStopped()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                // No registration is filed first. This screen takes the holder name from the
                // certificate and is found afterwards by its stop reason alone.
                string messages = OnScreen<UcNgungIvanKhac>(screen =>
                {
                    Field<UltraTextEditor>(screen, "txSerial").Text = Serial;
                    Click(screen, "btChonLaiChungThu_Click");
                    Assert.Equal("Signing Test", Field<UltraTextEditor>(screen, "txHoTen").Text);
                    Click(screen, "btLuu_Click");
                });
                RegistrationInfo stop = Listed(id, r => r.ly_do_ngung == "Ngừng IVAN khác", messages);
                Assert.False(stop.dang_hoat_dong);
                // The tax code comes from the session context, which shows the stop carries the
                // unit's identity.
                Assert.Equal("0101234567", stop.ma_so_thue);
            });
        }

        [Fact]
        public void Register_WithoutACertificate_SendsNothing()
        {
            gateway.Run(() =>
            {
                string id = LogIn();
                // The count before is compared with the count after. With the serial and holder
                // name emptied, the save must add nothing.
                int before = ConnectGateway.GetListDangKy(id, false, 0, 100).listRegistration.Count;
                OnScreen<UcDangKySD595>(screen =>
                {
                    Field<UltraTextEditor>(screen, "ultraTextEditor1").Text = "";
                    Field<UltraTextEditor>(screen, "ultraTextEditor3").Text = "";
                    Click(screen, "btLuu_Click");
                });
                Assert.Equal(before, ConnectGateway.GetListDangKy(id, false, 0, 100).listRegistration.Count);
            });
        }
    }
}
