namespace System
{
    /// <summary>
    /// Salary is worked out either by coefficient or by wage amount.
    /// </summary>
    public class tinh_luong_type
    {
        /// <summary>
        /// Tinh theo he so/so thang L
        /// </summary>
        public const string HESO = "HESO";
        /// <summary>
        /// Tinh theo muc luong
        /// </summary>
        public const string MUCLUONG = "MUCLUONG";
        #region Enum
        /// <summary>
        /// Label is the key and the code the value, as in chi_co_nam_sinh.
        /// </summary>
        private static KeyValue[] _Data = new KeyValue[] {
            new KeyValue("Hệ số", HESO), 
            new KeyValue("Mức lương", MUCLUONG)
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
