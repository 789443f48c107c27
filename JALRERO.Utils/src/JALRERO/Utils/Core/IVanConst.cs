/*
 * Holds shared separator strings as public static fields, which callers can reassign.
 */
namespace JALRERO.Utils.Core
{
    public static class IVanConst
    {
        public static string NEWLINE_SPLIT_CHAR = "#!#";
        public static string RETVAL_CODE_SPLIT_CHAR = "->";
        public static string SPLIT_CONTENT_MESSAGE_CHAR = "*";
    }
}
