// Stand-in update server (see UpdateServerHost): `mono UpdateServer.exe <folder> [port]`, port 8018 by default.
using System;
using System.Threading;

namespace UpdateServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ".";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8018;
            using (UpdateServerHost host = new UpdateServerHost(folder, port))
            {
                Console.WriteLine("Update server stand-in: " + host.BaseUrl + " serving " + folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
