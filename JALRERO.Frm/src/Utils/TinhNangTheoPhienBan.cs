using System.Configuration;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Chức năng có mã theo phiên bản chương trình
    /// </summary>
    public enum FunctionId
    {
        XU_LY_KY_HO_SO_DIEN_TU595
    }

    /// <summary>
    /// Mã chức năng của phiên bản đang chạy: appSetting có khóa là tên chức năng; không khai báo thì rỗng.
    /// </summary>
    public static class TinhNangTheoPhienBan
    {
        public static string GetMaChucNang(FunctionId functionId)
        {
            return ConfigurationManager.AppSettings[functionId.ToString()] ?? "";
        }
    }
}
