/*
 * Runs one Hà Nội D02-TS batch through the whole dossier path inside the gateway fixture's Run.
 * First the program database and lists are opened, the unit logs in and is registered with the
 * signing fixture's serial, and one row is saved. KetXuatWinformHN then loads the procedure,
 * exports and validates, signs, packs and sends. Each step sets status fields on the HoSoModel or
 * its FileToKhaiModel, which the test checks before the next step, so the calls must keep this
 * order. The folder and password come from the app-domain slots "folder" and "password".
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
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Services595;
using JALRERO.Utils;
using LORSANIA.Data;
using Security.Tests.Gateway;
using Security.Tests.Services;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Declarations
{
    /// <summary>
    /// The Hà Nội dossier (KetXuatWinformHN) of a D02_TS_HN batch: the form exported and checked by its XSD, signed with the
    /// local test certificate, packed base64 into the Hà Nội envelope and sent to the stand-in gateway, and the send kept
    /// in LichSuGuiGiaoDich. The body runs in the gateway client's domain.
    /// </summary>
    [Collection("Gateway")]
    public class HaNoiDossierTests
    {
        /// <summary>
        /// xUnit passes in one fixture instance that every test in the Gateway collection shares.
        /// </summary>
        private readonly GatewayFixture gateway;

        public HaNoiDossierTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        [Fact]
        public void D02_HN_Batch_IsExportedSignedPackedInTheHaNoiEnvelope_AndSent()
        {
            gateway.Run(() =>
            {
                using (var signing = new SigningFixture())
                {
                    string folder = (string)AppDomain.CurrentDomain.GetData("folder");
                    string password = (string)AppDomain.CurrentDomain.GetData("password");
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    // An empty JSON array is written only when the resource file is missing; an
                    // existing file is kept.
                    if (!File.Exists(Path.Combine(baseDir, "translateResource_vi.json")))
                        File.WriteAllText(Path.Combine(baseDir, "translateResource_vi.json"), "[]");
                    AppDomain.CurrentDomain.SetData("path", Path.Combine(baseDir, "Data"));
                    // the program's database and container, with the reference lists (Data\DanhMuc.sdb) as its start opens them
                    string db = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".v6");
                    DataServicesTests.OpenProgramDatabase(db);
                    Bootstrapper.InitializeDanhMuc();
                    Bootstrapper.InitializeNhibernate(db);
                    // the unit's registration at the gateway, with the test certificate
                    var message = new MessageReturn();
                    // The logged-in account's to_chuc_id becomes the batch's unit, so the batch
                    // belongs to the sender.
                    string unit = ConnectGateway.DangNhap(GatewayFixture.User, password, ref message).to_chuc_id;
                    // The registration carries the same certificate serial that GetCert loads
                    // later for signing.
                    var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", ma_don_vi = "TA0001A", so_serial = signing.Serial, email = "a@b.vn", dang_hoat_dong = true };
                    string signedForm = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
                    // The registration call takes the path of a signed form; the file holds a
                    // single empty ToKhai element.
                    File.WriteAllText(signedForm, "<ToKhai/>");
                    EnumMessageReturn sent;
                    // The registration is serialized to JSON and then base64-encoded; the returned
                    // status in sent is not checked.
                    ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, password, StringUtil.Base64Encode(JsonUtils.Serialize(registration)), signedForm, out sent);

                    var dot = new tkDotKeKhai { ID = Guid.NewGuid().ToString(), to_chuc_id = unit, ma_quy_trinh = "D02_TS_HN", thang = 5, nam = 2024, ten = "1" };
                    // The batch is stored before the model service and the export read it; its ten
                    // is set to "1".
                    IoC.Resolve<ItkDotKeKhaiService>().CreateNew(dot);
                    var d02 = new D02TS_Model_595_HNService(dot);
                    var rows = (List<D02TS_LaoDong_595_HN_Model>)d02.ConvertNhanSu(new List<NsLaoDongModel>
                    {
                        new NsLaoDongModel { ID = Guid.NewGuid(), HoTen = "Nguyễn Văn An", MasoJALRERO = "0100000001", NgaySinh = "01/02/1990", GioiTinh = 1 }
                    });
                    rows[0].PA = "TM";
                    string error;
                    Assert.True(d02.Update(new Dictionary<int, List<Guid>>(), rows, new D02TS_ThongTinKhac_595 { SoTheDRAROLOR = 1 }, null, out error), error);

                    var export = new KetXuatWinformHN(GatewayFixture.User, password, true);
                    string catalogue = Path.Combine(baseDir, "xml", "KetXuatHoSoHaNoi", "ThuTuc.xml");
                    HoSoModel hoSo = export.LoadThuTucTheoDot(dot, new ThuTucModel().LayDanhSachThuTuc(catalogue).Single(t => t.maThuTuc == "D02_TS_HN"));
                    // Loading the procedure for this batch yields exactly one form, D02-TS-HN.
                    Assert.Equal(new[] { "D02-TS-HN" }, hoSo.ListToKhaiModels.Select(t => t.MaToKhai));
                    var dossier = new List<HoSoModel> { hoSo };
                    var cert = new CertUtil();
                    // The certificate must be found by serial before KySoToKhai can sign with it.
                    Assert.True(cert.GetCert(out error, signing.Serial), error);

                    export.KetXuatHoSo(dossier, Guid.NewGuid().ToString(), GatewayFixture.User);
                    FileToKhaiModel form = hoSo.ListToKhaiModels[0];
                    // The XML validation messages are joined as the failure text when export did
                    // not succeed.
                    Assert.True(form.loi_ket_xuat == EKetXuat.ThanhCong, string.Join("\n", form.loi_validate_xml));
                    export.KySoToKhai(dossier, cert, GatewayFixture.User);
                    Assert.Equal(EKy.DaKy, hoSo.loi_da_ky_all_tokhai);

                    export.XuatBoHoSo(dossier, GatewayFixture.User);
                    XElement document = XDocument.Load(hoSo.fileExport).Descendants("DocumentList").Single().Elements("Item").Single();
                    // The packed FileData decodes to exactly the bytes of the signed file.
                    Assert.Equal(File.ReadAllBytes(form.fileExportSigned), Convert.FromBase64String(document.Element("FileData").Value));
                    // The packed file name starts with the form's file name followed by the
                    // procedure code.
                    Assert.StartsWith(form.TenFile + "_D02_TS_HN_", document.Element("FileName").Value);

                    export.GuiHoSo(dossier, GatewayFixture.User, password, "a@b.vn", "", "1.0", "0100000000");
                    Assert.Equal(EGui.ThanhCong, hoSo.loi_da_gui);
                    // The session is closed so the history and batch reads below come from stored
                    // data.
                    NHibernateSessionManager.Instance.CloseSessionOn(BaseService<LichSuGuiGiaoDich, Guid>.DefaultSessionFactoryConfigPath);
                    // the gateway's dossier number is kept on the batch and its history
                    Assert.False(string.IsNullOrEmpty(hoSo.so_ho_so));
                    // The gateway's dossier number must appear in the batch's send history and on
                    // the stored batch itself.
                    Assert.Contains(IoC.Resolve<ILichSuGuiGiaoDichService>().GetByDotKeKhai(new Guid(dot.ID)), l => l.so_ho_so == hoSo.so_ho_so);
                    Assert.Equal(hoSo.so_ho_so, IoC.Resolve<ItkDotKeKhaiService>().Getbykey(dot.ID).so_ho_so);
                }
            });
        }
    }
}
