/*
 * Opens the IVAN renewal form inside the gateway fixture's Run with a unit in the context. It
 * fills the name and phone fields, clicks Send and expects the form's DialogResult to be OK. A
 * WinForms timer, started just before the click, presses the first button on any other open form,
 * so a box that the send opens does not wait for a user.
 */
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.ModuleHeThong;
using Security.Tests.Gateway;
using Xunit;

namespace Security.Tests.MainWindow
{
    /// <summary>
    /// IVAN renewal (menu entry of the main window): the form sends the unit's renewal to the gateway stand-in
    /// and closes with OK when the gateway accepts it. Runs in the gateway client's domain, under Xvfb.
    /// </summary>
    [Collection("Gateway")]
    public class RenewalTests
    {
        private readonly GatewayFixture gateway;

        public RenewalTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        [Fact]
        public void RenewalForm_SendsTheRenewal_AndClosesWhenTheGatewayAccepts()
        {
            gateway.Run(() =>
            {
                // The context is set before the form is built and is cleared in the finally, even
                // when the assertion fails.
                CurrentContext.SetThongTinChung(new ThongTin
                {
                    IdDonVi = "1", MaDonVi = "TA0001A", TenDonVi = "Công ty thử nghiệm", TenDangNhap = GatewayFixture.User,
                    GoiSanPham = "IVAN", ThoiHan = "12"
                });
                try
                {
                    using (var form = new FDangKyGiaHanIVAN())
                    using (var pressOk = new Timer { Interval = 100 })
                    {
                        pressOk.Tick += (s, e) =>
                        {
                            // Forms that need Invoke belong to another thread and are skipped, as
                            // is the renewal form itself. The timer stops at the first button it
                            // finds, so it presses only once.
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Where(f => !(f is FDangKyGiaHanIVAN)).ToList())
                            {
                                Button ok = box.Controls.OfType<Button>().FirstOrDefault();
                                if (ok != null)
                                {
                                    pressOk.Stop();
                                    ok.PerformClick();
                                    return;
                                }
                            }
                        };
                        form.Show();
                        form.Controls["txtHoTen"].Text = "Nguyễn An";
                        form.Controls["txtSoDienThoai"].Text = "0900000001";
                        pressOk.Start();
                        ((Button)form.Controls["btnGui"]).PerformClick();
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }
                }
                finally
                {
                    CurrentContext.Clear();
                }
            });
        }
    }
}
