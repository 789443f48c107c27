using JALRERO.Core595.Domain.C70aHD;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Thông tin thêm dành cho C70a Chế độ ốm đau
    /// </summary>
    public interface IC70aHD_LaoDong_CheDoOmDau:IBase_LaoDong_C70aHD
    {
        /// <summary>
        /// Tuyến bệnh viện
        /// </summary>
        string TuyenBenhVien { get; set; }
        /// <summary>
        /// Từ ngày bệnh viện
        /// </summary>
        string TuNgayBacSi { get; set; }
        /// <summary>
        /// Đến ngày bệnh viện
        /// </summary>
        string DenNgayBacSi { get; set; }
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
        /// Số ngày đơn vị đề nghị
        /// </summary>
        int? SoNgayDonViDeNghi { get; set; }
        /// <summary>
        /// Ngày nghỉ tuần
        /// </summary>
        string NgayNghiTuan { get; set; }
        /// <summary>
        /// Điều kiện lao động
        /// </summary>
        string DieuKienLamViec { get; set; }
    }
}
