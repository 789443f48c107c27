// Stand-in C12 notice service (see C12Host):
//   mono LookupServer.exe [--url http://127.0.0.1:8740/C12/] [--data C12Data.json]
// Stops on Enter or Ctrl+C.
using System;
using System.Threading;

namespace LookupServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string url = "http://127.0.0.1:8740/C12/";
            string data = "C12Data.json";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--data") data = args[i + 1];
            }
            using (C12Host host = new C12Host(url, C12Host.Load(data)))
            {
                Console.WriteLine("C12 stand-in: " + host.Url);
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                new Thread(() => { if (Console.In.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
                stop.WaitOne();
            }
        }
    }
}
