using System;
using System.Collections.Generic;
using System.IO;

namespace Mobilpki_Helper.Helpers
{
    /// <summary>Thông báo của thư viện ký hash (theo khóa).</summary>
    public static class Messages
    {
        public static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "FileNotValid", "File không hợp lệ: chỉ hỗ trợ file PDF hoặc Office" }
        };
    }
}

namespace Localizer
{
    /// <summary>Lấy thông báo theo khóa; khóa không có thì trả lại chính khóa.</summary>
    public static class Localizer
    {
        public static string GetString(string key)
        {
            string text;
            return Mobilpki_Helper.Helpers.Messages.Texts.TryGetValue(key, out text) ? text : key;
        }
    }
}

namespace SignOfficeFileSerialization
{
    /// <summary>Đọc file đã ký để trả về cho bên gọi.</summary>
    public static class SignDocumentSerializer
    {
        public static object ReadFileBytes(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}

namespace libMobilePki.Properties
{
    /// <summary>Tài nguyên: font của chữ ký hiển thị trên PDF (lấy từ thư mục font của máy).</summary>
    internal static class Resources
    {
        internal static object GetResourceBytes()
        {
            string[] paths =
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simhei.ttf"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
                "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"
            };
            foreach (string path in paths)
            {
                if (File.Exists(path))
                {
                    return File.ReadAllBytes(path);
                }
            }
            return null;
        }
    }
}

namespace libMobilePki
{
    public partial class LibMobilePki
    {
        private static void RegisterInstance(LibMobilePki instance)
        {
        }
    }
}
