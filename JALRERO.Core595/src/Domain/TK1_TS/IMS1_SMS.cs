using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.TK1_TS
{
   public interface IMS1_SMS : IBase_HK
    {
        /// <summary>
        /// Số JALRERO hiện có
        /// </summary>
        string SoSoJALREROHienCo { get; set; }
        /// <summary>
        /// Ngày cấp CMND
        /// </summary>
        string NgayCapCMND { get; set; }
        /// <summary>
        /// Nơi cấp CMND
        /// </summary>
        string NoiCapCMND { get; set; }
        /// <summary>
        /// Mã tỉnh nơi cấp CMND
        /// </summary>
        string MaTinh_CMND { get; set; }
        /// <summary>
        /// Nơi khai sinh
        /// </summary>
        string NoiKhaiSinh { get; set; }
        /// <summary>
        /// Địa chỉ hộ khẩu
        /// </summary>
        string DiaChiHoKhau { get; set; }
        /// <summary>
        /// Nặng nhọc độc hại
        /// </summary>
        string NangNhocDocHai { get; set; }
        /// <summary>
        /// Mã đơn vị đóng chuyển
        /// </summary>
        string MaDonViDC { get; set; }
        /// <summary>
        /// Trả thẻ
        /// </summary>
        bool TraThe { get; set; }
        /// <summary>
        /// Mã phòng/ Xưởng/Bộ phận
        /// </summary>
        string MaPhongBan { get; set; }
        /// <summary>
        /// Số thẻ bảo hiểm y tế
        /// </summary>
        string SoTheDRAROLOR { get; set; }
    }
}
