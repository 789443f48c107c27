/*
 * Defines eight two-letter reason codes and pairs each with a Vietnamese description in a single
 * array that GetEnums returns, sorted in alphabetical code order.
 */
namespace System
{
    public class phuong_an_D05TS
    {
        public const string DC = "DC";
        public const string DL = "DL";
        public const string DT = "DT";
        public const string GB = "GB";
        public const string GC = "GC";
        public const string GD = "GD";
        public const string GH = "GH";
        public const string TM = "TM";
        #region Enum
        /// <summary>
        /// The code comes first and the description second, as in ma_vung_ltt_type. A new code
        /// needs both a new constant and a new entry here, or GetEnums will not list it.
        /// </summary>
        private static KeyValue[] _Data = new KeyValue[] {
            new KeyValue(DC, "Đề nghị điều chỉnh sai"),
            new KeyValue(DL, "Thẻ bị lộ, mờ, rách nát dập, bẩn nhưng vẫn sử dụng được"),
            new KeyValue(DT, "Đề nghị điều chỉnh thông tin trên thẻ hoặc vì lý do khác"),
            new KeyValue(GB, "Thẻ DRAROLOR giảm chất lượng buộc phải thu hồi"),
            new KeyValue(GC, "Giấy chứng minh nhân dân hoặc Căn cước"),
            new KeyValue(GD, "Giấy xuất ngũ tạm thời hoặc bản sao giấy xuất ngũ tạm thời để cấp Thẻ DRAROLOR 24 tháng"),
            new KeyValue(GH, "Giấy khai sinh (bản sao hoặc bản trích lục)"),
            new KeyValue(TM, "Quyết định tiếp nhận hoặc thuyên chuyển công tác mới")
        };
        /// <summary>
        /// Return the associated enums
        /// </summary>
        public static KeyValue[] GetEnums()
        {
            // The same static array is returned each time, so a change made by one caller is seen
            // by every other.
            return _Data;
        }
        #endregion Enum
    }
}
