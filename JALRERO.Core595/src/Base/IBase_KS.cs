namespace JALRERO.Core595.Base
{
    /// <summary>
    /// Thông tin khai sinh
    /// </summary>
    public interface IBase_KS
    {
        /// <summary>
        /// Mã Tỉnh Nơi Khai sinh
        /// </summary>
        string Matinh_KS { get; set; }

        /// <summary>
        /// Mã Huyện Nơi Khai sinh
        /// </summary>
        string Mahuyen_KS { get; set; }
        
        /// <summary>
        /// Mã Xã Nơi Khai sinh
        /// </summary>
        string Maxa_KS { get; set; }
    }
}
