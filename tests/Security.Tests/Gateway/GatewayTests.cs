/*
 * Runs ConnectGateway end to end against the gateway host that GatewayFixture starts. Each test
 * passes a static lambda to GatewayFixture.Run, so the body runs in the client's application
 * domain, whose .config points ConnectGateway at that host. The helpers read values the fixture
 * stored there with SetData, so they work only inside such a body. Tests send a registration or a
 * dossier and read it back through the listing and detail calls, picking it out by a Guid-based
 * serial or file name among the records other tests leave in the shared store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataObject;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Frm;
using JALRERO.Utils;
using TransactionInfo = JALRERO.Utils.Core.TransactionInfo;
using Xunit;

namespace Security.Tests.Gateway
{
    /// <summary>
    /// ConnectGateway against the running stand-in gateway. The bodies are static: they run in the client's
    /// application domain (GatewayFixture.Run).
    /// </summary>
    [Collection("Gateway")]
    public class GatewayTests
    {
        /// <summary>
        /// One fixture serves the whole "Gateway" collection, so records sent by earlier tests stay
        /// in its store.
        /// </summary>
        private readonly GatewayFixture gateway;

        public GatewayTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        /// <summary>
        /// Set by the fixture on the client domain as the MD5 of the account password; in the
        /// test's own domain GetData would return null.
        /// </summary>
        private static string PasswordHash
        {
            get { return (string)AppDomain.CurrentDomain.GetData("password"); }
        }

        /// <summary>
        /// The listing calls take the organization id the gateway assigned, not the user name, so
        /// each test signs in to learn it.
        /// </summary>
        private static string OrganizationId()
        {
            var answer = new MessageReturn();
            return ConnectGateway.DangNhap(GatewayFixture.User, PasswordHash, ref answer).to_chuc_id;
        }

        /// <summary>
        /// The file is written to the fixture's temporary folder, which Dispose deletes, so it
        /// needs no cleanup here.
        /// </summary>
        private static string TempFile(string text)
        {
            string path = Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void LoginForm_ShowsTheStandInsRefusals_NotActive_AndPasswordIncorrect()
        {
            gateway.Run(() =>
            {
                CurrentContext.Clear(); // other tests in this domain sign in
                // Fills the form's two text boxes by control name, clicks the button and returns
                // the message label's text; each attempt gets its own form, disposed afterwards.
                Func<string, string, string> login = (user, password) =>
                {
                    using (var form = new FDangNhapNew())
                    {
                        form.Show();
                        form.Controls["txtTaiKhoan"].Text = user;
                        form.Controls["txtMatKhau"].Text = password;
                        ((System.Windows.Forms.Button)form.Controls["btnDangNhap"]).PerformClick();
                        return form.Controls["lblThongBao"].Text;
                    }
                };
                // Even the right password is answered with Not_Active for this account, so neither
                // attempt signs in, which the null ThongTinChung confirms.
                Assert.Equal(ResultLogin.Not_Active.GetDescription(), login(GatewayFixture.User, GatewayFixture.Password));
                Assert.Equal(ResultLogin.Password_Incorrect.GetDescription(), login(GatewayFixture.User, "sai-mat-khau"));
                Assert.Null(CurrentContext.ThongTinChung);
            });
        }

        [Fact]
        public void Registration_Sent_IsInBothRegistrationLists_AndInTheRegistrationInfo()
        {
            gateway.Run(() =>
            {
                string serial = "SERIAL-" + Guid.NewGuid().ToString("N");
                var registration = new DangKyDichVuBase { ten_to_chuc = "Công ty thử nghiệm", so_serial = serial, email = "a@b.vn", dang_hoat_dong = true };
                EnumMessageReturn sent;
                // The registration travels as Base64 of its JSON, together with the path of a
                // file; both the non-null return and the Success out value must hold.
                Assert.NotNull(ConnectGateway.GuiDangKyGiaoDichDienTu(GatewayFixture.User, PasswordHash,
                    StringUtil.Base64Encode(JsonUtils.Serialize(registration)), TempFile("<ToKhai/>"), out sent));
                Assert.Equal(EnumMessageReturn.Success, sent);

                string id = OrganizationId();
                RegistrationPaging paging = ConnectGateway.GetListDangKy(id, false, 0, 10);
                Assert.Contains(paging.listRegistration, r => r.so_serial == serial);
                SQL_DAL_595.Model.DangKyDichVuPaging paging595 = ConnectGateway.GetListDangKy595(id, 1, 10);
                Assert.Contains(paging595.lstDangKyDichVuBase, r => r.so_serial == serial);

                EnumMessageReturn read;
                // This call returns the record as Base64 JSON, so it is decoded and deserialized
                // before the serial is compared.
                string info = ConnectGateway.LayThongTinDangKyDichVu(GatewayFixture.User, PasswordHash, id, out read, true);
                Assert.Equal(serial, JsonUtils.Deserialize<DangKyDichVuBase>(StringUtil.Base64Decode(info)).so_serial);
                Assert.Equal(serial, ConnectGateway.GetDangKyDichVuInfoHN(id, GatewayFixture.User, PasswordHash).SoSerialCTS);
            });
        }

        [Fact]
        public void Dossier_Sent_IsInTheTransactionHistory_WithItsSteps()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                string name = "HoSo-" + Guid.NewGuid().ToString("N");
                var transaction = new TransactionInfo { ten_file_ho_so = name, loai_file = ".xml", to_chuc_id = id, ma_don_vi = "TA0001A", ma_quy_trinh = "600" };
                EnumMessageReturn sent;
                string soHoSo = ConnectGateway.GuiHoSoGiaoDichDienTu(GatewayFixture.User, PasswordHash,
                    StringUtil.Base64Encode(JsonUtils.Serialize(transaction)), TempFile("<HoSo/>"), out sent);
                Assert.Equal(EnumMessageReturn.Success, sent);

                TransactionPaging history = ConnectGateway.GetListTransaction(id, false, 0, 10, "");
                // Single fails on zero or several matches, so the unique name must pick out
                // exactly this dossier.
                TransactionInfo listed = history.listTransaction.Single(t => t.ten_file_ho_so == name);
                Assert.Equal(soHoSo, listed.so_ho_so);
                // The step list is looked up by the dossier number the send returned, and its one
                // step carries that number as messageId.
                Assert.Equal(soHoSo, ConnectGateway.GetListItem_LSVN(GatewayFixture.User, PasswordHash, soHoSo).Single().messageId);
            });
        }
    }
}
