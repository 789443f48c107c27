/*
 * Defines four two-digit string codes, each paired with a Vietnamese label in the array that
 * GetEnums returns.
 */
namespace System
{
    public class ma_vung_ltt_type
    {
        public const string V1 = "01";
        public const string V2 = "02";
        public const string V3 = "03";
        public const string V4 = "04";
        #region Enum
        /// <summary>
        /// The code comes first and the label second, and the entries run in order from V1 to V4.
        /// </summary>
        private static KeyValue[] _Data = new KeyValue[] {
             new KeyValue(V1, "Vùng I: Thành thị"),
            new KeyValue(V2, "Vùng II: Nông thôn"),
            new KeyValue(V3, "Vùng III: Miền núi, hải đảo"),
            new KeyValue(V4, "Vùng IV: Đặc biệt khó khăn")
        };
        /// <summary>
        /// Return the associated enums
        /// </summary>
        public static KeyValue[] GetEnums()
        {
            // Every call returns the same static array, so a change one caller makes to it is seen
            // by all later callers.
            return _Data;
        }
        #endregion Enum
    }
}
