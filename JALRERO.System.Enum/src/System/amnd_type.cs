namespace System
{
    /// <summary>
    /// Edit types stored as strings. Delete is "5" here but 4 in Database.amnd_type595.
    /// </summary>
    public class amnd_type
    {
        /// <summary>
        /// thêm mới
        /// </summary>
        public const string Insert = "1";
        /// <summary>
        /// điều chỉnh
        /// </summary>
        public const string Update = "3";
        /// <summary>
        /// xóa
        /// </summary>
        public const string Delete = "5";
    }
}
