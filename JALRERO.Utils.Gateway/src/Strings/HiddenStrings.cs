namespace HiddenText
{
    // String table of this assembly. The first commit hides its texts (function codes, answer prefixes,
    // messages) behind ids and ships no table: each id is shown as "[id]", as the first commit itself
    // shows hidden text. The stand-in gateway (stubs/GatewayServer) answers the codes in this form.
    internal static class HiddenStrings
    {
        internal static string Get(int id)
        {
            return "[" + id + "]";
        }
    }
}

namespace GatewayRuntime
{
    // Start-up hook the obfuscator left behind; it does nothing in this build.
    internal static class StartupHook
    {
        internal static void Initialize()
        {
        }
    }
}

namespace GatewayRuntime
{
    internal partial class RuntimeHelper
    {
        private static void OnConstruct(object instance)
        {
        }
    }
}
