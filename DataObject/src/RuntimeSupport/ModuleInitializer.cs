/*
 * Supplies a no-op static Initialize and a constructor that hands each new instance to
 * InitializeInstance, whose body is empty.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    internal partial class ModuleInitializer
    {
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    internal static void Initialize()
	    {
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public ModuleInitializer()
	    {
		    InitializeInstance(this);
	    }

		    private static bool initialized;
    }
}
