/*
 * State flags are stored as the strings "1" and "0", not as booleans.
 */
namespace Core.Utils
{
    public class amnd_state
    {
        public static string ACTIVE_STATE = "1";
        public static string INACTIVE_STATE = "0";

    }

}
