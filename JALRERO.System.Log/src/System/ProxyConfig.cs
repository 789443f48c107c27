using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace System
{
    /// <summary>
    /// Cấu hình proxy của chương trình: không dùng proxy, proxy của IE (hệ thống) hoặc proxy chỉ định.
    /// Lưu trong file ProxyConfig.xml cạnh chương trình.
    /// </summary>
    public class ProxyConfig
    {
        public const string FileName = "ProxyConfig.xml";

        public bool NoneProxy { get; set; }
        public bool UseIEProxy { get; set; }
        public bool UseCustomProxy { get; set; }
        public bool ProxyAuthen { get; set; }
        public string ProxyHost { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUser { get; set; }
        public string ProxyPass { get; set; }

        private static string ConfigPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName); }
        }

        /// <summary>
        /// Đọc cấu hình đã ghi; null khi chưa có cấu hình
        /// </summary>
        public static ProxyConfig GetConfig()
        {
            if (!File.Exists(ConfigPath))
            {
                return null;
            }
            using (var reader = new StreamReader(ConfigPath))
            {
                return (ProxyConfig)new XmlSerializer(typeof(ProxyConfig)).Deserialize(reader);
            }
        }

        public void SaveConfig()
        {
            using (var writer = new StreamWriter(ConfigPath))
            {
                new XmlSerializer(typeof(ProxyConfig)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Áp dụng cấu hình cho mọi kết nối web của chương trình
        /// </summary>
        public void SetProxy()
        {
            if (UseCustomProxy && !string.IsNullOrEmpty(ProxyHost))
            {
                var proxy = new WebProxy(ProxyHost, ProxyPort);
                if (ProxyAuthen)
                {
                    proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPass);
                }
                WebRequest.DefaultWebProxy = proxy;
            }
            else if (UseIEProxy)
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
            else
            {
                WebRequest.DefaultWebProxy = new WebProxy();
            }
        }
    }
}
