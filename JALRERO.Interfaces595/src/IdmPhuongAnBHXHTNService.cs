using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmPhuongAnBHXHTN (implemented by dmPhuongAnBHXHTNService).
    /// </summary>
    public interface IdmPhuongAnBHXHTNService : IBaseDmService<dmPhuongAnBHXHTN, string>
    {
    }
}
