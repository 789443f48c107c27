using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmMucHuongDRAROLOR (implemented by dmMuchuongDRAROLORService).
    /// </summary>
    public interface IdmMucHuongDRAROLORService : IBaseDmService<dmMucHuongDRAROLOR, string>
    {
    }
}
