/*
 * Starts a local gateway host and a C12 host on free loopback ports, each loaded with fixed
 * records. It writes a client .config that points GatewayURL and C12ServiceURL at the two hosts,
 * then runs each test body in a separate AppDomain that reads this config. Because of this, the
 * program's own connection code reaches the local hosts. Some tests call ConnectGateway and
 * API_Service directly. Others go through FromMainWindow, which loads the program's lists,
 * database and container, opens a main-window menu entry on an STA thread, passes each screen
 * shown to a test step, and answers message boxes with a timer. IClassFixture shares one fixture
 * across a class's tests and disposes it after them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using FX.Core;
using GatewayServer;
using Infragistics.Win.UltraWinEditors;
using JALRERO;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Utils;
using LookupServer;
using TraCuuMaSoJalreroTheoTieuChi;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The stand-in gateway and C12 service on free 127.0.0.1 ports, each with its own records, and a client domain whose
    /// .config names them (GatewayURL, C12ServiceURL) as the main program's does.
    /// </summary>
    public sealed class LookupFixture : IDisposable
    {
        /// <summary>
        /// One folder per fixture holds the gateway's data, the record file and the client config;
        /// Dispose deletes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lookup-tests-" + Guid.NewGuid().ToString("N"));
        private readonly GatewayHost gateway;
        private readonly C12Host c12;
        private readonly AppDomain client;

        public LookupFixture()
        {
            var store = new GatewayStore(folder);
            // One insured person, plus one sick-leave certificate for that person's number whose
            // content list has seventeen entries.
            File.WriteAllText(Path.Combine(folder, "lookups.json"),
                "{\"insured\":[{\"hoTen\":\"NGUYỄN VĂN AN\",\"ngaySinh\":\"01/02/1990\",\"gioiTinh\":\"1\",\"maTinh\":\"01\",\"maHuyen\":\"001\",\"maXa\":\"00001\",\"maSoJalrero\":\"0123456789\",\"trangThai\":\"1\"}]," +
                "\"sick_leave\":[{\"maSoJalrero\":\"0123456789\",\"tuNgay\":\"01/12/2026\",\"denNgay\":\"05/12/2026\",\"soSeri\":\"GCN0001\",\"noiDung\":[\"LT001\",\"0123456789\",\"01/12/2026\",\"05/12/2026\",\"HN1\",\"NGUYỄN VĂN AN\",\"01/02/1990\",\"Nam\",\"Công ty\",\"Viêm họng\",\"5\",\"\",\"\",\"01001\",\"\",\"\",\"\"]}]}");
            GatewayFunctions.ImportLookups(store, Path.Combine(folder, "lookups.json"));
            // Each host gets its own free port; Url keeps the full address for the config.
            gateway = new GatewayHost("http://127.0.0.1:" + FreePort() + "/Services/", store);
            // One notice row, found by district, unit code, month and year.
            c12 = new C12Host("http://127.0.0.1:" + FreePort() + "/C12/", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { "ma_huyen", "001" }, { "ma_don_vi", "TA0001A" }, { "thang", "12" }, { "nam", "2024" }, { "MaDonVi", "TA0001A" }, { "SoTien", 12500000 } }
            });
            // Only these two URLs and a large message-size binding are in the config, which the
            // client domain uses as its configuration file.
            string config = Path.Combine(folder, "client.config");
            File.WriteAllText(config,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"GatewayURL\" value=\"" + gateway.Url + "\" />" +
                "<add key=\"C12ServiceURL\" value=\"" + c12.Url + "\" /></appSettings>" +
                "<system.serviceModel><bindings><basicHttpBinding><binding name=\"WSSoapBinding\" maxReceivedMessageSize=\"2147483647\" /></basicHttpBinding></bindings></system.serviceModel></configuration>");
            // Same base directory as the test run, so the client domain loads the same assemblies
            // but reads the generated config.
            client = AppDomain.CreateDomain("lookup-client", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped right away, so
            // the host can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        /// <summary>Runs a static test body in the client's domain; a failure comes back as its text.</summary>
        public void Run(CrossAppDomainDelegate body)
        {
            // Handed over with SetData, because the callback below captures nothing and fetches
            // the body from the domain's data.
            client.SetData("body", body);
            client.DoCallBack(() =>
            {
                try
                {
                    ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
                }
                catch (Exception ex)
                {
                    // Rethrows as a plain Exception whose message holds the original's type name,
                    // message and stack trace, so the failure reaches the test as text.
                    throw new Exception(ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            });
        }

        // the client's domain is not unloaded (see GatewayFixture.Dispose)
        public void Dispose()
        {
            // Both hosts are stopped before the folder is deleted. An IOException while deleting
            // is ignored.
            gateway.Dispose();
            c12.Dispose();
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>The look-ups of the main window (insured number, sick-leave certificate, C12 notice) parsing the stand-ins' answers.</summary>
    public class LookupTests : IClassFixture<LookupFixture>
    {
        private readonly LookupFixture lookups;

        public LookupTests(LookupFixture lookups)
        {
            this.lookups = lookups;
        }

        private static TST_GetMaSoJalreroTheoTieuChi_IN_TYPE Person(string hoTen, string maHuyen)
        {
            // Birth date, gender and province are fixed; LaoDongID repeats the name. Only the name
            // and the district change from one call to the next.
            return new TST_GetMaSoJalreroTheoTieuChi_IN_TYPE { LaoDongID = hoTen, hoTen = hoTen, ngaySinh = "01/02/1990", loaiNgaySinh = "0", gioiTinh = "1", maTinh = "01", maHuyen = maHuyen, maXa = "" };
        }

        [Fact]
        public void InsuredNumber_FoundByCriteria_AndUnknownPersonGetsTheErrorCode()
        {
            lookups.Run(() =>
            {
                List<TST_GetMaSoJalreroTheoTieuChiResponse> answers;
                // Three people: one matching the record, the same person in another district, and
                // a name not on record.
                var result = ConnectGateway.GetTraCuuMaSoJalreroTheoTieuChi(new List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE>
                {
                    Person("Nguyễn Văn An", "001"), Person("Nguyễn Văn An", "002"), Person("Trần Thị Bình", "")
                }, out answers);
                // The call reports success even when some people are not found; each answer
                // carries its own error code.
                Assert.Equal(EnumMessageReturn.KetNoiXML79Thanhcong, result);
                Assert.Equal(3, answers.Count);
                // Error code "0" comes with the number and status of the matching record.
                Assert.Equal("0", answers[0].Successful.ErrorCode.Text);
                Assert.Equal("0123456789", answers[0].Successful.MaSoJalrero.Text);
                Assert.Equal("1", answers[0].Successful.TrangThai.Text);
                // another district, or a name not on record: the screen's "Thông tin chưa chính xác." branch
                Assert.Equal("1", answers[1].Successful.ErrorCode.Text);
                Assert.Equal("1", answers[2].Successful.ErrorCode.Text);
            });
        }

        [Fact]
        public void SickLeaveCertificate_ByDatesOrSerial_GivesTheSeventeenFields_UnknownGivesNothing()
        {
            lookups.Run(() =>
            {
                // Mode 0 looks up by number and date range, and mode 1 by number and serial. A
                // found certificate comes back as one string separated by backticks.
                string byDates = ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "01/12/2026", "05/12/2026", "", 0);
                Assert.Equal(17, byDates.Split('`').Length);
                // Field 5 is the name as stored in the certificate's content.
                Assert.Equal("NGUYỄN VĂN AN", byDates.Split('`')[5]);
                // Looking up by the stored serial gives the same string as looking up by dates.
                Assert.Equal(byDates, ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "", "", "GCN0001", 1));
                Assert.Equal("", ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "", "", "GCN9999", 1));
                // A start date one day off from the record finds nothing.
                Assert.Equal("", ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "02/12/2026", "05/12/2026", "", 0));
            });
        }

        [Fact]
        public void C12Notice_OfAMonth_IsATableOfTheUnitsRows_AnotherMonthIsNone()
        {
            lookups.Run(() =>
            {
                // Arguments are district, unit code, month and year, matching the C12 host's one
                // row.
                DataTable notice = API_Service.GetC12("001", "TA0001A", "12", "2024");
                Assert.Equal(1, notice.Rows.Count);
                Assert.Equal("TA0001A", notice.Rows[0]["MaDonVi"]);
                // A month with no row gives null instead of an empty table.
                Assert.Null(API_Service.GetC12("001", "TA0001A", "11", "2024"));
            });
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field of the form by name. A wrong name makes GetField
            // return null, and the next call throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // Calls a private event handler with a null sender. An exception thrown by the handler
            // arrives wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Behind the login (the unit's context, IoC's lists as the program loads them), opens a menu entry of the main window
        /// on an STA thread; each screen it shows goes once to the step, each message box is answered and its text kept.
        /// </summary>
        private static string FromMainWindow(string entry, Action<Form> step)
        {
            Bootstrapper.InitializeDanhMuc();
            // A new database file for each call, so the lists it writes never carry over between
            // tests.
            Bootstrapper.InitializeNhibernate(Path.Combine(Path.GetTempPath(), "lookup-" + Guid.NewGuid().ToString("N") + ".v6"));
            // The container is built from the castle section of the program's own .config, which
            // sits beside the program's assembly.
            XElement castle = XDocument.Load(typeof(Bootstrapper).Assembly.Location + ".config").Root.Element("castle");
            IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle.ToString()))));
            // the provinces are read from Json beside the program's .config (here the client's, in the fixture's folder)
            string provinces = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "Json", "dmTinh");
            Directory.CreateDirectory(Path.GetDirectoryName(provinces));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Json", "dmTinh"), provinces, true);
            // Sets the logged-in unit that the screens read their unit data from.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = "donvi01", IdDonVi = "DV-01", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaCQBHXH = "00101", MaTinhThanh = "01" });
            string messages = "";
            Exception error = null;
            var thread = new Thread(() =>
            {
                var seen = new List<Form>();
                // Main window and timer are created on the STA thread; a WinForms timer ticks only
                // on the thread that runs the message loop.
                using (var main = new FMainNew())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Picks the forms on this thread that are visible, are not the main or
                        // loading window, and have not been handled yet. ToList copies the list,
                        // because clicking or closing forms changes OpenForms.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && f != main && !(f is FLoading1) && !seen.Contains(f)).ToList())
                        {
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                // Keeps the text of every string field on the box, then clicks its
                                // first button to close it.
                                messages += string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))) + "\n";
                                f.Controls.OfType<Button>().First().PerformClick();
                                continue;
                            }
                            seen.Add(f);
                            // Queued with BeginInvoke so the tick returns first. The timer then
                            // keeps running, and message boxes the step opens get answered.
                            Form screen = f; // worked outside the tick, so that the boxes it shows are answered
                            f.BeginInvoke((Action)(() =>
                            {
                                // Only the first error is kept. The screen is closed even when its
                                // step fails.
                                try { step(screen); } catch (Exception ex) { error = error ?? ex; }
                                screen.Close();
                            }));
                        }
                    };
                    timer.Start();
                    // The thread ends when ChonChucNang returns and the using blocks dispose the
                    // timer and main window.
                    main.ChonChucNang(entry);
                }
            });
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails the test if the menu entry does not finish within 120 seconds.
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "the screen did not finish");
            // The error is rethrown with the message-box texts seen so far, which often explain
            // it.
            if (error != null) throw new Exception(error + "\n" + messages);
            return messages;
        }

        /// <summary>
        /// A row found in one look-up and then sent again with its commune cleared gets the screen's "missing information" text;
        /// saving the list then keeps the insured number found before (the row's success no longer stays from the earlier look-up).
        /// </summary>
        [Fact]
        public void HouseholdLookUp_ARowThatFailsItsNextLookUp_KeepsTheInsuredNumberSavedBefore()
        {
            lookups.Run(() =>
            {
                var saved = new List<string>();
                FromMainWindow("121", screen =>
                {
                    // Other screens this menu entry opens are only closed.
                    if (!(screen is FTraCuuHoGiaDinh)) return;
                    // the program's business database (the look-up's fresh one has no employee table), the lists' database again after
                    var lists = LORSANIA.Data.NHibernateSessionManager.Instance.CustomConfigHandler;
                    string db = Path.Combine(Path.GetTempPath(), "lookup-employees-" + Guid.NewGuid().ToString("N") + ".v6");
                    // Opens a business database with an employee table.
                    Security.Tests.Services.DataServicesTests.OpenProgramDatabase(db);
                    try
                    {
                        var employees = IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
                        var an = new JALRERO.Core595.Model.NsLaoDongModel { ID = Guid.NewGuid(), ToChucID = "DV-01", HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1, Matinh_KS = "01", Mahuyen_KS = "001", Maxa_KS = "00001" };
                        // Stores the employee with no insured number, so the saved number can only
                        // come from the look-up.
                        employees.CreateNew(new JALRERO.Core595.Domain.nsLaoDong { ID = an.ID, ToChucID = an.ToChucID, HoTen = an.HoTen, NgaySinh = an.NgaySinh, GioiTinh = an.GioiTinh });
                        // Adds the employee to the screen's list the same way a declaration screen
                        // does.
                        screen.GetType().GetMethod("ThemVaoDanhSach", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { an });
                        var row = Field<List<TraCuuHoGiaDinhViewModel>>(screen, "lstViewTraCuu").Single();
                        // First look-up, then save: the found number is written to the stored
                        // employee.
                        Click(screen, "btnTraCuu_Click");
                        Click(screen, "btnCapNhatVaoDanhSach_Click");
                        saved.Add(employees.Getbykey(an.ID).MasoJALRERO);
                        // Clearing the commune makes the next look-up fail for missing
                        // information.
                        row.Maxa_KS = "";
                        Click(screen, "btnTraCuu_Click");
                        // The row's result now shows the missing-information text.
                        saved.Add(row.KQTraCuu);
                        Click(screen, "btnCapNhatVaoDanhSach_Click");
                        // Saving again leaves the number stored from the first look-up in place.
                        saved.Add(employees.Getbykey(an.ID).MasoJALRERO);
                    }
                    finally
                    {
                        // Resets the session manager and restores the saved handler, so later
                        // screens use the lists' database again.
                        LORSANIA.Data.NHibernateSessionManager.Instance.Reset();
                        LORSANIA.Data.NHibernateSessionManager.Instance.CustomConfigHandler = lists;
                        try { File.Delete(db); } catch (IOException) { }
                    }
                });
                Assert.Equal(new[] { "0123456789", "Nhập thiếu thông tin tra cứu", "0123456789" }, saved);
            });
        }

        [Fact]
        public void SickLeaveScreen_ShowsTheCertificateOnRecord_AndItsMessageForAnUnknownOne()
        {
            lookups.Run(() =>
            {
                var names = new List<string>();
                string messages = FromMainWindow("11182", screen =>
                {
                    foreach (string serial in new[] { "GCN0001", "GCN9999" })
                    {
                        // Selects the serial option, so the serial box is used instead of dates.
                        Field<RadioButton>(screen, "rdSoSeri").Checked = true;
                        Field<UltraTextEditor>(screen, "txtMaSoJALRERO").Text = "0123456789";
                        Field<UltraTextEditor>(screen, "txtSoSeri").Text = serial;
                        try { Click(screen, "btnTraCuu_Click"); } catch (TargetInvocationException) { } // an unknown one is thrown on after its message
                        // The name label after each look-up: filled from the certificate for the
                        // known serial, and left empty for the unknown one.
                        names.Add(Field<Label>(screen, "lblHoTen").Text);
                    }
                });
                Assert.Equal(new[] { "NGUYỄN VĂN AN", "" }, names);
                // The unknown serial's message is among the message-box texts.
                Assert.Contains("[282588]", messages);
            });
        }

        [Fact]
        public void C12Screen_ShowsTheUnitsNoticeOfTheMonth_AndItsMessageForAMonthWithout()
        {
            lookups.Run(() =>
            {
                var rows = new List<int>();
                string messages = FromMainWindow("528719747", screen =>
                {
                    foreach (string month in new[] { "12", "11" })
                    {
                        Field<ComboBox>(screen, "cbThang").Text = month;
                        Field<ComboBox>(screen, "cbNam").Text = "2024";
                        // The grid is cleared first, so a month without data shows zero rows
                        // instead of the previous result.
                        Field<DataGridView>(screen, "dg").DataSource = null;
                        // The print handler fetches the C12 notice for the chosen month and fills
                        // the grid.
                        Click(screen, "print");
                        rows.Add(Field<DataGridView>(screen, "dg").Rows.Count);
                    }
                });
                // One row for the month on record and none for the other month.
                Assert.Equal(new[] { 1, 0 }, rows);
                Assert.Contains("No data found.", messages);
            });
        }

        /// <summary>
        /// Only a person not on record: the Infragistics stand-in's masked edit takes the screen's date mask "dd/MM/yyyy" (upper-case
        /// MM) as literals, so a birth date typed there can't reach the gateway whole.
        /// </summary>
        [Fact]
        public void SingleInsuredNumberScreen_FromTheHouseholdLookUp_GivesItsMessageForAPersonNotOnRecord()
        {
            lookups.Run(() =>
            {
                string number = null;
                string messages = FromMainWindow("121", screen =>
                {
                    if (screen is FTraCuuHoGiaDinh)
                    {
                        // Opens the single look-up screen, which the timer then passes to this
                        // same step.
                        Click(screen, "btnTraCuuMaSoDRAROLORTheoTieuChi_Click");
                        return;
                    }
                    Field<UltraTextEditor>(screen, "txtHoVaTen").Text = "Trần Thị Bình";
                    // The mask shown on this editor keeps the typed date from reaching the gateway
                    // whole, so only a person not on record can be tested.
                    Field<global::Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit>(screen, "txtNgaySinh").Text = "01/02/1990";
                    Field<UltraComboEditor>(screen, "cbbTinh").Value = "01";
                    Field<UltraComboEditor>(screen, "cbbHuyen").Value = "001";
                    Field<UltraComboEditor>(screen, "cbbXa").Value = "00001";
                    Click(screen, "BtnTraCuu_Click");
                    number = Field<UltraTextEditor>(screen, "txtMaJALRERO").Text;
                });
                // No number is filled in, and the message-box texts hold the screen's
                // inaccurate-information message.
                Assert.Equal("", number);
                Assert.Contains("Thông tin chưa chính xác.", messages);
            });
        }
    }
}
