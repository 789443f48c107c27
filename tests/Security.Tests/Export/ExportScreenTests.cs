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
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Frm.ModuleKetXuat;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using JALRERO.Utils.View;
using LORSANIA.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Export
{
    /// <summary>
    /// The export screen KetXuat595 opened on a batch: its send button exports each form, signs it with the local test
    /// certificate (the one the unit registered), packs, signs and sends the dossier to the stand-in gateway; the history
    /// FLichSuGiaoDich then lists the transaction. A form that fails its XSD is reported and nothing is sent.
    /// The bodies run in the gateway client's domain under Xvfb; message boxes are answered OK and their texts kept.
    /// </summary>
    [Collection("Gateway")]
    public class ExportScreenTests
    {
        private const string AnyXsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"{0}\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        private const string Tk3XsdCkyRequired =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"TK3-TS\"><xs:complexType><xs:all>" +
            "<xs:element name=\"Cky\"><xs:simpleType><xs:restriction base=\"xs:string\"><xs:minLength value=\"1\"/></xs:restriction></xs:simpleType></xs:element>" +
            "<xs:element name=\"NoiDung\"><xs:complexType><xs:sequence><xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>" +
            "</xs:all><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        private readonly GatewayFixture gateway;

        public ExportScreenTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>Database, container, catalogues, the logged-in unit and its e-service registration with the given serial.</summary>
        private static string OpenProgram(string serial, bool haNoi = false, bool danhMuc = false)
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string password = (string)AppDomain.CurrentDomain.GetData("password");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(baseDir, "BoMaXML"));
            if (!File.Exists(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd")))
                File.WriteAllText(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd"), string.Format(AnyXsd, "Hoso"));
            if (!File.Exists(Path.Combine(baseDir, "translateResource_vi.json")))
                File.WriteAllText(Path.Combine(baseDir, "translateResource_vi.json"), "[]");
            AppDomain.CurrentDomain.SetData("path", Path.Combine(baseDir, "Data"));
            string db = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6");
            DataServicesTests.OpenProgramDatabase(db);
            if (haNoi || danhMuc)
            {
                // with the reference lists (Data\DanhMuc.sdb) as the start opens them: the Hà Nội envelope names the office
                Bootstrapper.InitializeDanhMuc();
                Bootstrapper.InitializeNhibernate(db);
            }

            var message = new MessageReturn();
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, password, ref message).to_chuc_id;
            var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", so_serial = serial, email = "a@b.vn", dang_hoat_dong = true };
            string signedForm = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(signedForm, "<ToKhai/>");
            EnumMessageReturn sent;
            ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, password, StringUtil.Base64Encode(JsonUtils.Serialize(registration)), signedForm, out sent);
            CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, MatKhauMaHoa = password, IdDonVi = unit, MaDonVi = "TA0001A", MaSoThue = "0100000000", currentVersion = 1.0,
                MaTinhThanh = haNoi ? "01" : null, XemGiaoDienCuHN = haNoi });
            return unit;
        }

        private static tkDotKeKhai NewBatch(string unit, string maQuyTrinh)
        {
            var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = unit, ma_quy_trinh = maQuyTrinh, thang = 5, nam = 2024, ten = "1", amnd_state = "0", amnd_date = DateTime.Now };
            IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
            return dot;
        }

        private static void WriteSchema(BaseModel model, string xsd)
        {
            string path = model.GetXSDFilePath();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xsd);
        }

        /// <summary>The shipped TK1-TS schema written where the batch's TK1-TS model looks for it (it joins its path to the base
        /// folder, which in this domain ends in no separator).</summary>
        private static void WriteTheTK1TSSchema(tkDotKeKhai dot)
        {
            WriteSchema(new TK1TS_Model_595_Service(dot), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SchemaXSD", "TK1-TS", "TK1-TS.XSD")));
        }

        /// <summary>
        /// Opens KetXuat595 on the batch in a window (its load lists the batch's dossier), ticks the dossier and its forms as
        /// the user does (or as <paramref name="tick"/> does), presses send; returns the texts of the message boxes shown, each answered OK.
        /// </summary>
        private static List<string> SendFromScreen(tkDotKeKhai dot, out HoSoModel hoSo, Action<KetXuat595, HoSoModel> tick = null)
        {
            HoSoModel sent = null;
            List<string> shown = AnsweringOk(() =>
            {
                using (var window = new Form())
                using (var screen = new KetXuat595(dot) { Dock = DockStyle.Fill })
                {
                    window.Controls.Add(screen);
                    window.Show();
                    Application.DoEvents();
                    sent = ((List<HoSoModel>)((BindingSource)screen.ugHoSo.DataSource).DataSource).Single();
                    sent.folder_ket_xuat = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                    if (tick != null) tick(screen, sent);
                    else
                    {
                        sent.chon = true;
                        sent.ListToKhaiModels.ForEach(t => t.chon = true);
                    }
                    typeof(KetXuat595).GetMethod("btnGuiHoSo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, EventArgs.Empty });
                }
            });
            hoSo = sent;
            return shown;
        }

        /// <summary>
        /// The form <paramref name="maToKhai"/> of the signed dossier sent, decoded from its base64 content; a Hà Nội dossier is its
        /// envelope (fileExport), each form in an item named by the form's file ("TK1_TS").
        /// </summary>
        private static System.Xml.Linq.XDocument SentForm(HoSoModel hoSo, string maToKhai, bool haNoi = false)
        {
            System.Xml.Linq.XElement form = !haNoi
                ? System.Xml.Linq.XDocument.Load(hoSo.fileExportSigned).Descendants("FileToKhai").Single(f => (string)f.Element("MaToKhai") == maToKhai).Element("NoiDungFile")
                : System.Xml.Linq.XDocument.Load(hoSo.fileExport).Descendants("Item").Single(f => (string)f.Element("DocumentCode") == maToKhai.Replace('-', '_')).Element("FileData");
            return System.Xml.Linq.XDocument.Parse(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)form)).TrimStart('\uFEFF'));
        }

        private static object Field(KetXuat595 screen, string name)
        {
            return typeof(KetXuat595).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        /// <summary>Runs a screen step, answering each message box OK; returns the texts shown.</summary>
        private static List<string> AnsweringOk(Action step)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (ok == null) continue;
                    // Mono's message box paints its text itself (field msgbox_text)
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(text != null ? (string)text.GetValue(box) : box.Text);
                    ok.PerformClick();
                }
            };
            timer.Start();
            try
            {
                step();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>The unit's transactions at the gateway, as the history FLichSuGiaoDich counts them on opening.</summary>
        private static int TransactionsInTheHistory()
        {
            using (var history = new FLichSuGiaoDich())
            using (var window = new Form())
            {
                window.Controls.Add(history);
                window.Show();
                history.LoadForm();
                return ((TransactionPaging)typeof(FLichSuGiaoDich).GetField("_transactionPaging", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(history)).TotalRecord;
            }
        }

        [Fact]
        public void ExportScreen_SendsTheBatchSigned_AndTheHistoryListsTheTransaction()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "D02_TS");
                    var d02 = new D02TS_Model_595_Service(dot);
                    WriteSchema(d02, string.Format(AnyXsd, "D02-TS"));
                    var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 }
                    });
                    rows[0].PA = "TM";
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 1 }, null, out error), error);

                    HoSoModel hoSo;
                    List<string> shown = SendFromScreen(dot, out hoSo);

                    Assert.Equal(JALRERO.Enum.EGui.ThanhCong, hoSo.loi_da_gui);
                    Assert.Contains(shown, m => m.Contains("Đã gửi hồ sơ " + hoSo.so_ho_so));
                    // the send ran on a worker thread: this thread's session still holds the batch as it was
                    NHibernateSessionManager.Instance.CloseSessionOn(BaseService<LichSuGuiGiaoDich, Guid>.DefaultSessionFactoryConfigPath);
                    Assert.True(IoC.Resolve<ItkDotKeKhaiService>().Getbykey(dot.ID).da_gui);
                    Assert.Equal(hoSo.so_ho_so, IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)).Single().so_ho_so);

                    using (var history = new FLichSuGiaoDich())
                    using (var window = new Form())
                    {
                        window.Controls.Add(history);
                        window.Show();
                        history.LoadForm();
                        // the gateway answers the unit's transactions newest first (other tests of the collection send too)
                        TransactionInfoView sent = history.DanhSachGiaoDich.Single(t => t.so_ho_so == hoSo.so_ho_so);
                        Assert.Equal(Path.GetFileNameWithoutExtension(hoSo.fileExportSigned), sent.ten_file_ho_so);
                        Assert.Contains(history.ugDanhSach.Rows.Cast<UltraGridRow>(), r => r.ListObject == sent);
                    }
                }
            });
        }

        /// <summary>
        /// The dossier's tick clicked off and on again, each click as Mono's view takes it (CellClick at the press, the check
        /// box's toggle and CellMouseUp at the release): its forms are ticked again and the send sends it.
        /// </summary>
        [Fact]
        public void ADossierUntickedAndTickedAgainOnTheScreen_IsSent()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "TK3_TS");
                    var tk3 = new TK3TS_Model_595_Service(dot);
                    WriteSchema(tk3, string.Format(AnyXsd, "TK3-TS"));
                    string error;
                    Assert.True(tk3.Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", NoiDungs = "Đổi địa chỉ" }, null, out error), error);
                    HoSoModel hoSo;
                    List<string> shown = SendFromScreen(dot, out hoSo, (screen, sent) =>
                    {
                        Assert.True(sent.chon);
                        DataGridView view = screen.ugHoSo.Controls.OfType<DataGridView>().First();
                        int chon = view.Columns.Cast<DataGridViewColumn>().First(c => c.Name == "chon" || c.DataPropertyName == "chon").Index;
                        Action<string, object> raise = (name, args) => typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new[] { args });
                        for (int click = 0; click < 2; click++)
                        {
                            view.CurrentCell = view[chon, 0];
                            view.BeginEdit(false);
                            raise("OnCellClick", new DataGridViewCellEventArgs(chon, 0));
                            raise("OnCellContentClick", new DataGridViewCellEventArgs(chon, 0));
                            raise("OnCellMouseUp", new DataGridViewCellMouseEventArgs(chon, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                        }
                    });
                    Assert.Contains(shown, m => m.Contains("Đã gửi hồ sơ " + hoSo.so_ho_so));
                    Assert.Equal(JALRERO.Enum.EGui.ThanhCong, hoSo.loi_da_gui);
                }
            });
        }

        /// <summary>
        /// "Xem" on a D02-TS form of two employees, its dossier not yet exported: the screen writes the form's view by the
        /// catalogue's LoaiXem, now its Excel on the template `D02-TSSheet1` beside the program, with the two rows, into the
        /// folder the dossier's send then uses (it gave the form's XML). Sent, the batch has the gateway's number: the view
        /// also shows it as a barcode, drawn in the font shipped as `Templates/font-barcode-bv.ttf` (it wrote nothing).
        /// </summary>
        [Fact]
        public void ViewOfAD02TSForm_IsItsExcelWithTheEmployees()
        {
            gateway.Run(() => ViewOfAD02TSForm(null));
        }

        [Fact]
        public void ViewOfASentD02TSForm_IsItsExcelWithTheEmployeesAndTheNumbersBarcode()
        {
            gateway.Run(() => ViewOfAD02TSForm("20240501120000-1"));
        }

        private static void ViewOfAD02TSForm(string soHoSo)
        {
            tkDotKeKhai dot = NewBatch(OpenProgram(""), "D02_TS");
            dot.so_ho_so = soHoSo;
            IoC.Resolve<ItkDotKeKhaiService>().Update(dot);
            // the font ships beside the program (Application.StartupPath: here the test host's folder)
            string font = Path.Combine("Templates", "font-barcode-bv.ttf");
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Templates"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, font), Path.Combine(Application.StartupPath, font), true);
            var d02 = new D02TS_Model_595_Service(dot);
            var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
            {
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", Loai = 1 },
                new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Bình", MasoJALRERO = "0100000002", Loai = 1 }
            });
            string error;
            Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out error), error);
            using (var window = new Form())
            using (var screen = new KetXuat595(dot) { Dock = DockStyle.Fill })
            {
                window.Controls.Add(screen);
                window.Show();
                HoSoModel hoSo = ((List<HoSoModel>)((BindingSource)screen.ugHoSo.DataSource).DataSource).Single();
                string file = (string)typeof(KetXuat595).GetMethod("XuatFileXem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(screen, new object[] { hoSo, hoSo.ListToKhaiModels.Single(t => t.MaToKhai == "D02-TS"), new FLoading1() });

                Assert.Equal(hoSo.folder_ket_xuat + "D02_TS.xlsx", file);
                using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
                {
                    var cells = package.Workbook.Worksheets["Sheet1"].Cells;
                    Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, new[] { cells["B14"].Text, cells["B15"].Text });
                }
                using (var stream = File.OpenRead(file))
                    Assert.Equal(soHoSo == null ? 0 : 1, new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetAllPictures().Count);
                Directory.Delete(hoSo.folder_ket_xuat, true);
            }
        }

        [Fact]
        public void HaNoiUnit_TheMonthsBatchesTickedOnTheScreen_AreSignedSent_AndListedInTheHistory()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    string unit = OpenProgram(signing.Serial, true);
                    // two D02-TS batches of the month, saved with data as the batch host saves them
                    foreach (tkDotKeKhai dot in new[] { NewBatch(unit, "D02_TS_HN"), NewBatch(unit, "D02_TS_HN") })
                    {
                        dot.hasdata = true;
                        IoC.Resolve<ItkDotKeKhaiService>().Update(dot);
                        var d02 = new D02TS_Model_595_HNService(dot);
                        var rows = (List<D02TS_LaoDong_595_HN_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                        {
                            new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 }
                        });
                        rows[0].PA = "TM";
                        string error;
                        Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 1 }, null, out error), error);
                    }

                    // a unit with no transaction yet is told so in a message box
                    int sentBefore = 0;
                    AnsweringOk(() => sentBefore = TransactionsInTheHistory());
                    // the Hà Nội catalogue, as a Hà Nội unit's program reads it
                    List<HoSoModel> dossiers = null;
                    List<string> shown = AnsweringOk(() =>
                    {
                        using (var window = new Form())
                        using (var screen = new KetXuat595(null) { Dock = DockStyle.Fill })
                        {
                            window.Controls.Add(screen);
                            window.Show();
                            Application.DoEvents();
                            var procedures = (UltraGrid)Field(screen, "ugThuTuc");
                            typeof(KetXuat595).GetMethod("ugridDSDVChup_ClickCell", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(screen, new object[] { procedures, new ClickCellEventArgs(procedures.Rows.Cast<UltraGridRow>().Single().Cells["chon"]) });
                            dossiers = (List<HoSoModel>)((BindingSource)screen.ugHoSo.DataSource).DataSource;
                            foreach (HoSoModel hoSo in dossiers)
                            {
                                hoSo.chon = true;
                                hoSo.ListToKhaiModels.ForEach(t => t.chon = true);
                            }
                            typeof(KetXuat595).GetMethod("btnGuiHoSo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, EventArgs.Empty });
                        }
                    });

                    Assert.Equal(2, dossiers.Count);
                    Assert.All(dossiers, h => Assert.True(h.loi_da_gui == JALRERO.Enum.EGui.ThanhCong, string.Join("\n", shown)));
                    // each dossier's number, as the gateway answered it, is shown and kept in the history
                    Assert.All(dossiers, h => Assert.Contains(shown, m => m.Contains("Đã gửi hồ sơ " + h.so_ho_so)));
                    NHibernateSessionManager.Instance.CloseSessionOn(BaseService<LichSuGuiGiaoDich, Guid>.DefaultSessionFactoryConfigPath);
                    Assert.All(dossiers, h => Assert.Contains(IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(h.dot_ke_khai_id), l => l.so_ho_so == h.so_ho_so && !string.IsNullOrEmpty(l.so_ho_so)));
                    // the history pages through the unit's transactions at the gateway: both sends are there
                    Assert.Equal(sentBefore + 2, TransactionsInTheHistory());
                }
            });
        }

        /// <summary>
        /// A Hà Nội D02-TS batch of two employees: "xem" on its form writes the form's Excel (its view in the Hà Nội
        /// catalogue) with both rows, and the send then goes through with the view file in the dossier's folder.
        /// </summary>
        [Fact]
        public void HaNoiUnit_XemOnAD02Form_WritesItsExcelWithBothRows_AndTheSendStillGoesThrough()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial, true), "D02_TS_HN");
                    var d02 = new D02TS_Model_595_HNService(dot);
                    var rows = (List<D02TS_LaoDong_595_HN_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Hoa", MasoJALRERO = "0100000002", NgaySinh = "03/04/1992", GioiTinh = 0 }
                    });
                    rows.ForEach(r => { r.PA = "TM"; r.Loai = 1; });
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out error), error);

                    // the Hà Nội catalogue, as a Hà Nội unit's program reads it
                    HoSoModel hoSo = null;
                    string view = null;
                    List<string> shown = AnsweringOk(() =>
                    {
                        using (var window = new Form())
                        using (var screen = new KetXuat595(dot) { Dock = DockStyle.Fill })
                        {
                            window.Controls.Add(screen);
                            window.Show();
                            Application.DoEvents();
                            hoSo = (HoSoModel)screen.ugHoSo.Rows[0].ListObject;
                            UltraGridRow formRow = screen.ugHoSo.Rows[0].ChildBands[0].Rows[0];
                            // the "xem" cell clicked (opening the file, which this host can't, is answered OK)
                            typeof(UltraGridBase).GetMethod("OnClickCell", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen.ugHoSo, new object[] { new ClickCellEventArgs(formRow.Cells["xem"]) });
                            view = ((FileToKhaiModel)formRow.ListObject).fileXem;
                            hoSo.chon = true;
                            hoSo.ListToKhaiModels.ForEach(t => t.chon = true);
                            typeof(KetXuat595).GetMethod("btnGuiHoSo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, EventArgs.Empty });
                        }
                    });

                    Assert.Equal(".xlsx", Path.GetExtension(view));
                    using (var stream = File.OpenRead(view))
                    {
                        var list = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheet("D02-TS");
                        Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Hoa" }, new[] { list.GetRow(13).GetCell(1).StringCellValue, list.GetRow(14).GetCell(1).StringCellValue }.OrderBy(n => n));
                    }
                    Assert.True(hoSo.loi_da_gui == JALRERO.Enum.EGui.ThanhCong, string.Join("\n", shown));
                    // the send exported into a folder under the one holding the view
                    Assert.StartsWith(Path.GetDirectoryName(Path.GetDirectoryName(view)), hoSo.folder_ket_xuat);
                }
            });
        }

        /// <summary>
        /// A D02-TS dossier of two employees sent from the screen, read back as the main window's import opens it: a new batch of the
        /// file's procedure, chosen for another month, gets the two employees as the rows of its D02-TS form.
        /// </summary>
        [Fact]
        public void ADossierTheProgramSent_ReadAsTheMainWindowsImportOpensIt_BringsItsEmployeesIntoANewBatch()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "D02_TS");
                    var d02 = new D02TS_Model_595_Service(dot);
                    var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Bình", MasoJALRERO = "0100000002", NgaySinh = "03/04/1992", GioiTinh = 0 }
                    });
                    rows.ForEach(r => r.PA = "TM");
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out error), error);
                    HoSoModel hoSo;
                    SendFromScreen(dot, out hoSo);
                    Assert.Equal(JALRERO.Enum.EGui.ThanhCong, hoSo.loi_da_gui);

                    // as the main window's import opens it (ChonChucNang): the batch host of the file's procedure, on a new
                    // batch chosen for June, with the file
                    tkDotKeKhai june;
                    using (var chon = new FChonDotKeKhai595("D02_TS", null))
                    {
                        june = chon.LayDotKeKhai(6, 2024);
                    }
                    Assert.NotEqual(dot.ID, june.ID);
                    ThuTuc thuTuc = new KetXuatBaoCao_Model().LayDanhSachThuTuc(false).Single(t => t.maThuTuc == "D02_TS");
                    using (var window = new Form())
                    using (var host = new UcDanhSachToKhai595(june, thuTuc, hoSo.fileExportSigned))
                    {
                        window.Controls.Add(host);
                        window.Show();
                        host.LoadAllForm(null);
                        var imported = ((IEnumerable<D02TS_LaoDong_595_Model>)host.ToKhaiDangChon.GetBindingSource.DataSource).ToList();
                        Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, imported.Select(r => r.HoTen).OrderBy(n => n));
                    }
                }
            });
        }

        /// <summary>
        /// A D02_TK1_TS batch of two employees saved as its form saves them, one without her number with her household's appendix:
        /// the dossier sent from the screen holds, beside the D02-TS form, the TK1-TS form with both employees, the appendix and its member.
        /// </summary>
        [Fact]
        public void AD02TK1Batch_SentFromTheScreen_HoldsItsTK1TSFormWithTheAppendix()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "D02_TK1_TS");
                    WriteTheTK1TSSchema(dot);
                    var d02 = new D02TS_TK1TS_Model_595_Service(dot);
                    var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Trần Thị Bình", NgaySinh = "03/04/1995", GioiTinh = 0 }
                    });
                    rows.ForEach(r => r.PA = "TM");
                    var phuLuc = new TK1TS_PhuLuc_595_Model { Hoten_Chuho = "Trần Văn Ba", DienThoai = "0900000005" };
                    phuLuc.ListThanhVien_595.Add(new TK1TS_ThanhVien_595_Model { HoTen = "Trần Thị Bình", NgaySinh = "03/04/1995", GioiTinh = 0 });
                    rows[1].ListTK1TS_PhuLuc_595.Add(phuLuc);
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out error), error);

                    HoSoModel hoSo;
                    List<string> shown = SendFromScreen(dot, out hoSo);

                    Assert.True(hoSo.loi_da_gui == JALRERO.Enum.EGui.ThanhCong, string.Join("\n", shown));
                    var files = System.Xml.Linq.XDocument.Load(hoSo.fileExportSigned).Descendants("FileToKhai").ToList();
                    Assert.Contains(files, f => (string)f.Element("MaToKhai") == "D02-TS-TK1");
                    var tk1 = SentForm(hoSo, "TK1-TS");
                    Assert.Equal(2, tk1.Descendants("LaoDong").Count());
                    Assert.Equal("Trần Văn Ba", (string)tk1.Descendants("PhuLuc").Single().Element("Hoten_Chuho"));
                    Assert.Equal("Trần Thị Bình", (string)tk1.Descendants("ThanhVien").Single().Element("HoTen"));
                }
            });
        }

        /// <summary>A D02_TK1_OPTION batch of two, one row ticked for TK1-TS: the dossier sent holds the TK1-TS form of the ticked employee only, from a unit outside and one in Hà Nội.</summary>
        [Fact]
        public void AD02TK1OptionBatch_SentFromTheScreen_HoldsTheTK1TSFormOfTheTickedEmployeeOnly()
        {
            gateway.Run(() =>
            {
                // the body crosses into the client's domain and takes no argument: both units in turn
                foreach (bool haNoi in new[] { false, true })
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial, haNoi), "D02_TK1_OPTION");
                    WriteTheTK1TSSchema(dot);
                    var d02 = new D02TS_OptionTK1TS_Model_595_Service(dot);
                    var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Cường", MasoJALRERO = "0100000002", NgaySinh = "05/06/1992", GioiTinh = 1 }
                    });
                    rows.ForEach(r => r.PA = "TM");
                    rows[0].Tk1_Save = true;
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 2 }, null, out error), error);

                    HoSoModel hoSo = null;
                    List<string> shown = SendFromScreen(dot, out hoSo);

                    Assert.True(hoSo.loi_da_gui == JALRERO.Enum.EGui.ThanhCong, string.Join("\n", shown));
                    var tk1 = SentForm(hoSo, "TK1-TS", haNoi);
                    Assert.Equal(new[] { "0100000001" }, tk1.Descendants("LaoDong").Select(l => (string)l.Element("MasoJALRERO")));
                }
            });
        }

        /// <summary>
        /// A D03_TK1_TS batch of two saved through the model of its form (tkD03TK1, built as the batch host builds it), one row
        /// ticked for TK1-TS: reopened, the ticked row alone shows its tick, and the dossier sent holds the TK1-TS form of that employee only.
        /// </summary>
        [Fact]
        public void AD03TK1Batch_SavedByItsForm_ReopensWithItsTick_AndSendsTheTK1TSFormOfTheTickedEmployeeOnly()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "D03_TK1_TS");
                    WriteTheTK1TSSchema(dot);
                    D03TS_Model_595_Service d03;
                    using (var form = new JALRERO.Frm.Module595ToKhai.tkD03TK1(dot, null))
                        d03 = (D03TS_Model_595_Service)form._model;
                    var rows = (List<D03TS_LaoDong_595_Model>)d03.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 },
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Lê Văn Cường", MasoJALRERO = "0100000002", NgaySinh = "05/06/1992", GioiTinh = 1 }
                    });
                    rows[0].Tk1_Save = true;
                    string error;
                    Assert.True(d03.Update(new Dictionary<int, List<Guid>>(), rows, new JALRERO.Core595.Domain.D03_TS.D03TS_ThongTinKhac_595(), null, out error), error);

                    var reopened = (List<D03TS_LaoDong_595_Model>)new D03TS_Model_595_Service(dot).LoadData("", false);
                    Assert.Equal(new[] { true, false }, reopened.OrderBy(r => r.MasoJALRERO).Select(r => r.Tk1_Save));

                    HoSoModel hoSo;
                    List<string> shown = SendFromScreen(dot, out hoSo);

                    Assert.True(hoSo.loi_da_gui == JALRERO.Enum.EGui.ThanhCong, string.Join("\n", shown));
                    var tk1 = SentForm(hoSo, "TK1-TS");
                    Assert.Equal(new[] { "0100000001" }, tk1.Descendants("LaoDong").Select(l => (string)l.Element("MasoJALRERO")));
                }
            });
        }

        /// <summary>The procedure catalogue is the one of the region asked for, whichever region's was read before.</summary>
        [Fact]
        public void TheProcedureCatalogue_IsTheAskedRegionsOne_AfterTheOtherRegionsWasRead()
        {
            gateway.Run(() =>
            {
                OpenProgram("00");
                var export = new KetXuatBaoCao_Model();
                Assert.Contains(export.LayDanhSachThuTuc(true), t => t.maThuTuc == "D02_TS_HN");
                Assert.DoesNotContain(export.LayDanhSachThuTuc(false), t => t.maThuTuc == "D02_TS_HN");
                Assert.Contains(export.LayDanhSachThuTuc(true), t => t.maThuTuc == "D02_TS_HN");
            });
        }

        /// <summary>No procedure asked for: no dossier, and the progress runs to its end.</summary>
        [Fact]
        public void NoProcedureAsked_ListsNoDossier()
        {
            gateway.Run(() =>
            {
                string unit = OpenProgram("00");
                var progress = new List<int>();
                Assert.Empty(new KetXuatBaoCao_Model().LayToKhaiKetXuat(new List<ThuTuc>(), unit, 5, 2024, progress.Add));
                Assert.Equal(new[] { 100 }, progress);
            });
        }

        [Fact]
        public void FromTheMainWindow_TheProceduresWithBatchesAreListed_AndATickedOneShowsItsDossierOfTheMonth()
        {
            gateway.Run(() =>
            {
                tkDotKeKhai dot = NewBatch(OpenProgram("00"), "TK3_TS");
                // the batch host marks a batch saved with data
                dot.hasdata = true;
                IoC.Resolve<ItkDotKeKhaiService>().Update(dot);
                string error;
                Assert.True(new TK3TS_Model_595_Service(dot).Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", NoiDungs = "Đổi địa chỉ" }, null, out error), error);

                List<string> shown = AnsweringOk(() =>
                {
                using (var window = new Form())
                using (var screen = new KetXuat595(null) { Dock = DockStyle.Fill })
                {
                    window.Controls.Add(screen);
                    window.Show();
                    Application.DoEvents();
                    var procedures = (UltraGrid)Field(screen, "ugThuTuc");
                    UltraGridRow tk3 = procedures.Rows.Cast<UltraGridRow>().Single();
                    Assert.Equal("TK3_TS", ((ThuTuc)tk3.ListObject).maThuTuc);
                    Assert.Equal(2024, Convert.ToInt32(((UltraComboEditor)Field(screen, "cboNam")).Value));
                    Assert.Equal(5, Convert.ToInt32(((UltraComboEditor)Field(screen, "cboThang")).Value));
                    // nothing ticked yet: no dossier
                    Assert.Empty((List<HoSoModel>)((BindingSource)screen.ugHoSo.DataSource).DataSource);

                    typeof(KetXuat595).GetMethod("ugridDSDVChup_ClickCell", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(screen, new object[] { procedures, new ClickCellEventArgs(tk3.Cells["chon"]) });
                    HoSoModel hoSo = ((List<HoSoModel>)((BindingSource)screen.ugHoSo.DataSource).DataSource).Single();
                    Assert.Equal(new Guid(dot.ID), hoSo.dot_ke_khai_id);
                    Assert.Equal(new[] { "TK3-TS" }, hoSo.ListToKhaiModels.Select(t => t.MaToKhai));
                }
                });
                Assert.Empty(shown);
            });
        }

        /// <summary>Space pressed twice on a procedure ticks it and unticks it again; the other procedure keeps its tick.</summary>
        [Fact]
        public void SpacePressedTwiceOnAProcedure_TicksAndUnticksThatOneOnly()
        {
            gateway.Run(() =>
            {
                string unit = OpenProgram("00");
                foreach (string maQuyTrinh in new[] { "TK3_TS", "D02_TS" })
                {
                    tkDotKeKhai dot = NewBatch(unit, maQuyTrinh);
                    dot.hasdata = true;
                    IoC.Resolve<ItkDotKeKhaiService>().Update(dot);
                }
                AnsweringOk(() =>
                {
                    using (var window = new Form())
                    using (var screen = new KetXuat595(null) { Dock = DockStyle.Fill })
                    {
                        window.Controls.Add(screen);
                        window.Show();
                        Application.DoEvents();
                        var procedures = (UltraGrid)Field(screen, "ugThuTuc");
                        Assert.Equal(2, procedures.Rows.Count);
                        procedures.ActiveCell = procedures.Rows[0].Cells["chon"];
                        // the procedures are the catalogue's, read once a process: an earlier test may have left a tick
                        bool[] ticks = procedures.Rows.Cast<UltraGridRow>().Select(r => ((ThuTuc)r.ListObject).chon).ToArray();
                        for (int press = 0; press < 2; press++)
                            typeof(KetXuat595).GetMethod("ugridDSDVChup_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(screen, new object[] { procedures, new KeyPressEventArgs(' ') });
                        Assert.Equal(ticks, procedures.Rows.Cast<UltraGridRow>().Select(r => ((ThuTuc)r.ListObject).chon));
                    }
                });
            });
        }

        /// <summary>
        /// "Xem" on a C70a-HD form whose row of group 21 has a long-term illness, its dossier not yet exported: the form's Excel
        /// (its view in the catalogue) is written into the folder the send then uses and names the illness.
        /// </summary>
        [Fact]
        public void XemOnAC70aForm_WritesItsExcelWithTheRowsIntoTheDossiersFolder()
        {
            gateway.Run(() =>
            {
                tkDotKeKhai dot = NewBatch(OpenProgram("00", danhMuc: true), "C70a_HD");
                string error;
                Assert.True(new C70aHD_Model_595_Service(dot).Update(new Dictionary<int, List<Guid>>(), new List<C70aHD_595_Model>
                {
                    new C70aHD_595_Model { HoTen = "Nguyen Van Om", LoaiCheDo = "1", LoaiDeNghi = "1", MaNhomHuong = "21", MaBenhDaiNgay = "BDN001" }
                }, new JALRERO.Core595.Domain.C70aHD.C70aHD_ThongTinKhac_595 { ThangBaoHongSRT = 1 }, null, out error), error);

                FileToKhaiModel form = null;
                HoSoModel hoSo = null;
                AnsweringOk(() =>
                {
                    using (var window = new Form())
                    using (var screen = new KetXuat595(dot) { Dock = DockStyle.Fill })
                    {
                        window.Controls.Add(screen);
                        window.Show();
                        Application.DoEvents();
                        UltraGridRow formRow = screen.ugHoSo.Rows[0].ChildBands[0].Rows[0];
                        hoSo = (HoSoModel)screen.ugHoSo.Rows[0].ListObject;
                        form = (FileToKhaiModel)formRow.ListObject;
                        // the "xem" cell clicked (opening the file, which this host can't, is answered OK)
                        typeof(UltraGridBase).GetMethod("OnClickCell", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen.ugHoSo, new object[] { new ClickCellEventArgs(formRow.Cells["xem"]) });
                    }
                });
                try
                {
                    Assert.Equal(Path.Combine(hoSo.folder_ket_xuat, "C70a-HD.xls"), form.fileXem);
                    using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(form.fileXem)))
                    {
                        var sheet = package.Workbook.Worksheets["70A-HD"];
                        Assert.Contains("Lao các loại", Enumerable.Range(13, 10).Select(r => sheet.Cells[r, 4].Text));
                    }
                }
                finally { if (hoSo.folder_ket_xuat != null) Directory.Delete(hoSo.folder_ket_xuat, true); }
            });
        }

        [Fact]
        public void FormFailingItsSchema_IsReportedOnTheScreen_AndNothingIsSent()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "TK3_TS");
                var tk3 = new TK3TS_Model_595_Service(dot);
                WriteSchema(tk3, Tk3XsdCkyRequired);
                string error;
                Assert.True(tk3.Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", NoiDungs = "Đổi địa chỉ" }, null, out error), error);

                HoSoModel hoSo;
                List<string> shown = SendFromScreen(dot, out hoSo);

                Assert.Contains(shown, m => m.Contains("Chưa gửi được") && m.Contains("Cky"));
                Assert.NotEqual(JALRERO.Enum.EGui.ThanhCong, hoSo.loi_da_gui);
                Assert.Empty(IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)));
                }
            });
        }
    }
}
