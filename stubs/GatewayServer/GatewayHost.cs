// Stand-in for the gateway SOAP server (the real one can't be had here). It answers the one operation of the
// client's contract, IServices.SendRequest(token, userId, password, serviceId, functionCode, inputParams,
// fileAttachment, ref object[] outputVal), as SOAP 1.1 on 127.0.0.1 (BasicHttpBinding, Action
// http://tempuri.org/IServices/SendRequest, DataContract encoding of outputVal as an array of xs:string).
// The work itself is done by GatewayFunctions over GatewayStore.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace GatewayServer
{
    /// <summary>
    /// Listens on a background thread that stops once the listener is closed, and hands each
    /// request to a thread-pool worker. The worker parses the SOAP body and takes the first
    /// descendant element whose local name is SendRequest, in any namespace. It reads that
    /// element's direct child parameters by local name, decoding fileAttachment from base64 or
    /// using an empty array when it is missing or empty. It then passes the request to
    /// GatewayFunctions.Handle and writes the returned string back in a SOAP envelope. If the
    /// operation is not found or any step throws, it answers with a SOAP fault and status 500.
    /// </summary>
    public class GatewayHost : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";
        private const string ArraysNs = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        private const string InstanceNs = "http://www.w3.org/2001/XMLSchema-instance";
        private const string SchemaNs = "http://www.w3.org/2001/XMLSchema";

        private readonly HttpListener listener = new HttpListener();
        private readonly GatewayFunctions functions;

        /// <summary>Address the client is pointed at (UtilsLibrary.URL / appSetting GatewayURL).</summary>
        public string Url { get; private set; }

        public GatewayStore Store { get; private set; }

        public GatewayHost(string url, GatewayStore store)
        {
            Url = url.EndsWith("/") ? url : url + "/";
            Store = store;
            functions = new GatewayFunctions(store);
            listener.Prefixes.Add(Url);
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
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                XmlDocument request = new XmlDocument();
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request.LoadXml(reader.ReadToEnd());
                }
                XmlElement call = FindElement(request.DocumentElement, "SendRequest");
                if (call == null)
                {
                    WriteFault(context.Response, "Only IServices.SendRequest is served here");
                    return;
                }
                GatewayRequest gatewayRequest = new GatewayRequest
                {
                    Token = ChildText(call, "token"),
                    UserId = ChildText(call, "userId"),
                    Password = ChildText(call, "password"),
                    ServiceId = ChildText(call, "serviceId"),
                    FunctionCode = ChildText(call, "functionCode"),
                    InputParams = ChildText(call, "inputParams"),
                    File = string.IsNullOrEmpty(ChildText(call, "fileAttachment")) ? new byte[0] : Convert.FromBase64String(ChildText(call, "fileAttachment"))
                };
                string answer = functions.Handle(gatewayRequest);
                Console.WriteLine("SendRequest " + gatewayRequest.FunctionCode + " (" + gatewayRequest.UserId + "): " + (answer.Length > 60 ? answer.Substring(0, 60) + "..." : answer));
                WriteAnswer(context.Response, answer);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    WriteFault(context.Response, ex.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        private static XmlElement FindElement(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.GetElementsByTagName("*"))
            {
                if (node.LocalName == localName)
                {
                    return (XmlElement)node;
                }
            }
            return null;
        }

        private static string ChildText(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.LocalName == localName)
                {
                    return node.InnerText;
                }
            }
            return null;
        }

        /// <summary>SendRequestResponse: the result string and outputVal = { answer }.</summary>
        private static void WriteAnswer(HttpListenerResponse response, string answer)
        {
            Write(response, 200, writer =>
            {
                writer.WriteStartElement("SendRequestResponse", ServiceNs);
                writer.WriteElementString("SendRequestResult", ServiceNs, answer);
                writer.WriteStartElement("outputVal", ServiceNs);
                writer.WriteAttributeString("xmlns", "a", null, ArraysNs);
                writer.WriteAttributeString("xmlns", "i", null, InstanceNs);
                writer.WriteStartElement("anyType", ArraysNs);
                writer.WriteAttributeString("xmlns", "b", null, SchemaNs);
                writer.WriteAttributeString("type", InstanceNs, "b:string");
                writer.WriteString(answer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            });
        }

        private static void WriteFault(HttpListenerResponse response, string message)
        {
            Write(response, 500, writer =>
            {
                writer.WriteStartElement("s", "Fault", SoapNs);
                writer.WriteElementString("faultcode", "s:Server");
                writer.WriteElementString("faultstring", message);
                writer.WriteEndElement();
            });
        }

        private static void Write(HttpListenerResponse response, int status, Action<XmlWriter> body)
        {
            MemoryStream buffer = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", SoapNs);
                writer.WriteStartElement("s", "Body", SoapNs);
                body(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = buffer.Length;
            response.OutputStream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            response.OutputStream.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class GatewayRequest
    {
        public string Token { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string ServiceId { get; set; }
        public string FunctionCode { get; set; }
        public string InputParams { get; set; }
        public byte[] File { get; set; }
    }
}
