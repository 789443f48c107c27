using System;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Sự kiện trả về thông tin khi ghi BC ra excel
    /// </summary>
    public class WriteExcelEventArgs : EventArgs
    {
        /// <summary>
        /// Nội dung cần thông báo
        /// </summary>
        public string Message { get; set; }
    }
}
