/*
 * Runs the dossier pipeline of KetXuatWinform directly, without its screens, inside the gateway
 * fixture's domain. OpenProgram reads the folder and the password hash that the fixture left in
 * the domain data, writes missing schema and resource files, opens a fresh database and registers
 * the unit at the gateway. Each test then saves one batch with data, writes its form's schema and
 * loads the batch's dossier through LoadDossier. The steps are called in pipeline order:
 * KetXuatHoSo, KySoToKhai, XuatBoHoSo, KyHoSo, ValidateXML and GuiHoSo. Later steps read the file
 * paths and status fields that earlier ones left on the HoSoModel and its forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using DataObject;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Service595;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils;
using LORSANIA.Data;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Export
{
    /// <summary>
    /// The dossier of a batch (KetXuatWinform) of D02-TS: each form exported and checked by its XSD, signed with the local test
    /// certificate, packed base64 into the Hoso envelope, signed again and sent to the stand-in gateway, which answers the
    /// transaction's number; the send is kept in LichSuGuiGiaoDich. The bodies run in the gateway client's domain, with
    /// the program's database and container opened there.
    /// </summary>
    [Collection("Gateway")]
    public class DossierSendTests
    {
        // the schemas the export reads: each form's (its model's GetXSDFilePath) and the envelope's (BoMaXML\Hoso.xsd).
        // A form's schema: its root with the signature block Cky and any other content
        private const string FormXsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"{0}\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        // TK3-TS whose signature block may not be empty: the export leaves it empty, so the form fails its schema
        private const string Tk3XsdCkyRequired =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"TK3-TS\"><xs:complexType><xs:all>" +
            "<xs:element name=\"Cky\"><xs:simpleType><xs:restriction base=\"xs:string\"><xs:minLength value=\"1\"/></xs:restriction></xs:simpleType></xs:element>" +
            "<xs:element name=\"NoiDung\"><xs:complexType><xs:sequence><xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>" +
            "</xs:all><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        /// <summary>
        /// Accepts any content under a Hoso root, so validating the envelope checks little beyond
        /// its root name. It is written only when the base directory lacks BoMaXML\Hoso.xsd.
        /// </summary>
        private const string HosoXsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Hoso\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        /// <summary>
        /// Supplied by xUnit through the Gateway collection. Its Run executes the test body in the
        /// client's domain, which is why the helpers are static and read their settings from
        /// AppDomain data.
        /// </summary>
        private readonly GatewayFixture gateway;

        public DossierSendTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        private static string PasswordHash
        {
            // Read from the current domain's data on each access, so it only has a value inside
            // gateway.Run.
            get { return (string)AppDomain.CurrentDomain.GetData("password"); }
        }

        /// <summary>The program's database, container and catalogues in this domain, and the unit's registration at the gateway.</summary>
        private static string OpenProgram(string serial)
        {
            // The domain's scratch folder: each database, registration form and export folder gets
            // a fresh GUID name under it.
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // shipped by JALRERO.Frm beside the program; written here when the build did not copy them
            Directory.CreateDirectory(Path.Combine(baseDir, "BoMaXML"));
            if (!File.Exists(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd")))
                File.WriteAllText(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd"), HosoXsd);
            if (!File.Exists(Path.Combine(baseDir, "translateResource_vi.json")))
                File.WriteAllText(Path.Combine(baseDir, "translateResource_vi.json"), "[]");
            // The program's data path must point at Data under the base directory before the
            // database is opened.
            AppDomain.CurrentDomain.SetData("path", Path.Combine(baseDir, "Data"));
            DataServicesTests.OpenProgramDatabase(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6"));

            var message = new MessageReturn();
            // Logging in returns the unit the gateway holds for the user; its to_chuc_id becomes
            // the owner of the test's batch.
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, PasswordHash, ref message).to_chuc_id;
            // The serial passed in is registered for the unit. The sending test passes the serial
            // of its SigningFixture certificate, so signing with that certificate matches the
            // registration.
            var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", so_serial = serial, email = "a@b.vn", dang_hoat_dong = true };
            string signedForm = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            // The registration call takes a signed-form file; a bare <ToKhai/> document serves.
            File.WriteAllText(signedForm, "<ToKhai/>");
            EnumMessageReturn sent;
            // The registration travels as base64 of its JSON, and the test goes no further unless
            // the gateway answers Success.
            ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, PasswordHash, StringUtil.Base64Encode(JsonUtils.Serialize(registration)), signedForm, out sent);
            Assert.Equal(EnumMessageReturn.Success, sent);
            return unit;
        }

        private static tkDotKeKhai NewBatch(string unit, string maQuyTrinh)
        {
            // Month 5 of 2024, which shows up in the envelope's file name as _2024_05_.
            var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = unit, ma_quy_trinh = maQuyTrinh, thang = 5, nam = 2024, ten = "1" };
            IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
            return dot;
        }

        private static void WriteSchema(BaseModel model, string xsd)
        {
            // The model decides where its schema lives; the folder is created first because a
            // fresh output folder may not have it.
            string path = model.GetXSDFilePath();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xsd);
        }

        private static List<HoSoModel> LoadDossier(KetXuatWinform export, tkDotKeKhai dot, string maToKhai)
        {
            // Single throws unless the catalogue read with false lists exactly one procedure with
            // the batch's code.
            ThuTuc thuTuc = export.LayDanhSachThuTuc(false).Single(t => t.maThuTuc == dot.ma_quy_trinh);
            HoSoModel hoSo = export.LoadThuTucTheoDot(dot, thuTuc);
            // only the forms of the procedure that hold data
            Assert.Equal(new[] { maToKhai }, hoSo.ListToKhaiModels.Select(t => t.MaToKhai));
            // A fresh export folder for each dossier. The trailing separator matters because file
            // names are appended to this path directly; for example, a form's view becomes
            // folder_ket_xuat + "D02_TS.xlsx".
            hoSo.folder_ket_xuat = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            return new List<HoSoModel> { hoSo };
        }

        [Fact]
        public void Batch_IsExportedSignedPackedAndSent_AndKeptInTheHistoryWithTheGatewaysNumber()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    // The certificate's serial is registered for the unit before the batch is
                    // created under the unit that the login returned.
                    tkDotKeKhai dot = NewBatch(OpenProgram(signing.Serial), "D02_TS");
                    var d02 = new D02TS_Model_595_Service(dot);
                    WriteSchema(d02, string.Format(FormXsd, "D02-TS"));
                    // ConvertNhanSu turns the employee list into D02-TS rows; the single row's PA
                    // is set to TM before saving.
                    var rows = (List<D02TS_LaoDong_595_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 }
                    });
                    rows[0].PA = "TM";
                    string error;
                    // Saves the rows with a card count of 1 in the other-info block; on failure
                    // the error text becomes the assertion message.
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 1 }, null, out error), error);
                    var export = new KetXuatWinform(GatewayFixture.User, PasswordHash);
                    List<HoSoModel> dossier = LoadDossier(export, dot, "D02-TS");
                    var cert = new CertUtil();
                    string message;
                    // Loads the certificate with the fixture's serial into CertUtil; both signing
                    // steps below use it.
                    Assert.True(cert.GetCert(out message, signing.Serial), message);

                    // Exports each form and checks it against its schema under a new GUID. The
                    // result and any validation messages are left on the FileToKhaiModel, whose
                    // messages serve as the assertion text.
                    export.KetXuatHoSo(dossier, Guid.NewGuid().ToString(), GatewayFixture.User);
                    FileToKhaiModel form = dossier[0].ListToKhaiModels[0];
                    Assert.True(form.loi_ket_xuat == EKetXuat.ThanhCong, string.Join("\n", form.loi_validate_xml));
                    // Signs each exported form. The dossier flag is expected to be DaKy, and the
                    // signed file is then verified on its own with Xml.Verify from the signatures
                    // library.
                    export.KySoToKhai(dossier, cert, GatewayFixture.User);
                    Assert.Equal(EKy.DaKy, dossier[0].loi_da_ky_all_tokhai);
                    Assert.True(PrivoRio.Signatures.Xml.Verify(File.ReadAllBytes(form.fileExportSigned)));

                    // Packs the signed forms into the envelope file named by fileExport.
                    export.XuatBoHoSo(dossier, GatewayFixture.User);
                    HoSoModel hoSo = dossier[0];
                    // {user}_{year}_{month}_{procedure}_{random}.xml in the dossier's folder
                    Assert.Matches("^" + GatewayFixture.User + "_2024_05_D02_TS_[a-z0-9]{8}\\.[a-z0-9]{3}\\.xml$", Path.GetFileName(hoSo.fileExport));
                    // The envelope nests the form list under NoiDung/ThongTinHoSo; SoLuongFile
                    // counts the forms, here 1.
                    XElement envelope = XDocument.Load(hoSo.fileExport).Root.Element("NoiDung").Element("ThongTinHoSo");
                    Assert.Equal("1", envelope.Element("SoLuongFile").Value);
                    XElement file = envelope.Element("ToKhais").Elements("FileToKhai").Single();
                    // The envelope carries the signed form byte for byte, base64-encoded.
                    Assert.Equal(File.ReadAllBytes(form.fileExportSigned), Convert.FromBase64String(file.Element("NoiDungFile").Value));
                    Assert.Equal("D02-TS", file.Element("MaToKhai").Value);

                    // The envelope is signed and then validated against Hoso.xsd. Its signature
                    // sits in CKy_Dvi and is matched by local name, because the XML-DSig Signature
                    // element has its own namespace.
                    export.KyHoSo(dossier, cert, GatewayFixture.User);
                    export.ValidateXML(dossier);
                    Assert.Equal(EKy.DaKy, hoSo.loi_da_ky);
                    Assert.NotNull(XDocument.Load(hoSo.fileExportSigned).Root.Element("CKy_Dvi").Elements().Single(e => e.Name.LocalName == "Signature"));

                    // Only dossiers that came out of the signing step as DaKy are passed to the
                    // send.
                    export.GuiHoSo(dossier.Where(x => x.loi_da_ky == EKy.DaKy), GatewayFixture.User, PasswordHash, "a@b.vn", "", "1.0", "0100000000");
                    Assert.Equal(EGui.ThanhCong, hoSo.loi_da_gui);
                    // The gateway's list of the unit's transactions, first page of 10. The sent
                    // entry is found by the signed file's name without its extension, and its
                    // number must equal the one kept on the dossier.
                    TransactionPaging history = ConnectGateway.GetListTransaction(dot.to_chuc_id, false, 0, 10, "");
                    Assert.Equal(hoSo.so_ho_so, history.listTransaction.Single(t => t.ten_file_ho_so == Path.GetFileNameWithoutExtension(hoSo.fileExportSigned)).so_ho_so);
                    // The send ran on another thread, so this thread's session may still hold the
                    // batch as it was. Closing it makes the reads below see da_gui and the history
                    // row the send wrote.
                    NHibernateSessionManager.Instance.CloseSessionOn(BaseService<LichSuGuiGiaoDich, Guid>.DefaultSessionFactoryConfigPath);
                    LichSuGuiGiaoDich sent = IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)).Single();
                    Assert.Equal(hoSo.so_ho_so, sent.so_ho_so);
                    Assert.True(IoC.Resolve<ItkDotKeKhaiService>().Getbykey(dot.ID).da_gui);
                }
            });
        }
    
        [Fact]
        public void FormFailingItsSchema_IsReported_AndTheDossierIsNeitherPackedNorSent()
        {
            gateway.Run(() =>
            {
                // This test never signs, so any serial will do for the registration.
                tkDotKeKhai dot = NewBatch(OpenProgram("00"), "TK3_TS");
                var tk3 = new TK3TS_Model_595_Service(dot);
                // Cky must be non-empty, but the export leaves it empty, so the form fails
                // validation.
                WriteSchema(tk3, Tk3XsdCkyRequired);
                string error;
                Assert.True(tk3.Update(null, null, new TK3TS_NoiDung_595 { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", NoiDungs = "Đổi địa chỉ" }, null, out error), error);
                var export = new KetXuatWinform(GatewayFixture.User, PasswordHash);
                List<HoSoModel> dossier = LoadDossier(export, dot, "TK3-TS");

                export.KetXuatHoSo(dossier, Guid.NewGuid().ToString(), GatewayFixture.User);
                FileToKhaiModel form = dossier[0].ListToKhaiModels[0];
                // On a schema failure the form is XMLError with a message naming Cky, the dossier
                // is BaoLoi, and the form's fileExport is an empty string.
                Assert.Equal(EKetXuat.XMLError, form.loi_ket_xuat);
                Assert.Contains(form.loi_validate_xml, m => m.Contains("Cky"));
                Assert.Equal(EKetXuat.BaoLoi, dossier[0].loi_ket_xuat_all_tokhai);
                Assert.Equal("", form.fileExport);

                // The later steps are still called with a blank CertUtil: the dossier's fileExport
                // stays null and the batch has no send history.
                export.KySoToKhai(dossier, new CertUtil(), GatewayFixture.User);
                export.XuatBoHoSo(dossier, GatewayFixture.User);
                Assert.Null(dossier[0].fileExport);
                Assert.Empty(IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)));
            });
        }
    }
}
