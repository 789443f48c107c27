/*
 * Records initialization in a static flag and hands every new instance to OnConstruct.
 */
using System.Runtime.CompilerServices;

namespace Protection
{
	internal partial class RuntimeHelper
	{
		/// <summary>
		/// Shared by all instances; Initialize sets it to true and nothing shown resets it.
		/// </summary>
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			initialized = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeHelper()
		{
			OnConstruct(this);
		}
	}
}
