namespace System
{
    /// <summary>
    /// Batch states stored as integers 1 to 5. A failed send (4) is numbered below completion (5),
    /// so a higher value does not mean a better result.
    /// </summary>
    public class trang_thai_dot
    {
        /// <summary>
        /// Đang lập
        /// </summary>
        public const int DangLap = 1;
        /// <summary>
        /// Đã gửi
        /// </summary>
        public const int DaGui = 2;
        /// <summary>
        /// Gửi sang đến JALRERO
        /// </summary>
        public const int GuiSangDenJALRERO = 3;
        /// <summary>
        /// Gửi thất bại
        /// </summary>
        public const int GuiLoi = 4;
        /// <summary>
        /// Hoàn tất
        /// </summary>
        public const int HoanTat = 5;
    }
}
