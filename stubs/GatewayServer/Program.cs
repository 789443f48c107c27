// Stand-in gateway server (see GatewayHost): 
//   mono GatewayServer.exe [--url http://127.0.0.1:8733/Services/] [--data GatewayData] [--account user:password[:ma_don_vi[:ten_to_chuc]]]... [--lookups LookupData.json]
// Defaults come from GatewayServer.exe.config (Url, DataFolder). Stops on Enter or Ctrl+C.
using System;
using System.Configuration;
using System.Threading;

namespace GatewayServer
{
    /// <summary>
    /// Reads the arguments as flag-value pairs in two passes, so the store opens in the chosen
    /// folder before any --account is added to it; lookups are imported before the host starts.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string url = ConfigurationManager.AppSettings["Url"] ?? "http://127.0.0.1:8733/Services/";
            string folder = ConfigurationManager.AppSettings["DataFolder"] ?? "GatewayData";
            GatewayStore store = null;
            string lookups = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--data") folder = args[i + 1];
                else if (args[i] == "--lookups") lookups = args[i + 1];
            }
            store = new GatewayStore(folder);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--account")
                {
                    string[] account = args[i + 1].Split(':');
                    store.AddAccount(account[0], account.Length > 1 ? account[1] : "", account.Length > 2 ? account[2] : null, account.Length > 3 ? account[3] : null);
                    Console.WriteLine("Account " + account[0]);
                }
            }
            if (lookups != null) GatewayFunctions.ImportLookups(store, lookups);
            using (GatewayHost host = new GatewayHost(url, store))
            {
                Console.WriteLine("Gateway stand-in: " + host.Url + " (store " + System.IO.Path.GetFullPath(folder) + ")");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                new Thread(() => { if (Console.In.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
                stop.WaitOne();
            }
        }
    }
}
