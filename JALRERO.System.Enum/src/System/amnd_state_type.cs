namespace System
{
    /// <summary>
    /// Record activation states as one-letter strings; Database.amnd_state_type595 keeps the same
    /// pair as booleans.
    /// </summary>
    public class amnd_state_type
    {
        /// <summary>
        /// Kích hoạt
        /// </summary>
        public const string A = "A";
        /// <summary>
        /// Ngưng kích hoạt
        /// </summary>
        public const string I = "I";
    }
}
