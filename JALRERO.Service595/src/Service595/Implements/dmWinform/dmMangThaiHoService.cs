using JALRERO.Core595.DanhMuc;
using System.Runtime.CompilerServices;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    /// <summary>
    /// The implementation to dmMangThaiHo service layer
    /// </summary>
    public class dmMangThaiHoService : BaseDmServiceWinFormFileJson<dmMangThaiHo, string>, IdmMangThaiHoService
    {
    }
}
