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

        /// <summary>The rows being written (D05-TS passes them on to its own listeners).</summary>
        public object Objects { get; set; }
    }
}
