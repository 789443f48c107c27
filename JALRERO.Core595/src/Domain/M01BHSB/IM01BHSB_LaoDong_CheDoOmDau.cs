using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Thông tin thêm dành cho M01BHSB Chế độ ốm đau
    /// </summary>
    public interface IM01BHSB_LaoDong_CheDoOmDau:IBase_LaoDong_M01BHSB
    {
        /// <summary>
        /// Tuyến bệnh viện
        /// </summary>
        string TuyenBenhVien { get; set; }
        /// <summary>
        /// Từ bệnh viện
        /// </summary>
        string TuNgay { get; set; }
        /// <summary>
        /// Đến bệnh viện
        /// </summary>
        string DenNgay { get; set; }
        /// <summary>
        /// Từ ngày đơn vị
        /// </summary>
        string TuNgayDonVi { get; set; }
        /// <summary>
        /// Ngày sinh của con
        /// </summary>
        string NgaySinhCon { get; set; }
        /// <summary>
        /// Số con
        /// </summary>
        byte? SoCon { get; set; }
        /// <summary>
        /// Mã bệnh dài ngày
        /// </summary>
        string MaBenhDaiNgay { get; set; }
        /// <summary>
        /// Tổng số ngày
        /// </summary>
        int? TongSoNgay { get; set; }
        /// <summary>
        /// Ngày nghỉ tuần
        /// </summary>
        string NgayNghiTuan { get; set; }
        /// <summary>
        /// Điều kiện lao động
        /// </summary>
        string DieuKienLamViec { get; set; }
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
