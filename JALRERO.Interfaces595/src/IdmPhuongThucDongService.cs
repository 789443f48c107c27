using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmPhuongThucDong (implemented by dmPhuongThucDongService).
    /// </summary>
    public interface IdmPhuongThucDongService : IBaseDmService<dmPhuongThucDong, string>
    {
    }
}
