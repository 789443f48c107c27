using System;
using System.IO;

namespace PrivoRio.Properties
{
    /// <summary>Tài nguyên của thư viện ký số: font chữ ký PDF (lấy từ thư mục font của máy) và mẫu Object manifest của chữ ký Office.</summary>
    internal static class Resources
    {
        internal static byte[] NinaSignicat
        {
            get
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

        /// <summary>{0} = Id của manifest, {1} = kiểu MIME.</summary>
        internal const string Manifest = "<Object xmlns=\"http://www.w3.org/2000/09/xmldsig#\" MimeType=\"{1}\"><Manifest Id=\"{0}\" /></Object>";
    }
}
