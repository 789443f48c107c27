/*
 * Part of an internal partial class whose constructor passes the new instance to
 * RXi0jkm1Fima8lU35Gr. NoInlining keeps both methods as separate calls rather than letting the JIT
 * inline them.
 */
using System.Runtime.CompilerServices;

namespace Startup
{
    internal partial class AssemblyGuard
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssemblyGuard()
        {
            RXi0jkm1Fima8lU35Gr(this);
        }
    }
}
