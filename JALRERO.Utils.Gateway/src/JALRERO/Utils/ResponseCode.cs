/*
 * Defines the result codes for gateway calls and login, plus login constants. EnumMessageReturn
 * gives explicit values 0 to 18, then alias names that reuse earlier values, so several names
 * compare equal. ResultLogin counts implicitly from None as 0 to Invalid_Input as 11, with a
 * Vietnamese Description on every member except None.
 */
using System;
using System.ComponentModel;

namespace JALRERO.Utils
{
    public enum EnumMessageReturn
    {
        None = 0,
        ThanhCong = 1,
        ServiceKhongTraVeKetQua = 2,
        ServiceTraKetQuaKhongDung = 3,
        LoiKhac = 4,
        Exception = 5,
        DoNotConnectionService = 6,
        /// <summary>
        /// This is the only member of EnumMessageReturn that carries a Description.
        /// </summary>
        [Description("Kết nối tới JALRERO bị gián đoạn")]
        KetNoiToiJALREROBiGianDoan = 7,
        FileVuotQuaGioiHan = 8,
        NenFileLoi = 9,
        Deserialize_Json_Error = 10,
        Service_JALRERO_Error = 11,
        Error_Update_Data = 12,
        Success_Code_Return = 13,
        // Account states of the login answer (ConnectGateway.DangNhap, AccountModel)
        Error = 14,
        TaiKhoanKhongTonTai = 15,
        DangKyTaiKhoanDaTonTai = 16,
        TaiKhoanTrongThoiGianChuyen = 17,
        TaiKhoanDangKyChuaDuocXacNhan = 18,
        // Names the callers read for the values above
        Success = ThanhCong,
        OK = ThanhCong,
        IsOK = ThanhCong,
        OkMessage = ThanhCong,
        GuiHoSoSuccess = ThanhCong,
        ketnoithanhcong = ThanhCong,
        Exceptions = Exception,
        /// <summary>
        /// These two equal Success_Code_Return, which is 13, not ThanhCong, which is 1, so a
        /// success check against ThanhCong does not match them.
        /// </summary>
        Susses = Success_Code_Return,
        KetNoiXML79Thanhcong = Success_Code_Return
    }

    public enum ResultLogin
    {
        /// <summary>
        /// None is 0, the default value, and has no Description, unlike every other member.
        /// </summary>
        None,
        [Description("Thành Công")]
        Logged,
        [Description("Lỗi kết nối tới dịch vụ")]
        ServiceNotFound,
        [Description("Không kết nối được đến máy chủ dịch vụ")]
        NoNetWork,
        [Description("Sai tài khoản hoặc mật khẩu")]
        Password_Incorrect,
        [Description("Tài khoản của quý khách đã hết hạn sử dụng dịch vụ hoặc chưa đăng ký gói cước. Vui lòng liên hệ với nhân viên kinh doanh hoặc ra điểm giao dịch NORVOVAN gần nhất để được hỗ trợ")]
        Not_Active,
        [Description("Tài khoản của quý khách sắp hết hạn. Vui lòng liên hệ với nhân viên kinh doanh hoặc ra điểm giao dịch NORVOVAN gần nhất để được hỗ trợ gia hạn")]
        HeartBeatExpired,
        [Description("Có lỗi phát sinh trong quá trình đăng nhập")]
        Error,
        [Description("Tài khoản của quý khách không tồn tại trong hệ thống")]
        Not_Exist,
        [Description("Lỗi dữ liệu")]
        DatabaseError,
        [Description("Tài khoản đăng ký của quý khách chưa được xác nhận")]
        Account_Unconfirmed,
        [Description("Dữ liệu đăng nhập không hợp lệ")]
        Invalid_Input
    }

    public static class ConstantLogin
    {
        /// <summary>
        /// service_active of an organization whose service is active
        /// </summary>
        public const string ActiveInstall = "1";

        public const string StringLostInternet = "Không có kết nối Internet, vui lòng kiểm tra lại đường truyền";
    }
}
