namespace System
{
    /// <summary>
    /// Thông tin phiên bản Ứng dụng nhưng chỉ được dùng ở phía Local, khi Publish phiên bản mới thì file này sẽ bị đè lên bởi file XML ở Server
    /// </summary>
    public class VersionAppLocal
    {
        /// <summary>
        /// Version Number
        /// </summary>
        public double number;

        /// <summary>
        /// Ngày cập nhật phiên bản
        /// </summary>
        public string dateModified;

        /// <summary>
        /// Nội dung thay đổi
        /// </summary>
        public string changes;

        /// <summary>
        /// Đây có phải sau khi update phiên bản mới
        /// </summary>
        public bool runFirstAfterUpdate;
    }
}
