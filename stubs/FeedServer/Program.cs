// Stand-in for the feed hosts that the welcome screen (JALRERO.Frm ModuleHeThong/UCWellComeScreen) reads; the real ones
// can't be had here. It serves a folder over HTTP GET on 127.0.0.1 (by default the feeds/ folder beside it):
// the news feed data/htmls/thongbao_csdl.xml (<Articles><Post Id Title Image Description/>, three posts, images
// under data/images/), the hospital list data/ListBV.xml and the long-term disease list data/ListBenhDaiNgay.xml.
// The program's settings (App.config: LinkThongBao_CSDL, FTP_Public_10.104, LinkDownLoad*_DongBo, LINK6) point here.
// `mono FeedServer.exe [folder] [port]`, port 8020 by default.
using System;
using System.IO;
using System.Threading;
using UpdateServer;

namespace FeedServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feeds");
            int port = args.Length > 1 ? int.Parse(args[1]) : 8020;
            using (UpdateServerHost host = new UpdateServerHost(folder, port))
            {
                Console.WriteLine("Feed server stand-in: " + host.BaseUrl + " serving " + folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
