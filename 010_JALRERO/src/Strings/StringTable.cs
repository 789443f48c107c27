namespace rLG9L4WeiK8Bo69dgS
{
    /// <summary>
    /// Bảng chuỗi ẩn: chuỗi thật không có trong mã nguồn, trả về "[id]" như bản đầu tiên hiển thị.
    /// </summary>
    internal static class StringTable
    {
        internal static string rLGu9L4ei(int id)
        {
            return "[" + id + "]";
        }
    }
}
