/*
 * Account settings are shared across the process in static, non-readonly fields, so any code can
 * overwrite them and every later reader sees the new value.
 */
namespace Core.Utils
{
    public static class IVanAccount
    {
        public static string IVAN_ID = "IVAN_ID_PLACEHOLDER";
        public static string IVAN_PASS = "IVAN_PASSWORD_PLACEHOLDER";
        public static string IVAN_NAME = "";
        public static string IVAN_SERIAL = "IVAN_SERIAL_PLACEHOLDER";
        public static string IVAN_MST = ""; //MST nha cung cap
    }
}
