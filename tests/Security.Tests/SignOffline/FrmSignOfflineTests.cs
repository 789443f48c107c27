extern alias SignOffline;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using PrivoRio.Signatures;
using Security.Tests.Export;
using Security.Tests.Gateway;
using Security.Tests.Signing;
using Xunit;
using FrmSignOffline = SignOffline::JALRERO.SignOffline.Frm.FrmSignOffline;

namespace Security.Tests.SignOffline
{
    /// <summary>
    /// JALRERO.SignOffline signing screen: a .zip exported by the main app is read, and "Ký" signs its declarations with the certificate
    /// in the user's store. No gateway here: the test sets the registration by code.
    /// </summary>
    [Collection("Signing")]
    public class FrmSignOfflineTests
    {
        private readonly SigningFixture fixture;

        public FrmSignOfflineTests(SigningFixture fixture)
        {
            this.fixture = fixture;
        }

        internal static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        internal static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>A timer (to start) that answers the message boxes of this thread OK and keeps their texts.</summary>
        internal static Timer AnsweringOk(List<string> messages)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired).ToList())
                {
                    Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (ok == null) continue;
                    // Mono's message box paints its text itself (field msgbox_text)
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    ok.PerformClick();
                }
            };
            return timer;
        }

        /// <summary>
        /// The user's steps on JALRERO.SignOffline's screen: the zip in "File hồ sơ", "Đọc file", then "Ký" unless <paramref name="ky"/> is false
        /// (<paramref name="beforeKy"/> runs between them); the boxes shown go into <paramref name="messages"/>, the dossiers read are answered.
        /// </summary>
        internal static List<HoSoModel> ReadAndKy(string zip, List<string> messages, Action<FrmSignOffline> beforeKy = null, bool ky = true)
        {
            Timer timer = AnsweringOk(messages);
            using (var host = new Form())
            {
                var screen = new FrmSignOffline { Dock = DockStyle.Fill };
                host.Controls.Add(screen);
                host.Show();
                timer.Start();
                ((Control)Field(screen, "txtFile")).Text = zip;
                Call(screen, "btnOpenFile_Click"); // "Đọc file"
                beforeKy?.Invoke(screen);
                if (ky)
                    Call(screen, "btnKy_Click");
                timer.Dispose();
                return (List<HoSoModel>)((BindingSource)Field(screen, "_bs_FileToKhai")).DataSource;
            }
        }

        private FileToKhaiModel ToKhai(string name, string content)
        {
            string file = fixture.NewFile(name);
            File.WriteAllText(file, content);
            return new FileToKhaiModel { chon = true, LoaiKetXuat = "XML", fileExport = file, FilePath_BanSao = file, FilePath_LuuTru = file };
        }

        [Fact]
        public void Ky_SignsTheExportedDeclarations_DamagedOneShowsError()
        {
            var hoSo = new HoSoModel { chon = true, FilePath = fixture.Directory, FilePath_BanSao = Path.Combine(fixture.Directory, "bs.xml") };
            hoSo.ListToKhaiModels.Add(ToKhai("d02.xml", "<TKhai><MaDonVi>TA0001</MaDonVi></TKhai>"));
            hoSo.ListToKhaiModels.Add(ToKhai("tk1.xml", "<TKhai><HoTen>A</HoTen></TKhai>"));
            hoSo.ListToKhaiModels.Add(ToKhai("hong.xml", "<TKhai><MaDonVi>TA0001</Ma"));
            FileToKhaiModel pdf = ToKhai("c12.pdf", "");
            File.WriteAllBytes(pdf.fileExport, DocumentSigningTests.MakePdf("C12"));
            pdf.LoaiKetXuat = "PDF";
            hoSo.ListToKhaiModels.Add(pdf);

            string export = Path.Combine(fixture.Directory, "export");
            Directory.CreateDirectory(export);
            var thongTin = new JALRERO.Frm.ThongTin { TaiKhoan = "TA0001", MaDonVi = "TA0001" };
            var table = System.DataTableProcess.ToDataTable(new List<JALRERO.Frm.ThongTin> { thongTin });
            table.TableName = "ThongTinDangNhap";
            table.WriteXml(Path.Combine(export, "ThongTinDangNhap-TA0001.xml"), System.Data.XmlWriteMode.WriteSchema);
            Directory.CreateDirectory(Path.Combine(export, "hoso"));
            System.Xml.GenerateXML.CreateObject(hoSo, Path.Combine(export, "hoso", "TA0001--2026--12--600--x.xml"));
            string zip = fixture.NewFile("hoso.zip");
            using (var z = new ZipFile())
            {
                z.AddDirectory(export);
                // the forms sit in the dossier's folder of the zip, as the main program's export puts them
                foreach (FileToKhaiModel t in hoSo.ListToKhaiModels)
                    z.AddFile(t.fileExport, "hoso");
                z.Save(zip);
            }

            var list = ReadAndKy(zip, new List<string>(), screen =>
                ((KetXuatBaoCao_Model)Field(screen, "_ketxuat_Model")).dangkydichvu = new JALRERO.Utils.dangky_dichvu { SoSerialCTS = fixture.Serial, TenToChucCKS = "Local Test CA" });

            var toKhai = list.Single().ListToKhaiModels;
            Assert.Equal(System.Security.EKy.ky_ok, toKhai[0].loi_da_ky);
            Assert.Equal(System.Security.EKy.ky_ok, toKhai[1].loi_da_ky);
            Assert.True(Xml.Verify(File.ReadAllBytes(toKhai[0].fileExportSigned)));
            Assert.True(Xml.Verify(File.ReadAllBytes(toKhai[1].fileExportSigned)));
            Assert.Equal(System.Security.EKy.ky_loi, toKhai[2].loi_da_ky);
            Assert.Equal(System.Security.EKy.ky_ok, toKhai[3].loi_da_ky);
            Assert.Equal(0, new Pdf(File.ReadAllBytes(toKhai[3].fileExportSigned)).Verify());
            Assert.Equal(System.Security.EKy.ky_loi, list.Single().loi_da_ky_all_tokhai);
        }

        [Fact]
        public void Ky_APdfFormMissingFromTheZip_TellsTheSigningFailed()
        {
            var hoSo = new HoSoModel { chon = true, FilePath = fixture.Directory, FilePath_BanSao = Path.Combine(fixture.Directory, "bs.xml") };
            FileToKhaiModel pdf = ToKhai("c12.pdf", "");
            pdf.LoaiKetXuat = "PDF";
            hoSo.ListToKhaiModels.Add(pdf);
            string export = Path.Combine(fixture.Directory, "export2");
            Directory.CreateDirectory(Path.Combine(export, "hoso"));
            var table = System.DataTableProcess.ToDataTable(new List<JALRERO.Frm.ThongTin> { new JALRERO.Frm.ThongTin { TaiKhoan = "TA0001", MaDonVi = "TA0001" } });
            table.TableName = "ThongTinDangNhap";
            table.WriteXml(Path.Combine(export, "ThongTinDangNhap-TA0001.xml"), System.Data.XmlWriteMode.WriteSchema);
            System.Xml.GenerateXML.CreateObject(hoSo, Path.Combine(export, "hoso", "TA0001--2026--12--600--x.xml"));
            string zip = fixture.NewFile("hoso2.zip");
            using (var z = new ZipFile())
            {
                z.AddDirectory(export); // the dossier's form file is not in the zip
                z.Save(zip);
            }

            var messages = new List<string>();
            ReadAndKy(zip, messages, screen =>
                ((KetXuatBaoCao_Model)Field(screen, "_ketxuat_Model")).dangkydichvu = new JALRERO.Utils.dangky_dichvu { SoSerialCTS = fixture.Serial, TenToChucCKS = "Local Test CA" });

            Assert.Contains(messages, m => m.StartsWith("Ký số hồ sơ không thành công"));
        }

        [Fact]
        public void DocFile_DamagedZip_TellsTheExtractionFailed()
        {
            string export = Path.Combine(fixture.Directory, "export3");
            Directory.CreateDirectory(export);
            File.WriteAllText(Path.Combine(export, "ThongTinDangNhap-TA0001.xml"), "<NewDataSet><ThongTinDangNhap><MaDonVi>TA0001</MaDonVi></ThongTinDangNhap></NewDataSet>");
            string zip = fixture.NewFile("hoso3.zip");
            using (var z = new ZipFile())
            {
                z.AddDirectory(export);
                z.Save(zip);
            }
            byte[] bytes = File.ReadAllBytes(zip);
            File.WriteAllBytes(zip, bytes.Take(bytes.Length / 2).ToArray()); // a download cut off half-way

            var messages = new List<string>();
            ReadAndKy(zip, messages, ky: false);

            Assert.Contains("Giải nén file hồ sơ thất bại!", messages);
        }
    }
    /// <summary>
    /// The zip the main program writes for the offline signer (JALRERO.Frm KetXuatBaoCao_Model.ExportToKhaiSignOffline, on the dossier
    /// the export dialog loads for a batch) is read by JALRERO.SignOffline ("Đọc file") once the export folder is gone, as on another machine,
    /// and "Ký" signs the forms it holds with the unit's certificate.
    /// </summary>
    [Collection("Gateway")]
    public class ExportedZipTests
    {
        private readonly GatewayFixture gateway;

        public ExportedZipTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>The main program's zip of a D02 batch of the unit (registered with <paramref name="serial"/>), written in <paramref name="folder"/>.</summary>
        private static string MainProgramZip(string serial, string folder)
        {
            JALRERO.Core595.Domain.tkDotKeKhai dot = ExportDialogTests.OpenProgramWithD02Batch(serial);
            JALRERO.Frm.ThongTin thongTin = JALRERO.Frm.CurrentContext.ThongTinChung;
            var model = new KetXuatWinform(thongTin.TaiKhoan, thongTin.MatKhauMaHoa);
            HoSoModel hoSo = model.LoadThuTucTheoDot(dot, model.LayDanhSachThuTuc(false).First(x => x.maThuTuc == dot.ma_quy_trinh));
            hoSo.folder_ket_xuat = Path.Combine(folder, Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(hoSo.folder_ket_xuat);
            string zip = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".zip");

            Assert.Equal("", model.ExportToKhaiSignOffline(new List<HoSoModel> { hoSo }, zip, "", thongTin));
            Directory.Delete(hoSo.folder_ket_xuat, true);
            return zip;
        }

        /// <summary>
        /// "Ký" on the main program's zip in JALRERO.SignOffline with JALRERO.SignOffline's own .config (its client's address set to this fixture's stand-in):
        /// "Đọc file" logs in at the gateway with the zip's login info and gets the unit's registration, whose certificate
        /// "Ký" signs the form with.
        /// </summary>
        [Fact]
        public void ZipOfTheMainProgram_KyWithTheSignersConfig_SignsWithTheUnitsCertificate()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    AppDomain signer = AppDomain.CreateDomain("sign-offline", null, new AppDomainSetup
                    {
                        ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                        ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JALRERO.SignOffline.exe.config")
                    });
                    signer.SetData("zip", MainProgramZip(signing.Serial, signing.Directory));
                    signer.SetData("url", System.Configuration.ConfigurationManager.AppSettings["GatewayURL"]);
                    signer.DoCallBack(ReadAndSign);
                    string signed = (string)signer.GetData("signed");
                    Assert.True(signed != null, (string)signer.GetData("messages"));
                    Assert.StartsWith(Path.GetFullPath(Path.Combine(Application.StartupPath, "Upload")), Path.GetFullPath(signed));
                    Assert.True(Xml.Verify(File.ReadAllBytes(signed)));
                }
            });
        }

        // in JALRERO.SignOffline's domain (the domain is not unloaded, see GatewayFixture.Dispose)
        private static void ReadAndSign()
        {
            System.UtilsLibrary.URL = (string)AppDomain.CurrentDomain.GetData("url");
            var messages = new List<string>();
            FileToKhaiModel d02 = FrmSignOfflineTests.ReadAndKy((string)AppDomain.CurrentDomain.GetData("zip"), messages).Single().ListToKhaiModels.Single();
            AppDomain.CurrentDomain.SetData("signed", d02.loi_da_ky == System.Security.EKy.ky_ok ? d02.fileExportSigned : null);
            AppDomain.CurrentDomain.SetData("messages", string.Join("\n", messages));
        }
    }
}
