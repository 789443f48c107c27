namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Thông Tin model thủ tục
    /// </summary>
    public interface IThuTuc
    {
        string maHienThi { get; set; }
        /// <summary>
        /// Mã thủ tục
        /// </summary>
        string maThuTuc { get; set; }
        /// <summary>
        /// Tên thủ tục
        /// </summary>
        string tenThuTuc { get; set; }
        /// <summary>
        /// Đường dẫn icon
        /// </summary>
        string urlIcon { get; set; }
        string loai { get; set; }
        bool chon { get; set; }
    }
}
