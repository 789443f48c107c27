/*
 * Holds four fixed status strings as constants, so they are compared and shown as these exact
 * texts.
 */
namespace JALRERO.Core595.Domain
{
    public class TrangThaiDot
    {
        public const string DangSoanThao = "Đang soạn thảo...";
        public const string DaKyGui = "Đã ký - gửi";
        public const string DaCoDuLieu = "Đã có dữ liệu";
        public const string DangGhiTam = "Đang ghi tạm dữ liệu";
    }
}
