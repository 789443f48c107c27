namespace HiddenText
{
    /// <summary>
    /// Bảng chuỗi ẩn: chuỗi thật không có trong mã nguồn, trả về "[id]" như bản đầu tiên hiển thị.
    /// </summary>
    internal static class HiddenStrings
    {
        internal static string Get(int id)
        {
            return "[" + id + "]";
        }
    }
}

namespace RuntimeSupport
{
    internal partial class RuntimeHelper
    {
        private static void OnConstruct(object instance)
        {
        }
    }
}

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Chuỗi thông báo theo mã (chuỗi ẩn, trả về "[id]")
    /// </summary>
    internal static class Resources
    {
        internal static string GetString(string id)
        {
            return "[" + id + "]";
        }
    }
}

namespace System
{
    /// <summary>
    /// Thông báo lỗi theo mã (chuỗi ẩn, trả về "[id]")
    /// </summary>
    public static class PublicClass
    {
        public static string GetMessageExceptionFromTitle(int id)
        {
            return "[" + id + "]";
        }
    }
}
