/*
 * Exposes a static table pairing a code string with a name.
 */
using System.Runtime.CompilerServices;

namespace System
{
    public class ExceptionMessage
    {
        private static KeyValue[] _Enums =
        {
            new KeyValue("0x0000000C", "ERROR_INVALID_ACCESS")
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static KeyValue[] GetEnums()
        {
            // Hands back the shared array itself, so a caller's edits reach every later caller.
            return _Enums;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExceptionMessage()
        {
        }
    }
}
