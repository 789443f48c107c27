using System;
using System.IO;

namespace SOLDAZO.Properties
{
    /// <summary>
    /// Tài nguyên của SOLDAZO: font dùng cho chữ ký hiển thị trên PDF (lấy từ thư mục font của máy).
    /// </summary>
    internal static class Resources
    {
        internal static byte[] SignatureFont()
        {
            string[] paths =
            {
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
