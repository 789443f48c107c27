namespace System
{
    /// <summary>
    /// Import result flags as strings: success is "1" and failure "0".
    /// </summary>
    public class data_import_state
    {
        /// <summary>
        /// Thành công
        /// </summary>
        public const string SUCCESS = "1";
        /// <summary>
        /// Thất bại
        /// </summary>
        public const string FAIL = "0";
    }
}
