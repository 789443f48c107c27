using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AutoUpdateJALRERO
{
    /// <summary>
    /// The proxy the updater connects through: the choice the main program's proxy screen saves
    /// (no proxy, the system's proxy, or a given host and port with an optional login), read from
    /// ProxyConfig.xml in the program's folder.
    /// </summary>
    public class ProxyConfig
    {
        public const string FileName = "ProxyConfig.xml";

        public bool NoneProxy;
        public bool UseIEProxy;
        public bool UseCustomProxy;
        public string ProxyHost;
        public int ProxyPort;
        public bool ProxyAuthen;
        public string ProxyUser;
        public string ProxyPass;

        /// <summary>
        /// The saved proxy choice, or null when none was saved
        /// </summary>
        public static ProxyConfig GetConfig()
        {
            string path = Path.Combine(Application.StartupPath, FileName);
            if (!File.Exists(path))
            {
                return null;
            }
            using (StreamReader reader = new StreamReader(path))
            {
                return (ProxyConfig)new XmlSerializer(typeof(ProxyConfig)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Makes the saved choice the proxy of every web request of the program
        /// </summary>
        public void SetProxy()
        {
            if (NoneProxy)
            {
                WebRequest.DefaultWebProxy = null;
            }
            else if (UseIEProxy)
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
            else if (UseCustomProxy)
            {
                WebProxy proxy = new WebProxy(ProxyHost, ProxyPort);
                if (ProxyAuthen)
                {
                    proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPass);
                }
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
