/*
 * A module-initialization hook: the static Initialize does nothing, and each new instance is
 * passed to InitializeInstance; NoInlining keeps both as real calls.
 */
using System.Runtime.CompilerServices;

namespace ModuleSupport
{
    internal partial class ModuleInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            InitializeInstance(this);
        }
    }
}
