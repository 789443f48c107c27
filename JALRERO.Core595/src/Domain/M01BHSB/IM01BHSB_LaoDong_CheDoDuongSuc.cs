using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Thông tin thêm dành cho M01BHSB Chế độ dưỡng sức
    /// </summary>
    public interface IM01BHSB_LaoDong_CheDoDuongSuc:IBase_LaoDong_M01BHSB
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
        /// Tổng số ngày
        /// </summary>
        int? TongSoNgay { get; set; }
        /// <summary>
        /// Từ ngày đơn vị
        /// </summary>
        string TuNgayDonVi { get; set; }
        /// <summary>
        /// Bổ sung đợt
        /// </summary>
        string DotBoSung { get; set; }
        /// <summary>
        /// Nguyên nhân duyệt sai
        /// </summary>
        string DuyetSai { get; set; }
    }
}
