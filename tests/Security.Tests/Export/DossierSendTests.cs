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
    /// The dossier of a batch (KetXuatWinform): each form exported and checked by its XSD, signed with the local test
    /// certificate, packed base64 into the Hoso envelope, signed again and sent to the stand-in gateway, which answers the
    /// transaction's number; the send is kept in LichSuGuiGiaoDich. The bodies run in the gateway client's domain, with
    /// the program's database and container opened there.
    /// </summary>
    [Collection("Gateway")]
    public class DossierSendTests
    {
        // the schemas the export reads: the TK3-TS form's (TK3TS_Model_595_Service.GetXSDFilePath) and the envelope's (BoMaXML\Hoso.xsd)
        private const string Tk3Xsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"TK3-TS\"><xs:complexType><xs:all>" +
            "<xs:element name=\"Cky\" minOccurs=\"0\">{0}</xs:element><xs:element name=\"NoiDung\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element>" +
            "</xs:all><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        private static readonly string Tk3XsdValid = string.Format(Tk3Xsd, "");

        // the form's signature block may not be empty: the export leaves it empty, so the form fails its schema
        private static readonly string Tk3XsdCkyRequired = string.Format(Tk3Xsd,
            "<xs:simpleType><xs:restriction base=\"xs:string\"><xs:minLength value=\"1\"/></xs:restriction></xs:simpleType>");

        private const string HosoXsd =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Hoso\"><xs:complexType><xs:sequence>" +
            "<xs:any processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"skip\"/></xs:complexType></xs:element></xs:schema>";

        private readonly GatewayFixture gateway;

        public DossierSendTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        private static string PasswordHash
        {
            get { return (string)AppDomain.CurrentDomain.GetData("password"); }
        }

        /// <summary>The program's database, container and catalogues in this domain, the unit's registration at the gateway, and a TK3-TS batch with content.</summary>
        private static tkDotKeKhai OpenBatch(string tk3Xsd, string serial)
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // shipped by 012 beside the program; written here when the build did not copy them
            Directory.CreateDirectory(Path.Combine(baseDir, "BoMaXML"));
            if (!File.Exists(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd")))
                File.WriteAllText(Path.Combine(baseDir, "BoMaXML", "Hoso.xsd"), HosoXsd);
            if (!File.Exists(Path.Combine(baseDir, "translateResource_vi.json")))
                File.WriteAllText(Path.Combine(baseDir, "translateResource_vi.json"), "[]");
            AppDomain.CurrentDomain.SetData("path", Path.Combine(baseDir, "Data"));
            DataServicesTests.OpenProgramDatabase(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6"));

            var message = new MessageReturn();
            string unit = ConnectGateway.DangNhap(GatewayFixture.User, PasswordHash, ref message).to_chuc_id;
            var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", so_serial = serial, email = "a@b.vn", dang_hoat_dong = true };
            string signedForm = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(signedForm, "<ToKhai/>");
            EnumMessageReturn sent;
            ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, PasswordHash, StringUtil.Base64Encode(JsonUtils.Serialize(registration)), signedForm, out sent);
            Assert.Equal(EnumMessageReturn.Success, sent);

            var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = unit, ma_quy_trinh = "TK3_TS", thang = 5, nam = 2024, ten = "1" };
            IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
            string xsd = new TK3TS_Model_595_Service(dot).GetXSDFilePath();
            Directory.CreateDirectory(Path.GetDirectoryName(xsd));
            File.WriteAllText(xsd, tk3Xsd);
            string error;
            Assert.True(new TK3TS_Model_595_Service(dot).Update(null, null,
                new TK3TS_NoiDung_595 { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", NoiDungs = "Đổi địa chỉ" }, null, out error), error);
            return dot;
        }

        private static List<HoSoModel> LoadDossier(KetXuatWinform export, tkDotKeKhai dot)
        {
            ThuTuc tk3 = export.LayDanhSachThuTuc(false).Single(t => t.maThuTuc == "TK3_TS");
            HoSoModel hoSo = export.LoadThuTucTheoDot(dot, tk3);
            Assert.Equal(new[] { "TK3-TS" }, hoSo.ListToKhaiModels.Select(t => t.MaToKhai));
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
                    tkDotKeKhai dot = OpenBatch(Tk3XsdValid, signing.Serial);
                    var export = new KetXuatWinform(GatewayFixture.User, PasswordHash);
                    List<HoSoModel> dossier = LoadDossier(export, dot);
                    var cert = new CertUtil();
                    string message;
                    Assert.True(cert.GetCert(out message, signing.Serial), message);

                    export.KetXuatHoSo(dossier, Guid.NewGuid().ToString(), GatewayFixture.User);
                    FileToKhaiModel form = dossier[0].ListToKhaiModels[0];
                    Assert.True(form.loi_ket_xuat == EKetXuat.ThanhCong, string.Join("\n", form.loi_validate_xml));
                    export.KySoToKhai(dossier, cert, GatewayFixture.User);
                    Assert.Equal(EKy.DaKy, dossier[0].loi_da_ky_all_tokhai);
                    Assert.True(PrivoRio.Signatures.Xml.Verify(File.ReadAllBytes(form.fileExportSigned)));

                    export.XuatBoHoSo(dossier, GatewayFixture.User);
                    HoSoModel hoSo = dossier[0];
                    // {user}_{year}_{month}_{procedure}_{random}.xml in the dossier's folder
                    Assert.Matches("^" + GatewayFixture.User + "_2024_05_TK3_TS_[a-z0-9]{8}\\.[a-z0-9]{3}\\.xml$", Path.GetFileName(hoSo.fileExport));
                    XElement envelope = XDocument.Load(hoSo.fileExport).Root.Element("NoiDung").Element("ThongTinHoSo");
                    Assert.Equal("1", envelope.Element("SoLuongFile").Value);
                    XElement file = envelope.Element("ToKhais").Elements("FileToKhai").Single();
                    Assert.Equal(File.ReadAllBytes(form.fileExportSigned), Convert.FromBase64String(file.Element("NoiDungFile").Value));
                    Assert.Equal("TK3-TS", file.Element("MaToKhai").Value);

                    export.KyHoSo(dossier, cert, GatewayFixture.User);
                    export.ValidateXML(dossier);
                    Assert.Equal(EKy.DaKy, hoSo.loi_da_ky);
                    Assert.NotNull(XDocument.Load(hoSo.fileExportSigned).Root.Element("CKy_Dvi").Elements().Single(e => e.Name.LocalName == "Signature"));

                    export.GuiHoSo(dossier.Where(x => x.loi_da_ky == EKy.DaKy), GatewayFixture.User, PasswordHash, "a@b.vn", "", "1.0", "0100000000");
                    Assert.Equal(EGui.ThanhCong, hoSo.loi_da_gui);
                    TransactionPaging history = ConnectGateway.GetListTransaction(dot.to_chuc_id, false, 0, 10, "");
                    Assert.Equal(hoSo.so_ho_so, history.listTransaction.Single(t => t.ten_file_ho_so == Path.GetFileNameWithoutExtension(hoSo.fileExportSigned)).so_ho_so);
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
                tkDotKeKhai dot = OpenBatch(Tk3XsdCkyRequired, "00");
                var export = new KetXuatWinform(GatewayFixture.User, PasswordHash);
                List<HoSoModel> dossier = LoadDossier(export, dot);

                export.KetXuatHoSo(dossier, Guid.NewGuid().ToString(), GatewayFixture.User);
                FileToKhaiModel form = dossier[0].ListToKhaiModels[0];
                Assert.Equal(EKetXuat.XMLError, form.loi_ket_xuat);
                Assert.Contains(form.loi_validate_xml, m => m.Contains("Cky"));
                Assert.Equal(EKetXuat.BaoLoi, dossier[0].loi_ket_xuat_all_tokhai);
                Assert.Equal("", form.fileExport);

                export.KySoToKhai(dossier, new CertUtil(), GatewayFixture.User);
                export.XuatBoHoSo(dossier, GatewayFixture.User);
                Assert.Null(dossier[0].fileExport);
                Assert.Empty(IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)));
            });
        }
    }
}
