/*
 * Numbers result codes from 1 to 7, each with a Vietnamese Description text. Numbering starts at
 * 1, so default(EMessage) and an unset field hold 0, which matches no member.
 */
using System;
using System.ComponentModel;

namespace JALRERO.Utils.C12
{
    public enum EMessage
    {
        [Description("Thành Công")]
        ThanhCong = 1,
        [Description("Thiếu tham số đầu vào")]
        ThieuThamSo,
        [Description("Lỗi Exception")]
        Exception,
        [Description("Không có dữ liệu")]
        KhongCoDuLieu,
        [Description("Tên hàm không đúng")]
        KhongDungMethod,
        [Description("Tham số truyền vào không chuyển được dữ liệu")]
        KhongDungDinhDang,
        [Description("Dữ liệu trả về không dúng cấu trúc")]
        DuLieuTraVeSaiCauTruc
    }
}
