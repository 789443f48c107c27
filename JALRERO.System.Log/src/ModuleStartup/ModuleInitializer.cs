/*
 * Gives the module an empty static Initialize entry point and a constructor that passes each new
 * instance to InitializeInstance.
 */
using System.Resources;
using System.Runtime.CompilerServices;
namespace ModuleStartup
{
    internal partial class ModuleInitializer
    {
        private static bool initialized;
        /// <summary>
        /// NoInlining keeps this empty method a real call instead of letting it be inlined away.
        /// </summary>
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
