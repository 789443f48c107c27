/*
 * Declares an internal partial class whose static Initialize method and constructor have empty
 * bodies and are marked NoInlining, so the JIT keeps them as separate calls.
 */
using RuntimeSupport;
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
	internal partial class RuntimeInitializer
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeInitializer()
		{
		}
	}
}
