/*
 * Record change kinds are static ints 1, 3, 5 and 7, and comparisons depend on these exact values.
 */
namespace Core.Utils
{
    public class amnd_type
    {
        public static int ADDEDNEW_RECORD = 1;
        public static int UPDATED_RECORD = 3;
        public static int DELETED_RECORD = 5;
        public static int SYNC_RECORD = 7;

    }

}
