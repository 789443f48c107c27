/*
 * Defines two enumerations: how a signature is produced, and the status codes a signing or
 * verification step can report. Each SignStateType member carries a DescriptionAttribute with a
 * user-facing message, so a caller that reads the attribute by reflection can turn a code into
 * text. Failures are negative, successes are positive and Done is zero. The second block adds
 * alias names that reuse earlier values, plus a few codes of its own.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web.Script.Serialization;
using System.Security.Principal;

namespace JALRERO.Utils.Sign
{
    /// <summary>
    /// USE_PROCESS_SIGN is an alias, not a third method: it holds 6, so it compares equal to
    /// SignService, and a switch cannot have case labels for both.
    /// </summary>
    public enum SignMethod { Local =5, SignService = 6, USE_PROCESS_SIGN = SignService }
    /// <summary>
    /// Many members share a value, so converting an integer back to this enum, or calling ToString
    /// on it, yields only one of the names for that value. The Description read through that name
    /// may differ from the one on its alias; for example, -1 can surface as ProcessFail or BEGIN.
    /// </summary>
    public enum SignStateType
    {
        /// <summary>
        /// The first block counts down from -25 to -1 without gaps, which keeps each of these codes
        /// distinct.
        /// </summary>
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
        /// <summary>
        /// Done is 0, so it is also the value of default(SignStateType) and of any unassigned field
        /// of this type.
        /// </summary>
        [Description("")]
        Done = 0,

        // Trạng thái dùng bởi chương trình ký ngoài tiến trình (SignCommandRunner) và SignUtil của ứng dụng chính
        [Description("")]
        OK = Success,
        /// <summary>
        /// Aliases such as SignSuccess add no new code: a value received as 2 matches
        /// SuccessSignService and SignSuccess alike.
        /// </summary>
        [Description("")]
        SignSuccess = SuccessSignService,
        [Description("")]
        VERIFY_SUCCESS = SuccessVerify,
        /// <summary>
        /// BEGIN takes the value of ProcessFail (-1), so a state still set to BEGIN cannot be told
        /// apart from a ProcessFail result by comparison.
        /// </summary>
        [Description("Bắt đầu ký")]
        BEGIN = ProcessFail,
        [Description("Không tìm thấy chứng thư số")]
        CERT_NOT_FOUND = CancelCert,
        /// <summary>
        /// CERT_INVALID and CERT_NOT_USE_SIGN extend the negative range past -25 with values that
        /// no other member uses.
        /// </summary>
        [Description("Chứng thư số không còn hiệu lực hoặc đã hết hạn")]
        CERT_INVALID = -26,
        [Description("Chứng thư số không được dùng để ký số")]
        CERT_NOT_USE_SIGN = -27,
        [Description("Có lỗi trong quá trình ký")]
        ERROR_SIGN_PDF_UNKNOW = OtherException,
        [Description("Lỗi do phiên bản .Net Framework")]
        ERROR_SIGN_NET_FRAMEWORK = MethodAccessException,
        [Description("Tham số không đúng")]
        ERROR_InvalidParam = InvalidParam,
        [Description("Không xác định được định dạng file để kiểm tra chữ ký")]
        NOT_VERIFY = ExtensionNull,
        [Description("Chữ ký không hợp lệ")]
        ERROR_UNKNOW = VerifyFalse,
        [Description("Định dạng của file không được hỗ trợ")]
        INVALID_INPUT = ExtensionUnsupported,
        [Description("Lỗi hàm verify")]
        ERROR_VERIFY_UNKNOW = VerifyException,
        [Description("Không có dữ liệu để ký")]
        No_Data_To_Sign = NotItems,
        [Description("Không ký được trong chương trình, chuyển sang ký bằng SignService")]
        Could_Not_Sign_Inside = OpenSignService,
        [Description("Hệ điều hành chưa cài đặt .Net Framework 4")]
        CURRENT_OS_DONT_INSTALL_NET4 = DoNotInstall,
        [Description("Bạn đã hủy bỏ thao tác ký")]
        Canceled_By_User = CancelSignService,
        [Description("Chưa cài Net Framework 4")]
        NO_NET4 = NotInstallNet4,
        [Description("File SignService không tồn tại")]
        Could_Not_Find_SignUtil_Outside = FileSignServiceExists,
        /// <summary>
        /// -30 is a new code; no member here is assigned -28 or -29.
        /// </summary>
        [Description("SignService trả về giá trị không xác định")]
        UNKOWN_SIGN_VALUE = -30,
        [Description("Lỗi thực thi SignService")]
        CALL_SIGNUTIL_OUTSIDE_ERROR = SignServiceError,
        [Description("Lỗi do đuôi file không đúng định dạng")]
        NO_FILE_EXTENSION = ExtensionNull,
        [Description("File không tồn tại")]
        NO_FILE_SRC = FileExists,
        /// <summary>
        /// -31 to -33 continue the new, unaliased codes for certificate content, network and expiry
        /// failures.
        /// </summary>
        [Description("Chứng thư số của người dùng không hợp lệ")]
        INVALID_USERTOKEN_CERT_CONTENT = -31,
        [Description("Lỗi kết nối mạng")]
        NETWORK_PROBLEM = -32,
        [Description("Chứng thư số đã hết thời hạn sử dụng")]
        NO_DAYS_TO_USE = -33,
        /// <summary>
        /// INVALID_SIGNATURE and ERROR_UNKNOW both alias VerifyFalse (-11), so three names map to
        /// the same code.
        /// </summary>
        [Description("Chữ ký không hợp lệ")]
        INVALID_SIGNATURE = VerifyFalse,
        [Description("Định dạng file chưa được hỗ trợ")]
        UNKNOWN_FILE_EXTENSION = NotSupport,
        [Description("Lỗi hàm verify")]
        CALL_VERIFY_INSIDE_ERROR = VerifyException
    }
}
