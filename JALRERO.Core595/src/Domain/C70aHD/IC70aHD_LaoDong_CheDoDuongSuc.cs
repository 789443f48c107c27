using JALRERO.Core595.Domain.C70aHD;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Thông tin thêm dành cho C70a Chế độ dưỡng sức
    /// </summary>
    public interface IC70aHD_LaoDong_CheDoDuongSuc:IBase_LaoDong_C70aHD
    {
        /// <summary>
        /// Ngày giám định
        /// </summary>
        string NgayGiamDinh { get; set; }
        /// <summary>
        /// Tỷ lệ suy giảm
        /// </summary>
        int? TyLeSuyGiam { get; set; }
        /// <summary>
        /// Số ngày đơn vị đề nghị
        /// </summary>
        int? SoNgayDonViDeNghi { get; set; }
        /// <summary>
        /// Từ ngày đơn vị đề nghị
        /// </summary>
        string TuNgayDonViDeNghi { get; set; }
    }
}
