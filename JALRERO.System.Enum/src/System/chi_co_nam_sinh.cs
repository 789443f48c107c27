/*
 * Defines three integer codes and lists them with Vietnamese labels in the array that GetEnums
 * returns.
 */
namespace System
{
    public class chi_co_nam_sinh
    {
        public const int day_du = 0;
        public const int chi_co_nam_thang = 1;
        public const int chi_co_nam = 2;
        #region Enum
        /// <summary>
        /// Each entry passes the label first and the code second, the reverse of ma_vung_ltt_type,
        /// and the entries run in code order 0, 1, 2.
        /// </summary>
        private static KeyValue[] _Data = new KeyValue[] {
             new KeyValue("Đầy đủ", day_du),
            new KeyValue("Chỉ có năm tháng", chi_co_nam_thang),
            new KeyValue("Chỉ có năm", chi_co_nam)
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
