// Start-up hooks that the obfuscated build called and that the first commit does not hold: they do nothing.
namespace CoreRuntime
{
    internal partial class RuntimeHelper
    {
        private static void S9BFrEpIXivUkZLgnGN(object instance)
        {
        }
    }
}

namespace JALRERO.Core.Domain
{
    public partial class hs_D02TS_dt
    {
        private static void hOF5xwAs7QR17BcQUhv(object instance)
        {
        }
    }
}

namespace P4ToK0G0fUJaOpwrNl
{
    internal static class QrLIkNXX0ixpgHvjXV
    {
        internal static void WD5VGsmzOYwe0()
        {
        }
    }
}
