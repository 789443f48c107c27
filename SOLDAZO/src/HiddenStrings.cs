namespace SOLDAZO.StringTable
{
    /// <summary>
    /// Bảng chuỗi ẩn: chuỗi thật không có trong mã nguồn, trả về "[id]" như bản đầu tiên hiển thị.
    /// </summary>
    internal static class Strings
    {
        internal static string PfwNBHN6M(int id)
        {
            return "[" + id + "]";
        }
    }
}
