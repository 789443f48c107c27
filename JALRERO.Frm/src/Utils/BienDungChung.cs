namespace JALRERO.Frm.Utils
{
    using System;

    /// <summary>
    /// Biến dùng chung của chương trình: tên các tệp cấu hình cục bộ.
    /// </summary>
    public static class BienDungChung
    {
        public static class Ini
        {
            /// <summary>Tệp phiên bản cục bộ (thư mục Config), nơi bộ cập nhật ghi nhật ký thay đổi.</summary>
            public static readonly string VERSIONLOCAL = UpdateConst.LocalVersionApp;
        }
    }
}
