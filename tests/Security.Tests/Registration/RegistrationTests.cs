/*
 * Builds a service registration from the signing certificate, writes it as an XML file, signs and
 * verifies that file, sends it through the gateway client and then finds it again in the
 * organization's registration history. The constructor stores the certificate's serial in a
 * process environment variable, and Certificate reads it back when a test body runs inside
 * gateway.Run. The password hash comes from the current app domain's "password" data entry. Each
 * test logs in first to get the organization id, which is used both in the registration and in the
 * history lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using JALRERO.Frm;
using JALRERO.Frm.Models;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using Security.Tests.Gateway;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The Hanoi e-service registration files (JALRERO.Frm Models: Envelope, DK_IVAN, IVan) built, signed with the local test
    /// certificate, sent through ConnectGateway to the
    /// stand-in gateway and read back from the registration history. The bodies run in the gateway client's domain;
    /// the certificate's serial reaches it through the process environment.
    /// </summary>
    [Collection("Signing")]
    public class RegistrationTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// Environment variables belong to the whole process, so the serial set here can be read
        /// from any app domain in it, which a static field could not offer.
        /// </summary>
        private const string SerialVariable = "REGISTRATION_TEST_SERIAL";
        private readonly GatewayFixture gateway;

        public RegistrationTests(SigningFixture signing, GatewayFixture gateway)
        {
            this.gateway = gateway;
            // Runs for every test, because xUnit builds a new instance per test.
            Environment.SetEnvironmentVariable(SerialVariable, signing.Serial);
        }

        private static string PasswordHash
        {
            // Reads the current domain's data slot; the cast gives null when no "password" entry
            // is set in the domain running the code.
            get { return (string)AppDomain.CurrentDomain.GetData("password"); }
        }

        private static string OrganizationId()
        {
            var answer = new MessageReturn();
            // The answer filled by ref is not checked; only to_chuc_id of the returned login
            // result is used.
            return ConnectGateway.DangNhap(GatewayFixture.User, PasswordHash, ref answer).to_chuc_id;
        }

        private static X509Certificate2 Certificate()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // With validOnly false, the certificate is found even if its chain is not trusted; the
            // [0] index throws ArgumentOutOfRangeException when no certificate in the store has
            // the serial, for example when the variable is unset.
            X509Certificate2 cert = store.Certificates.Find(X509FindType.FindBySerialNumber, Environment.GetEnvironmentVariable(SerialVariable), false)[0];
            store.Close();
            return cert;
        }

        private static dangky_dichvu Registration(string organizationId)
        {
            // Subject, issuer, serial and validity dates are copied from the certificate, so the
            // serial later read from the XML (CaSeria, SERIAL) and from the history (so_serial)
            // can be compared with SoSerialCTS.
            X509Certificate2 cert = Certificate();
            return new dangky_dichvu
            {
                IdCongTy = organizationId,
                DangKyID = Guid.NewGuid().ToString(),
                TenChuTheCTS = cert.Subject,
                TenToChucCKS = cert.Issuer,
                SoSerialCTS = cert.SerialNumber,
                ThoiHanTuNgay = cert.NotBefore,
                ThoiHanDenNgay = cert.NotAfter,
                Email = "a@b.vn",
                SoDienThoai = "0900000000",
                NgayDangKy = DateTime.Today,
                DangHoatDong = true,
                madonvi = "TA0001A",
                masothue = "0101234567",
                macoquanql = "00101",
                TenCongTy = "Công ty thử nghiệm",
                SoCMND = "001090000001",
                NgayCapCMND = new DateTime(2020, 1, 2),
                TenTinhCapCMND = "Hà Nội",
                NguoiGiaoDich = "Nguyễn An"
            };
        }

        private static ThongTin Unit()
        {
            return new ThongTin { MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaSoThue = "0101234567", DiaChi = "Hà Nội", NguoiKy = "Nguyễn An", DienThoai = "0240000000", DiDong = "0900000000", Email = "a@b.vn" };
        }

        /// <summary>
        /// Signs the file with the program's in-process XML signer (SOLDAZO SignXML.SimpleSignXML, as JALRERO.Frm SignUtil.SignInside does;
        /// JALRERO.SystemSecurity IvanSign.SignXMLNew, which the screens name, builds its XPath from hidden strings) and checks the signature.
        /// </summary>
        private static string Sign(string path)
        {
            // Only the last extension is replaced, so "dk-abc.xml" becomes "dk-abc.signed.xml"
            // beside the input file.
            string signedPath = Path.ChangeExtension(path, ".signed.xml");
            // A return of 0 is taken as success; the signed copy is then verified from its own
            // bytes before it is sent.
            Assert.Equal(0, SOLDAZO.SignXML.SimpleSignXML(path, signedPath, Certificate(), "sigid", "proid"));
            Assert.True(PrivoRio.Signatures.Xml.Verify(File.ReadAllBytes(signedPath)));
            return signedPath;
        }

        private static RegistrationInfo Send(dangky_dichvu registration, string signedPath, string organizationId)
        {
            EnumMessageReturn sent;
            // The registration content string and the signed file are sent together; the returned
            // id is the key that is looked up in the history afterwards.
            string id = ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, PasswordHash,
                IVan.GetDangKyDichVuContentHN(registration, "600"), signedPath, out sent);
            // The out status is asserted before the history is read, so a rejected send fails here
            // rather than in the lookup.
            Assert.Equal(EnumMessageReturn.Success, sent);
            // Reads the first 50 entries of the history; Single throws if the sent id is absent or
            // appears twice.
            RegistrationPaging history = ConnectGateway.GetListDangKy(organizationId, true, 0, 50);
            return history.listRegistration.Single(r => r.ID == id);
        }

        [Fact]
        public void Registration_IsBuilt_Signed_Sent_AndListedAsActive()
        {
            gateway.Run(() =>
            {
                // The login happens inside the body, where the password hash and the serial are
                // read from domain data and the environment.
                string id = OrganizationId();
                dangky_dichvu registration = Registration(id);
                // A fresh GUID name keeps repeated runs from reading or overwriting an earlier
                // file.
                string path = Path.Combine(Path.GetTempPath(), "dk-" + Guid.NewGuid().ToString("N") + ".xml");
                Assert.True(new Envelope().Generate_DK_IVAN(registration, Unit(), "", path));

                var doc = new XmlDocument();
                doc.Load(path);
                // The generated file is checked by XPath before signing, because the signed copy
                // is a different file.
                Assert.Equal(registration.SoSerialCTS, doc.SelectSingleNode("/Envelope/Content/CaSeria").InnerText);
                Assert.Equal("0101234567", doc.SelectSingleNode("/Envelope/Content/TaxNumber").InnerText);

                RegistrationInfo listed = Send(registration, Sign(path), id);
                Assert.Equal(registration.SoSerialCTS, listed.so_serial);
                Assert.True(listed.dang_hoat_dong);
            });
        }

        [Fact]
        public void Stop_IsBuilt_WithItsReason_Signed_Sent_AndListedAsStopped()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                dangky_dichvu registration = Registration(id);
                // A stop is the same registration with DangHoatDong false plus a reason and a stop
                // date; the reason is checked both in the file and in the history.
                registration.DangHoatDong = false;
                registration.LyDoNgung = "Chuyển đơn vị cung cấp";
                registration.NgayNgungDichVu = DateTime.Today;
                // DK_IVAN takes its output path from FilePath, whereas Envelope.Generate_DK_IVAN
                // takes the path as an argument.
                var toKhai = new DK_IVAN { FilePath = Path.Combine(Path.GetTempPath(), "ng-" + Guid.NewGuid().ToString("N") + ".xml") };
                Assert.True(toKhai.Generate_DK_IVAN_NGUNG(registration, Unit(), "NGUNG"));

                var doc = new XmlDocument();
                doc.Load(toKhai.FilePath);
                Assert.Equal("Chuyển đơn vị cung cấp", doc.SelectSingleNode("//TTDVI/LYDO_NGUNG").InnerText);
                // The provider name in the stop file must equal CommonIVAN.NORLENIA_IVAN_ID.
                Assert.Equal(CommonIVAN.NORLENIA_IVAN_ID, doc.SelectSingleNode("//TTDVI/TEN_IVAN").InnerText);
                Assert.Equal(registration.SoSerialCTS, doc.SelectSingleNode("//TTCKY_DVI/TTCKY/SERIAL").InnerText);

                RegistrationInfo listed = Send(registration, Sign(toKhai.FilePath), id);
                // The history entry carries the stopped state and the same reason text that was
                // put in the file.
                Assert.False(listed.dang_hoat_dong);
                Assert.Equal("Chuyển đơn vị cung cấp", listed.ly_do_ngung);
            });
        }
    }
}
