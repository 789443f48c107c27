namespace JALRERO.Core595.Base
{
    /// <summary>
    /// Thông tin cá nhân
    /// </summary>
    public interface IBase_HoTen
    {
        /// <summary>
        /// Họ tên
        /// </summary>
        string HoTen { get; set; }
    }
}
