namespace JALRERO.Core595.Base
{
    /// <summary>
    /// Thông tin hộ khẩu
    /// </summary>
    public interface IBase_HK
    {
        /// <summary>
        /// Mã Tỉnh Thường trú
        /// </summary>
        string Matinh_HK { get; set; }

        /// <summary>
        /// Mã Huyện Thường trú
        /// </summary>
        string Mahuyen_HK { get; set; }
        
        /// <summary>
        /// Mã Xã Thường trú
        /// </summary>
        string Maxa_HK { get; set; }
    }
}
