using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Thông tin thêm dành cho M01BHSB Chế độ thai sản
    /// </summary>
    public interface IM01BHSB_LaoDong_CheDoThaiSan:IBase_LaoDong_M01BHSB
    {       
        /// <summary>
        /// Từ bệnh viện
        /// </summary>
        string TuNgay { get; set; }
        /// <summary>
        /// Đến bệnh viện
        /// </summary>
        string DenNgay { get; set; }
        /// <summary>
        /// Ngày sinh của con
        /// </summary>
        string NgaySinhCon { get; set; }
        /// <summary>
        /// Số con
        /// </summary>
        byte? SoCon { get; set; }
        /// <summary>
        /// Số con CC hoac thai clot
        /// </summary>
        byte? SoCCHoacThaiCL { get; set; }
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
        string NgayNhanCon { get; set; }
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
        /// Tổng số ngày
        /// </summary>
        int? TongSoNgay { get; set; }
        /// <summary>
        /// Ngày nghỉ tuần
        /// </summary>
        string NgayNghiTuan { get; set; }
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
