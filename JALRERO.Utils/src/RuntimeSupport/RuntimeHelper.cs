/*
 * Constructing a RuntimeHelper hands the new instance to OnConstruct; the static Initialize method
 * has an empty body and does nothing.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    internal partial class RuntimeHelper
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeHelper()
        {
            OnConstruct(this);
        }
    }
}
