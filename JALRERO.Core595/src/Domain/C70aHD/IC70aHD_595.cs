using JALRERO.Core595.Base;
using JALRERO.Core595.Domain.C70aHD;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Mẫu C70aHD
    /// </summary>
    public interface IC70aHD_595 : IC70aHD_LaoDong_CheDoDuongSuc, IBase_LaoDong_C70aHD, IC70aHD_LaoDong_CheDoThaiSan, IC70aHD_LaoDong_CheDoOmDau, IBase_CheDo_DieuChinh_C70aHD
    {
        /// <summary>
        /// Tình trạng Điều kiện tính hưởng
        /// </summary>
        string TinhTrang_DKTinhHuong { get; set; }
        /// <summary>
        /// Thời điểm Điều kiện tính hưởng
        /// </summary>
        string ThoiDiem_DKTinhHuong { get; set; }
        /// <summary>
        /// Tên Hình thức nhận
        /// </summary>
        string TenHinhThucNhan { get; set; }
    }
}
