using System.Collections.Generic;

namespace System
{
    public class VersionApp
    {
        /// <summary>
        /// Version Number
        /// </summary>
        public double number;

        /// <summary>
        /// Địa chỉ Url tải file update
        /// </summary>
        public string linkUrl;

        /// <summary>
        /// Tên file tải
        /// </summary>
        public List<string> fileName;

        /// <summary>
        /// Ngày cập nhật phiên bản
        /// </summary>
        public string dateModified;

        /// <summary>
        /// Nội dung thay đổi
        /// </summary>
        public string changes;
    }
}
