using System.Runtime.CompilerServices;

namespace yFANrTTnw1Rpo7phYD
{
    internal partial class gITMvMk510ieFJw5Oh
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void otP9nHMzkYTvy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public gITMvMk510ieFJw5Oh()
        {
            a342BLkSGCO46kjCrqP(this);
        }
    }
}
