/*
 * Carries a single file path string in a mutable property. The value starts as null and is stored
 * as given, with no check that the path exists or is well formed.
 */
namespace JALRERO.Core595.Model
{
    using System.Runtime.CompilerServices;

    public class DK_IVAN_595
    {
        private string filePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DK_IVAN_595()
        {
        }

        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.filePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.filePath = value;
            }
        }
    }
}
