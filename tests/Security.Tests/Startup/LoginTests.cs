/*
 * Runs the login form in a separate application domain whose configuration points the gateway at a
 * local port with no listener, then checks the message the form shows and that no session was set.
 * Results come back through domain data, since the form and CurrentContext live in the other
 * domain.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Frm;
using JALRERO.Utils;
using Xunit;

namespace Security.Tests.Startup
{
    public class LoginTests
    {
        /// <summary>
        /// The login form, in a domain whose .config names the gateway as the program's does (appSetting GatewayURL,
        /// binding WSSoapBinding), here a port where nothing answers.
        /// </summary>
        [Fact]
        public void Login_GoesThroughTheAccountCheck_AndShowsItsRefusal_WhenTheGatewayCannotBeReached()
        {
            // Binding to port 0 lets the system pick a free port; stopping the listener right away
            // leaves that port with nothing answering.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"GatewayURL\" value=\"http://127.0.0.1:" + port + "/Services/\" /></appSettings>" +
                "<system.serviceModel><bindings><basicHttpBinding><binding name=\"WSSoapBinding\" /></basicHttpBinding></bindings></system.serviceModel></configuration>");
            // A configuration file takes effect only for a new domain, because the current
            // domain's configuration is already loaded.
            AppDomain client = AppDomain.CreateDomain("login", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack runs the static LogIn inside the new domain, so its statics,
                // CurrentContext included, are separate from the test domain's.
                client.DoCallBack(LogIn);

                Assert.Equal(ResultLogin.NoNetWork.GetDescription(), client.GetData("shown"));   // no answer: NoNetWork
                Assert.Equal(false, client.GetData("loggedIn"));
            }
            finally
            {
                // the domain is not unloaded (see GatewayFixture.Dispose)
                File.Delete(config);
            }
        }

        private static void LogIn()
        {
            // The form is shown because PerformClick does nothing on a button that is not visible
            // and enabled.
            using (var form = new FDangNhapNew())
            {
                form.Show();
                form.Controls["txtTaiKhoan"].Text = "donvi01";
                form.Controls["txtMatKhau"].Text = "matkhau";
                ((Button)form.Controls["btnDangNhap"]).PerformClick();
                AppDomain.CurrentDomain.SetData("shown", form.Controls["lblThongBao"].Text);
                // This is true only if the login set the shared information, which must not happen
                // when the gateway cannot be reached.
                AppDomain.CurrentDomain.SetData("loggedIn", CurrentContext.ThongTinChung != null);
            }
        }
    }
}
