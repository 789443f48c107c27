/*
 * Defines the codes K1 to K3 plus an empty-string value, and GetEnums offers all four, each paired
 * with itself.
 */
namespace System
{
    public class ma_vung_ss_type
    {
        public const string K1 = "K1";
        public const string K2 = "K2";
        public const string K3 = "K3";
        public const string Null = "";
        #region Enum
        /// <summary>
        /// The fourth entry uses a literal empty string, which has the same value as Null, so the
        /// empty code is listed last.
        /// </summary>
        private static KeyValue[] _Data = new KeyValue[] {
             new KeyValue(K1, K1),
            new KeyValue(K2, K2),
            new KeyValue(K3, K3),
            new KeyValue("", ""),
        };
        /// <summary>
        /// Return the associated enums
        /// </summary>
        public static KeyValue[] GetEnums()
        {
            return _Data;
        }
        #endregion Enum
    }
}
