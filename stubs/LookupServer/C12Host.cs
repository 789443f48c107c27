// Stand-in for the C12 notice service (the real one can't be had here), written from what its client
// (JALRERO.Utils.Gateway JALRERO.Utils.C12Service) sends and parses: a POST whose body is the JSON of MessageInput
// { Method: "GetListC12" | "GetFileC12", Params: JSON of ParamC12 { ma_tinh, ma_huyen, ma_don_vi, tai_khoan, thang, nam } },
// answered by "Data=" + Base64(UTF-8 of "<EMessage name>|<payload>"). It answers from its own notices, a JSON
// list of rows { ma_huyen, ma_don_vi, thang, nam, ...columns of the notice } (C12Data.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace LookupServer
{
    public sealed class C12Host : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly List<Dictionary<string, object>> notices;

        public C12Host(string url, List<Dictionary<string, object>> notices)
        {
            this.notices = notices;
            Url = url;
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public static List<Dictionary<string, object>> Load(string path)
        {
            return new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(path, Encoding.UTF8));
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string answer;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.Default).ReadToEnd();
                    answer = Answer(json.Deserialize<Dictionary<string, object>>(body));
                }
                catch (Exception ex)
                {
                    answer = "Exception|" + ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes("Data=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(answer)));
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(Dictionary<string, object> input)
        {
            string method = Text(input, "Method");
            if (method != "GetListC12" && method != "GetFileC12")
            {
                return "KhongDungMethod|" + method;
            }
            Dictionary<string, object> param = string.IsNullOrEmpty(Text(input, "Params")) ? null : json.Deserialize<Dictionary<string, object>>(Text(input, "Params"));
            if (param == null || string.IsNullOrEmpty(Text(param, "ma_don_vi")))
            {
                return "ThieuThamSo|";
            }
            bool month = method == "GetFileC12";
            List<Dictionary<string, object>> rows = notices.Where(n => Same(n, param, "ma_don_vi") && Same(n, param, "ma_huyen") && Same(n, param, "nam")
                && (!month || Same(n, param, "thang"))).ToList();
            return rows.Count == 0 ? "KhongCoDuLieu|" : "ThanhCong|" + json.Serialize(rows);
        }

        private static string Text(Dictionary<string, object> record, string key)
        {
            object value;
            return record.TryGetValue(key, out value) && value != null ? Convert.ToString(value) : null;
        }

        private static bool Same(Dictionary<string, object> a, Dictionary<string, object> b, string key)
        {
            return string.Equals((Text(a, key) ?? "").Trim().TrimStart('0'), (Text(b, key) ?? "").Trim().TrimStart('0'), StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
