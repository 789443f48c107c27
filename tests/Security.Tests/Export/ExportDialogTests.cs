/*
 * Drives the export dialog FKetXuat595_Dialog and its hosts the way a user would, inside the
 * gateway fixture's domain. OpenProgramWithD02Batch prepares the database, the unit's
 * registration, the current context and one saved D02-TS batch for June 2024. Each test then opens
 * a window and steers it with Windows Forms timers: one clicks OK on message boxes and, in the
 * send test, another presses the dialog's send once its dossier has loaded. The timers tick inside
 * the modal loops of ShowDialog and of the host's send click, so those blocking calls can return.
 * Private fields and controls are reached by reflection through the Private flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataObject;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using LORSANIA.Data;
using Infragistics.Win.Misc;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Export
{
    /// <summary>
    /// The export dialog FKetXuat595_Dialog as the batch host opens it (its send button, by type name): the dialog loads the
    /// batch's dossier; its send exports and signs each form with the local test certificate, packs, signs and sends the
    /// dossier to the stand-in gateway; the host then locks the sent batch. Runs in the gateway client's domain under Xvfb;
    /// message boxes of this thread are answered OK.
    /// </summary>
    [Collection("Gateway")]
    public class ExportDialogTests
    {
        /// <summary>
        /// The root's name fills {0}: Hoso for the envelope, D02-TS for the form; any content below
        /// the root is accepted.
        /// </summary>
        private const string AnyXsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"{0}\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        /// <summary>
        /// The dialogs' controls, fields and handlers used below are private instance members.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly GatewayFixture gateway;

        public ExportDialogTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>Database, container, catalogues, the logged-in unit and its e-service registration with the certificate's serial.</summary>
        internal static tkDotKeKhai OpenProgramWithD02Batch(string serial)
        {
            // Both values come from the fixture's domain data, so this helper only works inside
            // gateway.Run.
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string password = (string)AppDomain.CurrentDomain.GetData("password");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(baseDir, "BoMaXML"));
            if (!File.Exists(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd")))
                File.WriteAllText(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd"), string.Format(AnyXsd, "Hoso"));
            if (!File.Exists(Path.Combine(baseDir, "translateResource_vi.json")))
                File.WriteAllText(Path.Combine(baseDir, "translateResource_vi.json"), "[]");
            AppDomain.CurrentDomain.SetData("path", Path.Combine(baseDir, "Data"));
            DataServicesTests.OpenProgramDatabase(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6"));

            var message = new MessageReturn();
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, password, ref message).to_chuc_id;
            // Besides the serial, this registration names the certificate's issuer in
            // ten_to_chuc_cks.
            var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", so_serial = serial, ten_to_chuc_cks = "Local Test CA", email = "a@b.vn", dang_hoat_dong = true };
            string signedForm = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(signedForm, "<ToKhai/>");
            EnumMessageReturn sent;
            ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, password, StringUtil.Base64Encode(JsonUtils.Serialize(registration)), signedForm, out sent);
            // The dialog and host read the login, unit and tax code from this context. IdDonVi is
            // the unit the gateway returned, the same one that owns the batch below.
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", MaSoThue = "0100000000", TenDonVi = "Công ty thử nghiệm", currentVersion = 1.0 });

            // A batch for month 6 of 2024 owned by the logged-in unit.
            var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = unit, ma_quy_trinh = "D02_TS", thang = 6, nam = 2024, ten = "1", amnd_state = "0", amnd_date = DateTime.Now };
            IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
            var d02 = new D02TS_Model_595_Service(dot);
            // The schema is written where the model looks for it and accepts any D02-TS content,
            // so the export cannot fail on it.
            string xsd = d02.GetXSDFilePath();
            Directory.CreateDirectory(Path.GetDirectoryName(xsd));
            File.WriteAllText(xsd, string.Format(AnyXsd, "D02-TS"));
            var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Văn Bình", MasoJALRERO = "0100000002", NgaySinh = "03/04/1991", GioiTinh = 1 }
            });
            // Each saved row has PA set to TM; a failed save turns its error text into the
            // assertion message.
            rows[0].PA = "TM";
            string error;
            Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 1 }, null, out error), error);
            return dot;
        }

        [Fact]
        public void FromTheBatchHost_TheDialogSendsTheBatchSigned_AndTheHostLocksIt()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = OpenProgramWithD02Batch(signing.Serial);
                    // The host needs the catalogue entry of the batch's procedure, read with
                    // false; First throws if there is none.
                    ThuTuc thuTuc = new KetXuatBaoCao_Model().LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh);
                    FKetXuat595_Dialog dialog = null;
                    var window = new Form();
                    // The answer timer fires every 100 ms and the press timer every 200 ms, both
                    // on this thread while the modal calls pump messages.
                    var answer = new Timer { Interval = 100 };
                    var press = new Timer { Interval = 200 };
                    try
                    {
                        // message boxes of this thread are answered OK
                        answer.Tick += (s, e) =>
                        {
                            // Only forms of this thread, where InvokeRequired is false, are
                            // touched. Each one's first button reading OK once the mnemonic
                            // ampersand is removed gets clicked, and forms without such a button
                            // are left alone.
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                                box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK")?.PerformClick();
                        };
                        // once the dialog has loaded its dossier: the user presses send, then closes the dialog
                        press.Tick += (s, e) =>
                        {
                            // Waits until the dialog exists, its hoso field is set and no
                            // FLoading1 waiting form is open; until then the handler returns and
                            // tries again on the next tick.
                            dialog = Application.OpenForms.OfType<FKetXuat595_Dialog>().FirstOrDefault();
                            if (dialog == null || typeof(FKetXuat595_Dialog).GetField("hoso", Private).GetValue(dialog) == null
                                || Application.OpenForms.OfType<FLoading1>().Any())
                                return;
                            // Stopped before clicking, so the send, which may pump messages,
                            // cannot re-enter this handler and press twice.
                            press.Stop();
                            ((Button)typeof(FKetXuat595_Dialog).GetField("btnSend", Private).GetValue(dialog)).PerformClick();
                            // Closing the dialog ends its modal loop, so the host's send click
                            // below can return.
                            dialog.Close();
                        };
                        var host = new UcDanhSachToKhai595(dot, thuTuc);
                        window.Controls.Add(host);
                        window.Show();
                        // Loads the batch's forms into the host before its send button is used.
                        host.LoadAllForm(null);
                        answer.Start();
                        press.Start();
                        var send = (UltraButton)typeof(UcDanhSachToKhai595).GetField("btnGuiHoSo", Private).GetValue(host);
                        // Opens the dialog from the host's own send button; this call returns only
                        // after the timers have pressed send and closed the dialog.
                        send.PerformClick();

                        // dialog is assigned only by the press handler, so null here means the
                        // dialog was never found.
                        Assert.NotNull(dialog);
                        var hoSo = (HoSoModel)typeof(FKetXuat595_Dialog).GetField("hoso", Private).GetValue(dialog);
                        Assert.Equal(JALRERO.Enum.EGui.ThanhCong, hoSo.loi_da_gui);
                        // the host locks the sent batch
                        Assert.False(send.Enabled);
                        // Closes the session so the batch and its history are read fresh after the
                        // send.
                        NHibernateSessionManager.Instance.CloseSessionOn(BaseService<LichSuGuiGiaoDich, Guid>.DefaultSessionFactoryConfigPath);
                        Assert.True(IoC.Resolve<ItkDotKeKhaiService>().Getbykey(dot.ID).da_gui);
                        Assert.Equal(hoSo.so_ho_so, IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)).Single().so_ho_so);
                    }
                    finally
                    {
                        // The timers are disposed before the window, so no tick fires against
                        // disposed forms; the idle handlers are dealt with last, after every form
                        // of the test is gone.
                        press.Dispose();
                        answer.Dispose();
                        window.Dispose();
                        IdleHandlers.DropLeftOver();
                    }
                }
            });
        }

        /// <summary>
        /// The dialog loads its dossier from a thread of its Load while its waiting form shows; under Mono an Invoke made during
        /// Load runs on the calling thread, so the grid was bound there while the dialog's thread laid it out. It is bound on
        /// the dialog's thread.
        /// </summary>
        [Fact]
        public void TheDialogsDossier_IsBoundToItsGridOnTheDialogsThread()
        {
            gateway.Run(() =>
            {
                // An empty serial: nothing is signed in this test.
                using (var dialog = new FKetXuat595_Dialog(OpenProgramWithD02Batch("")))
                {
                    // Records the thread of every InitializeLayout of the dialog's grid.
                    var threads = new List<System.Threading.Thread>();
                    ((Infragistics.Win.UltraWinGrid.UltraGrid)typeof(FKetXuat595_Dialog).GetField("ultragrid", Private).GetValue(dialog))
                        .InitializeLayout += (s, e) => threads.Add(System.Threading.Thread.CurrentThread);
                    // Closing on Shown ends ShowDialog once the dialog is on screen; NotEmpty
                    // below checks that the grid was laid out by then.
                    dialog.Shown += (s, e) => dialog.Close();
                    dialog.ShowDialog();

                    Assert.NotEmpty(threads);
                    // Every layout must run on the thread that called ShowDialog.
                    Assert.All(threads, t => Assert.Same(System.Threading.Thread.CurrentThread, t));
                }
            });
        }

        /// <summary>A batch whose procedure the catalogue lacks: the dossier lookup fails, the error is shown and the waiting form closes.</summary>
        [Fact]
        public void AFailedDossierLookup_ClosesTheWaitingForm()
        {
            gateway.Run(() =>
            {
                tkDotKeKhai dot = OpenProgramWithD02Batch("");
                // A procedure code absent from the catalogue, set only on the object and never
                // saved, so the dialog's lookup fails.
                dot.ma_quy_trinh = "D02_KHONG_CO";
                bool stuck = false;
                int ticks = 0;
                using (var dialog = new FKetXuat595_Dialog(dot))
                using (var answer = new Timer { Interval = 100 })
                {
                    answer.Tick += (s, e) =>
                    {
                        // Only boxes whose type is named MessageBoxForm are answered, by their
                        // first button.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.GetType().Name == "MessageBoxForm").ToList())
                            box.Controls.OfType<Button>().First().PerformClick();
                        // After 100 ticks of 100 ms, about ten seconds, a waiting form still open
                        // counts as stuck and is closed so that ShowDialog can end.
                        if (++ticks == 100)
                            foreach (FLoading1 waiting in Application.OpenForms.OfType<FLoading1>().ToList()) { stuck = true; waiting.Close(); }
                    };
                    answer.Start();
                    dialog.Shown += (s, e) => dialog.Close();
                    dialog.ShowDialog();
                }
                Assert.False(stuck);
            });
        }

        /// <summary>
        /// "Đóng, xem lịch sử giao dịch": the host asks the main window for its history entry (ReportConst.REPORT_TT1_DSTK),
        /// which opens the transaction history in the work panel.
        /// </summary>
        [Fact]
        public void TheHostsHistoryEntry_OpensTheTransactionHistoryInTheMainWindow()
        {
            gateway.Run(() =>
            {
                // The main window needs the context and the database; the batch itself is not used
                // here.
                OpenProgramWithD02Batch("");
                using (var main = new JALRERO.Frm.Frm.FMainNew())
                using (var answer = new Timer { Interval = 100 })
                {
                    string messages = "";
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            // Each box's text is gathered from its private string fields, since
                            // the message box keeps it there rather than in Text.
                            messages += string.Join(" ", box.GetType().GetFields(Private).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box))) + "\n";
                            box.Controls.OfType<Button>().First().PerformClick();
                        }
                    };
                    answer.Start();
                    // splitContainer2 is the main window's work panel, where the chosen function's
                    // control is placed.
                    var panel = (UltraPanel)typeof(JALRERO.Frm.Frm.FMainNew).GetField("splitContainer2", Private).GetValue(main);

                    // Asks for the history entry: exactly one FLichSuGiaoDich must land in the
                    // panel, and no message may say the function is unsupported.
                    main.ChonChucNang(ReportConst.REPORT_TT1_DSTK, true, "", null, null, true);

                    Assert.Single(panel.ClientArea.Controls.OfType<JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich>());
                    Assert.DoesNotContain("Chức năng chưa được hỗ trợ!", messages);
                }
            });
        }
    }
}
