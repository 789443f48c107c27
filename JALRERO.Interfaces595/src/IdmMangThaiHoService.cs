using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmMangThaiHo (implemented by dmMangThaiHoService).
    /// </summary>
    public interface IdmMangThaiHoService : IBaseDmService<dmMangThaiHo, string>
    {
    }
}
