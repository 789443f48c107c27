using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using Security.Tests.Gateway;
using Security.Tests.Signing;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The Hà Nội e-service registration screen (012 FDangKySD_HN) driven through its own handlers under Xvfb: it reads
    /// the unit's registration from the stand-in gateway, builds the Envelope file, signs it with the local test
    /// certificate and sends it through ConnectGateway; the registration history then lists it. (A unit that holds a
    /// registration gets it shown through the office catalogue of IoC, which these tests don't start.)
    /// </summary>
    [Collection("Signing")]
    public class RegistrationHNScreenTests : IClassFixture<GatewayFixture>
    {
        private const string SerialVariable = "REGISTRATION_HN_TEST_SERIAL";
        private readonly GatewayFixture gateway;

        public RegistrationHNScreenTests(SigningFixture signing, GatewayFixture gateway)
        {
            this.gateway = gateway;
            Environment.SetEnvironmentVariable(SerialVariable, signing.Serial);
        }

        private static string OrganizationId()
        {
            var answer = new MessageReturn();
            return ConnectGateway.DangNhap(GatewayFixture.User, (string)AppDomain.CurrentDomain.GetData("password"), ref answer).to_chuc_id;
        }

        private static void LogIn(string organizationId)
        {
            CurrentContext.SetThongTinChung(new ThongTin
            {
                TaiKhoan = GatewayFixture.User, MatKhauMaHoa = (string)AppDomain.CurrentDomain.GetData("password"), IdDonVi = organizationId,
                MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", MaSoThue = "0101234567", MaCQBHXH = "00101", TenCQBHXH = "BHXH quận Ba Đình",
                MaTinhThanh = "01", Email = "a@b.vn", DienThoai = "0900000000"
            });
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FDangKySD_HN).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs the body on an STA thread, closing each message box the screen shows and keeping its text.</summary>
        private static string OnScreenThread(Action body)
        {
            string messages = "";
            Exception error = null;
            var thread = new Thread(() =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is FDangKySD_HN) && !(f is FLoading1)).ToList())
                        {
                            messages += string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                            box.Close();
                        }
                    };
                    timer.Start();
                    try { body(); } catch (Exception ex) { error = ex; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "the screen did not finish");
            if (error != null) throw new Exception(error.ToString() + "\n" + messages);
            return messages;
        }

        private static void FillCertificate(FDangKySD_HN form)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2 cert = store.Certificates.Find(X509FindType.FindBySerialNumber, Environment.GetEnvironmentVariable(SerialVariable), false)[0];
            store.Close();
            Field<UltraTextEditor>(form, "GV7Ve8Ex1R").Text = cert.GetNameInfo(X509NameType.SimpleName, false);
            Field<UltraTextEditor>(form, "JffV1pTOUH").Text = cert.GetNameInfo(X509NameType.SimpleName, true);
            Field<UltraTextEditor>(form, "WNEVpLlYFO").Text = cert.SerialNumber;
            Field<UltraDateTimeEditor>(form, "InFVWtf3bI").Value = cert.NotBefore.Date;
            Field<UltraDateTimeEditor>(form, "adBVYKGZab").Value = cert.NotAfter.Date;
            Field<UltraTextEditor>(form, "TmbVBojVqi").Text = "a@b.vn";
            Field<UltraTextEditor>(form, "xgSVGH57sI").Text = "0900000000";
        }

        private static void Click(FDangKySD_HN form, string handler)
        {
            typeof(FDangKySD_HN).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Registration_IsSigned_Sent_AndListedInTheHistory()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                string messages = OnScreenThread(() =>
                {
                    using (var form = new FDangKySD_HN())
                    {
                        Assert.Equal("TA0001A", Field<UltraTextEditor>(form, "bv9VVdA771").Text);
                        Assert.Equal("Công ty thử nghiệm", Field<UltraTextEditor>(form, "nfyVkfnwg3").Text);
                        FillCertificate(form);
                        Click(form, "OnSaveClick");
                        Assert.True(form.ValidData);
                    }
                });
                RegistrationInfo listed = ConnectGateway.GetListDangKy(id, false, 0, 50).listRegistration
                    .SingleOrDefault(r => r.so_serial == Environment.GetEnvironmentVariable(SerialVariable));
                Assert.True(listed != null && listed.dang_hoat_dong, messages);
                Assert.Equal("TA0001A", listed.ma_don_vi);
            });
        }

        [Fact]
        public void Registration_WithARequiredFieldEmpty_IsNotSent()
        {
            gateway.Run(() =>
            {
                string id = OrganizationId();
                LogIn(id);
                int before = (ConnectGateway.GetListDangKy(id, false, 0, 500)?.listRegistration ?? new System.Collections.Generic.List<RegistrationInfo>()).Count;
                OnScreenThread(() =>
                {
                    using (var form = new FDangKySD_HN())
                    {
                        FillCertificate(form);
                        Field<UltraTextEditor>(form, "TmbVBojVqi").Text = "";
                        Click(form, "OnSaveClick");
                        Assert.False(form.ValidData);
                    }
                });
                int after = (ConnectGateway.GetListDangKy(id, false, 0, 500)?.listRegistration ?? new System.Collections.Generic.List<RegistrationInfo>()).Count;
                Assert.Equal(before, after);
            });
        }
    }
}
