using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmPhuongAnDRAROLOR (implemented by dmPhuongAnDRAROLORService).
    /// </summary>
    public interface IdmPhuongAnDRAROLORService : IBaseDmService<dmPhuongAnDRAROLOR, string>
    {
    }
}
