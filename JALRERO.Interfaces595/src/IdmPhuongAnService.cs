using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmPhuongAn (implemented by dmPhuongAnService).
    /// </summary>
    public interface IdmPhuongAnService : IBaseDmService<dmPhuongAn, string>
    {
    }
}
