using System;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.Frm;
using Security.Tests.Gateway;
using Xunit;

namespace Security.Tests.Validate
{
    /// <summary>FThayDoiThongTinTK changes the account's password through the stand-in gateway (GatewayFixture).</summary>
    [Collection("Gateway")]
    public class FThayDoiThongTinTKTests
    {
        private readonly GatewayFixture gateway;

        public FThayDoiThongTinTKTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        private static int Change(string oldPassword, string newPassword, string again)
        {
            using (var form = new FThayDoiThongTinTK())
            {
                form.LoadThongTinTK();
                form.Controls.Find("txtMatKhauCu", true)[0].Text = oldPassword;
                form.Controls.Find("txtMatKhauMoi", true)[0].Text = newPassword;
                form.Controls.Find("txtNhapLaiMatKhauMoi", true)[0].Text = again;
                if (!form.ValidateData()) return -1;
                return form.ChangePassword();
            }
        }

        [Fact]
        public void ChangesThePassword_RefusesAWrongOldOne_AndAMismatch()
        {
            gateway.Run(() =>
            {
                CurrentContext.SetThongTinChung(new ThongTin { TaiKhoan = GatewayFixture.User, TenDangNhap = GatewayFixture.User });
                const string moi = "matkhaumoi02";
                if (Change(GatewayFixture.Password, "", "") != -1) throw new Exception("empty new password passed the check");
                if (Change(GatewayFixture.Password, moi, "khac") != 1) throw new Exception("mismatch not refused");
                if (Change(GatewayFixture.Password, moi, moi) != 2) throw new Exception("change failed");
                if (Change(GatewayFixture.Password, moi, moi) != 0) throw new Exception("old password still accepted");
                if (Change(moi, GatewayFixture.Password, GatewayFixture.Password) != 2) throw new Exception("change back failed");
            });
        }
    }
}
