// Stand-in for the update server that the updater (AutoUpdateJALRERO) and the main program's update
// check (JALRERO.System.Update UpdateConst.GetVersions) call; the real server can't be had here. It serves the files of
// one folder over HTTP GET on 127.0.0.1: the version lists (UpdateApp XML: item/number, linkUrl, fileName,
// dateModified, changes) and the zip packages their linkUrl names. Anything else is 404.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServerHost : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;

        public int Port { get; private set; }

        /// <summary>Base address, e.g. http://127.0.0.1:8018/</summary>
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        public UpdateServerHost(string folder, int port)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Port = port;
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(root, relative));
            Console.WriteLine(context.Request.HttpMethod + " /" + relative);
            if (context.Request.HttpMethod != "GET" || !path.StartsWith(root, StringComparison.Ordinal) || !File.Exists(path))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            byte[] content = File.ReadAllBytes(path);
            response.ContentType = path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml; charset=utf-8" : "application/octet-stream";
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }
            listener.Close();
        }
    }
}
