using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmQuanHe (implemented by dmQuanHeService).
    /// </summary>
    public interface IdmQuanHeService : IBaseDmService<dmQuanHe, string>
    {
    }
}
