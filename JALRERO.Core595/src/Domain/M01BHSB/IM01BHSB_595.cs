using JALRERO.Core595.Base;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Mẫu M01BHSB
    /// </summary>
    public interface IM01BHSB_595 : IM01BHSB_LaoDong_CheDoDuongSuc, IBase_LaoDong_M01BHSB, IM01BHSB_LaoDong_CheDoThaiSan, IM01BHSB_LaoDong_CheDoOmDau, IBase_CheDo_DieuChinh_M01BHSB
    {
        /// <summary>
        /// Tên Hình thức nhận
        /// </summary>
        string TenHinhThucNhan { get; set; }
    }
}
