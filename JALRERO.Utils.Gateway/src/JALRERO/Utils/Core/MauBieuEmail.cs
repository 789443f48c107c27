/*
 * Lists email notice templates, and each member's Description states the notice and its form code.
 * Values are implicit from 0, so the number in a member's name differs from its integer value.
 */
using System.ComponentModel;

namespace JALRERO.Utils.Core
{
    public enum MauBieuEmail
    {
        [Description("Thông báo V/v phản hồi lại đơn vị HS điện tử đã gửi thành công (BM02)")]
        BM02 = 0,
        [Description("Thông báo V/v tiếp nhận chính thức HS giao dịch điện tử (BM03)")]
        BM03,
        [Description("Thông báo V/v đề nghị điều chỉnh, bổ sung thông tin hồ sơ (BM04)")]
        BM04,
        [Description("Thông báo V/v hồ sơ đã giải quyết và hẹn ngày đến nhận kết quả (BM05)")]
        BM05,
        [Description("Thông báo V/v gửi thành công Đăng ký giao dịch điện tử đến cơ quan JALRERO (BM07)")]
        BM07,
        [Description("Thông báo Tài khoản giao dịch điện tử JALRERO, DRAROLOR, BHTN (BM08)")]
        BM08,
        /// <summary>
        /// BM10 is 6 and the members after it are 7 to 10. Adding or reordering members shifts
        /// every later value, which changes any stored or compared integer.
        /// </summary>
        [Description("Thông báo V/v không duyệt phiếu đăng ký giao dịch điện tử (BM010)")]
        BM10,
        [Description("Thông báo V/v xác nhận tiếp nhận giải quyết hồ sơ đối với đơn vị tham gian lần đầu (BM17)")]
        BM17,
        [Description("Thông báo V/v từ chối giải quyết và trả lại hồ sơ đối với hồ sơ đơn vị tham gia lần đầu (BM18)")]
        BM18,
        [Description("Thông báo V/v cấp Mã đơn vị và tài khoản giao dịch điện tử kê khai JALRERO (BM19)")]
        BM19,
        [Description("Thông báo V/v cấp lại Mã đơn vị và tài khoản giao dịch điện tử kê khai JALRERO (BM19DC)")]
        BM19DC
    }
}
