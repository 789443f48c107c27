namespace JALRERO.Core595.Base
{
    /// <summary>
    /// Thông tin nơi ở hiện tại
    /// </summary>
    public interface IBase_NN
    {
        /// <summary>
        /// Mã Tỉnh Nơi ở hiện tại
        /// </summary>
        string Matinh_NN { get; set; }

        /// <summary>
        /// Mã Huyện Nơi ở hiện tại
        /// </summary>
        string Mahuyen_NN { get; set; }
        
        /// <summary>
        /// Mã Xã Nơi ở hiện tại
        /// </summary>
        string Maxa_NN { get; set; }
    }
}
