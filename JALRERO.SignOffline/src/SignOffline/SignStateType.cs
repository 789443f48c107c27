/*
 * Signing outcome codes, each with a Description attribute carrying its message; failures use
 * negative values from -10 to -1, while 0, 1 and 2 have empty descriptions.
 */
using System;
using System.ComponentModel;

namespace JALRERO.SignOffline
{
    public enum SignStateType
    {
        [Description("Không tìm thấy file tham số")]FileParamMissing = -10,
        [Description("Tham số không đúng")]InvalidParam = -9,
        [Description("Lỗi parse tham số")]DeserializerFail =-8,
        [Description("Không nhập mật khẩu")]ActionCancelled = -7,
        [Description("Chưa cắm token hoặc đã bị rút ra trong quá trình")]KeysetNotExist=-6,
        [Description("Lỗi do update Windows")]MethodAccessException=-5,
        [Description("Lỗi không xác định (xem log)")]OtherException=-4,        
        [Description("Định dạng file chưa được hỗ trợ")]NotSupport=-3,
        [Description("Chưa cài Net Framwork 4")]NotInstallNet4=-2,
        [Description("Lỗi thực thi SignService")]ProcessFail = -1,
        /// <summary>
        /// Values are explicit, so Done is 0 though listed after Success, and reordering members
        /// does not change any stored number.
        /// </summary>
        [Description("")]    Success =1,
        [Description("")]Done = 0,
        [Description("")]SuccessSignService = 2,        
    }
}
