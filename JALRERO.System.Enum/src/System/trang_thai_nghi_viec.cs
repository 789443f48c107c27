/*
 * Defines five string codes, each tagged with a DescriptionAttribute that holds a Vietnamese
 * label, which reflection over the const fields can read.
 */
using System.ComponentModel;
namespace System
{
    public class trang_thai_nghi_viec
    {
        [Description("Nghỉ hẳn")]
        public const string NGHI_HAN = "nghi_han";
        [Description("Hưu trí")]
        public const string HUU_TRI = "huu_tri";
        [Description("Thai sản")]
        public const string THAI_SAN = "thai_san";
        [Description("Ốm đau")]
        public const string OM_DAU = "om_dau";
        [Description("Không lương")]
        public const string KHONG_LUONG = "khong_luong";
    }
}
