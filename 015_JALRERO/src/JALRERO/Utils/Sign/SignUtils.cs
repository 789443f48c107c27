using System;
using System.ComponentModel;
using System.IO;
using System.Web.Script.Serialization;
using System.Security.Principal;

namespace JALRERO.Utils.Sign
{
    public enum SignMethod { Local =5, SignService = 6}
    public enum SignStateType
    {
        [Description("Bạn không có chứng thư nào được chọn")]
        CancelCert = -25,

        [Description("Ghi File SignService từ trong Resource gặp lỗi")]
        WriteSignServiceToResourceError = -24,

        [Description("File SignService không tồn tại")]
        FileSignServiceExists = -23,

        [Description("SignService ký lỗi")]
        SignServiceError = -22,
        [Description("Máy chưa được cài đặt .Net Framework 4")]
        DoNotInstall = -21,

        [Description("Bạn đã hủy bỏ thao tác ký sign service")]
        CancelSignService = -20,
        [Description("Ký số lỗi! Hệ điều hành isWindowsXP của bạn không hỗ trợ ký bằng SignService")]
        WindowsXP = -19,
        [Description("Không ký số bằng các hàm đã có! Khởi chạy SignService")]
        OpenSignService = -18,

        [Description("Không có danh sách được đưa vào ký số")]
        NotItems = -17,
        [Description("Lấy chuỗi hash lỗi")]
        HashFalse = -16,
        [Description("File không tồn tại")]
        FileExists = -15,
        [Description("Định dạng của file không được hỗ trợ")]
        ExtensionUnsupported = -14,
        [Description("Lỗi do đuôi file không đúng định dạng")]
        ExtensionNull = -13,
        [Description("Lỗi hàm verify")]
        VerifyException = -12,
        [Description("Không ký số được (Verify lỗi)")]
        VerifyFalse = -11,
        [Description("Không tìm thấy file tham số")]
        FileParamMissing = -10,
        [Description("Tham số không đúng")]
        InvalidParam = -9,
        [Description("Lỗi chuyển đổi tham số thành json")]
        DeserializerFail = -8,
        [Description("Không nhập mật khẩu")]
        ActionCancelled = -7,
        [Description("Chưa cắm token hoặc đã bị rút ra trong quá trình")]
        KeysetNotExist = -6,
        [Description("Lỗi do update Windows")]
        MethodAccessException = -5,
        [Description("Có lỗi trong quá trình ký: Exception")]
        OtherException = -4,
        [Description("Định dạng file chưa được hỗ trợ")]
        NotSupport = -3,
        [Description("Chưa cài Net Framwork 4")]
        NotInstallNet4 = -2,
        [Description("Lỗi thực thi SignService")]
        ProcessFail = -1,
        [Description("")]
        Success = 1,
        [Description("")]
        SuccessSignService = 2,
        [Description("")]
        SuccessVerify = 3,
        [Description("")]
        Done = 0
    }
}
