// Start-up hooks that the obfuscated build called and that the first commit does not hold: they do nothing.
namespace CoreRuntime
{
    internal partial class RuntimeHelper
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}

namespace JALRERO.Core.Domain
{
    public partial class hs_D02TS_dt
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}

namespace CoreRuntime
{
    internal static class RuntimeStartup
    {
        internal static void Initialize()
        {
        }
    }
}
