namespace JALRERO.SignOffline.Utils
{
    /// <summary>
    /// Tên file và nội dung dùng khi ký ngoài tiến trình (SignUtil.SignOutside).
    /// </summary>
    public static class Ultils
    {
        /// <summary>Chương trình ký ngoài tiến trình, đặt cạnh chương trình (JALRERO.SignService).</summary>
        public const string TimKiemKy = "SOLDAZO.SignUtil.exe";

        /// <summary>Đuôi file tạm chứa tham số ký (base64 JSON).</summary>
        public const string FileData = "_SignServiceParam.txt";

        /// <summary>File config cho máy đã cài .NET 4.</summary>
        public const string FileSignContent = "<?xml version=\"1.0\"?><configuration><startup><supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.0\"/></startup></configuration>";

        /// <summary>File config cho Windows XP hoặc máy chưa cài .NET 4.</summary>
        public const string FileSignContentX64 = "<?xml version=\"1.0\"?><configuration><startup><supportedRuntime version=\"v2.0.50727\"/></startup></configuration>";
    }

    /// <summary>
    /// Loại file ký (phần mở rộng, chữ thường, không dấu chấm).
    /// </summary>
    public static class NorvovanSignMode
    {
        public const string XML = "xml";
        public const string DOC = "docx";
        public const string XLS = "xlsx";
        public const string PDF = "pdf";
    }
}
