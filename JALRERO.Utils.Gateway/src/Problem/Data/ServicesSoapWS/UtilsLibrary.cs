using System.Configuration;

namespace System
{
    /// <summary>
    /// Settings of the gateway client (ServicesClient).
    /// </summary>
    public static class UtilsLibrary
    {
        private static string _url;

        /// <summary>
        /// Address of the gateway's SOAP service: appSetting "GatewayURL" of the program's .config
        /// (this machine's stand-in, stubs/GatewayServer), unless set in code first.
        /// </summary>
        public static string URL
        {
            get { return _url ?? ConfigurationManager.AppSettings["GatewayURL"]; }
            set { _url = value; }
        }
    }
}
