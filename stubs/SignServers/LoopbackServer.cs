// Stand-in support: a small HTTP listener on 127.0.0.1 with a free port, shared by the TSA and OCSP stand-ins
// (the real servers named by the code and by the certificates cannot be reached here).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SignServers
{
    public abstract class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        protected LoopbackServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>Base address, e.g. http://127.0.0.1:12345/</summary>
        public string Url { get; private set; }

        /// <summary>Answers one request: returns the body and sets the content type, or null for 404.</summary>
        protected abstract byte[] Handle(string method, string path, byte[] body, out string contentType);

        private void Serve()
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
                    MemoryStream body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    string contentType;
                    byte[] answer = Handle(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body.ToArray(), out contentType);
                    if (answer == null)
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        context.Response.ContentType = contentType;
                        context.Response.ContentLength64 = answer.Length;
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                    }
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 400;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
