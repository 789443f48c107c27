/*
 * Provides a static Initialize entry point that returns at once and a constructor that passes each
 * new instance to TTygBGlxxNOhEkeoFhbh.
 */
using System.Data.SQLite;

namespace RuntimeSupport
{
    internal partial class RuntimeInitializer
    {
        private static bool initialized;

        #pragma warning disable
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            // Does no work, so a call to Initialize has no side effect.
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
            TTygBGlxxNOhEkeoFhbh(this);
            return;
        }
    }
}
