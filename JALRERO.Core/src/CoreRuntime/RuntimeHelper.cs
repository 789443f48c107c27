/*
 * Declares a partial helper whose constructor hands each new instance to InitializeInstance, while
 * its static Initialize hook has an empty body.
 */
using System.Runtime.CompilerServices;
using System.Resources;

namespace CoreRuntime
{
	internal partial class RuntimeHelper
	{
		private static bool initialized;

		#region Private Static Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeHelper()
		{
			InitializeInstance(this);
		}
	}
}
