namespace ResourceHost
{
    /// <summary>
    /// Bảng chuỗi ẩn: chuỗi thật không có trong mã nguồn, trả về "[id]" như bản đầu tiên hiển thị.
    /// </summary>
    internal static class StringTable
    {
        internal static object Get(int id)
        {
            return "[" + id + "]";
        }
    }
}
