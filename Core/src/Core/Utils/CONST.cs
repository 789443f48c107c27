/*
 * Holds a success return value in a static field, which can be reassigned at runtime, unlike a
 * const.
 */
namespace Core.Utils
{
    public class CONST
    {

        public static string SUCCESS_RETVAL_IGW = "1";

    }
}
