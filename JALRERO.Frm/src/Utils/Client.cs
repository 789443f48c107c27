using DataObject;
using JALRERO.Utils;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Gửi thông tin đơn vị lên cổng giao dịch
    /// </summary>
    public static class Client
    {
        /// <summary>
        /// Cập nhật thông tin đơn vị (mã đơn vị, cơ quan BHXH quản lý) trên cổng bằng tài khoản đang đăng nhập;
        /// đúng khi cổng nhận
        /// </summary>
        public static bool CheckMaCQBHXH(OrganizationBase organization, string maDonViQuanLy, string connectId)
        {
            organization.to_chuc_id = connectId;
            organization.agency_code = maDonViQuanLy;
            return ConnectGateway.CapNhatThongTinTaiKhoan(organization, CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa);
        }
    }
}
