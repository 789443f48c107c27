using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GatewayServer;
using JALRERO.Frm.Utils;
using Xunit;

namespace Security.Tests.Gateway
{
    /// <summary>
    /// Starts the stand-in gateway (stubs/GatewayServer) on a free 127.0.0.1 port with one account, and an
    /// application domain for the client whose .config names the stand-in (appSetting GatewayURL, binding
    /// WSSoapBinding), as the main program's .config does. ConnectGateway keeps its client in static fields,
    /// so the client runs in that domain, apart from other tests of this process.
    /// </summary>
    public sealed class GatewayFixture : IDisposable
    {
        public const string User = "donvi01";
        public const string Password = "matkhau01";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "gateway-tests-" + Guid.NewGuid().ToString("N"));
        private readonly GatewayHost host;
        private readonly AppDomain client;

        /// <summary>The stand-in's store, for records a test puts there before the client asks for them.</summary>
        public GatewayStore Store { get; }

        public GatewayFixture()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var store = Store = new GatewayStore(folder);
            store.AddAccount(User, Password, "TA0001A", "Công ty thử nghiệm");
            host = new GatewayHost("http://127.0.0.1:" + port + "/Services/", store);

            string config = Path.Combine(folder, "client.config");
            File.WriteAllText(config,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"GatewayURL\" value=\"" + host.Url + "\" /></appSettings>" +
                "<system.serviceModel><bindings><basicHttpBinding><binding name=\"WSSoapBinding\" maxReceivedMessageSize=\"2147483647\" /></basicHttpBinding></bindings></system.serviceModel></configuration>");
            client = AppDomain.CreateDomain("gateway-client", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            client.SetData("folder", folder);
            client.SetData("password", CryptorEngine.CreateMD5(Password));
        }

        /// <summary>Runs a test body (a static method: it crosses into the client's domain) against the stand-in.</summary>
        public void Run(CrossAppDomainDelegate body)
        {
            client.SetData("body", body);
            client.DoCallBack(RunBody);
        }

        // xunit's assertion exceptions can't cross domains: a failure comes back as its text
        private static void RunBody()
        {
            try
            {
                IdleHandlers.DropLeftOver();
                ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                IdleHandlers.CloseLeftOverWaitingForm();
            }
        }

        // The client's domain is not unloaded: under Mono, unloading a domain that ran WinForms screens and NHibernate
        // leaves the runtime to crash later in another domain.
        public void Dispose()
        {
            host.Dispose();
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
    }
}
