using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmMaVung (implemented by dmMaVungService).
    /// </summary>
    public interface IdmMaVungService : IBaseDmService<dmMaVung, string>
    {
    }
}
