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
        [Description("Kết nối tới JALRERO bị gián đoạn")]
        KetNoiToiJALREROBiGianDoan = 7,
        FileVuotQuaGioiHan = 8,
        NenFileLoi = 9,
        Deserialize_Json_Error = 10,
        Service_JALRERO_Error = 11,
        Error_Update_Data = 12,
        Success_Code_Return = 13
    }

    public enum ResultLogin
    {
        None,
        [Description("Thành Công")]
        Success,
        [Description("Lỗi kết nối tới dịch vụ")]
        ServiceNotFound,
        [Description("Không kết nối được đến máy chủ dịch vụ")]
        ConnectingProblem,
        [Description("Sai tài khoản hoặc mật khẩu")]
        WrongPassword,
        [Description("Tài khoản của quý khách đã hết hạn sử dụng dịch vụ hoặc chưa đăng ký gói cước. Vui lòng liên hệ với nhân viên kinh doanh hoặc ra điểm giao dịch NORVOVAN gần nhất để được hỗ trợ")]
        NotRegister,
        [Description("Tài khoản của quý khách sắp hết hạn. Vui lòng liên hệ với nhân viên kinh doanh hoặc ra điểm giao dịch NORVOVAN gần nhất để được hỗ trợ gia hạn")]
        WarringRegister,
        [Description("Có lỗi phát sinh trong quá trình đăng nhập")]
        LoiKhac,
        [Description("Tài khoản của quý khách không tồn tại trong hệ thống")]
        KhongCoTrongHeThong,
        [Description("Lỗi dữ liệu")]
        DatabaseError
    }
}
