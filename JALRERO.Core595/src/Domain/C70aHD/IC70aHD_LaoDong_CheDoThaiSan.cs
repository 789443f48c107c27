using JALRERO.Core595.Domain.C70aHD;

namespace JALRERO.Core595.Domain.C70aHD
{
    /// <summary>
    /// Thông tin thêm dành cho C70a Chế độ thai sản
    /// </summary>
    public interface IC70aHD_LaoDong_CheDoThaiSan:IBase_LaoDong_C70aHD
    {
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
        /// Điều kiện khám thai
        /// </summary>
        string DieuKienKhamThai { get; set; }
        /// <summary>
        /// Biện pháp kh hiệu quả
        /// </summary>
        string BienPhapKHHGD { get; set; }
        /// <summary>
        /// Tuổi thai
        /// </summary>
        string TuoiThai { get; set; }
        /// <summary>
        /// Điều kiện sinh con
        /// </summary>
        string DieuKienSinhCon { get; set; }
        /// <summary>
        /// Nghỉ dưỡng thai
        /// </summary>
        string NghiDuongThai { get; set; }
        /// <summary>
        /// Cha nghỉ chăm con
        /// </summary>
        string ChaNghiChamCon { get; set; }
        /// <summary>
        /// Ngày nhận nuôi
        /// </summary>
        string NgayNhanNuoi { get; set; }
        /// <summary>
        /// Ngày đi làm thực tế
        /// </summary>
        string NgayDiLamThucTe { get; set; }
        /// <summary>
        /// Ngày con chết
        /// </summary>
        string NgayConChet { get; set; }
        /// <summary>
        /// Số JALRERO người nuôi
        /// </summary>
        string SoBHXHNND { get; set; }
        /// <summary>
        /// phauThuatThai32
        /// </summary>
        string PhauThuatThai32 { get; set; }
        /// <summary>
        /// Số ngày đơn vị đề nghị
        /// </summary>
        int? SoNgayDonViDeNghi { get; set; }
        /// <summary>
        /// Ngày nghỉ tuần
        /// </summary>
        string NgayNghiTuan { get; set; }
    }
}
