using JALRERO.Base;
using JALRERO.Core595.DanhMuc;
using System.Runtime.CompilerServices;
using JALRERO.Interfaces595;
using static JALRERO.Core.Constants.BaseConstConfig;

namespace JALRERO.Service595.Implements.dmWinform
{
    /// <summary>
    /// The implementation to dmMangThaiHo service layer
    /// </summary>
    public class dmMangThaiHoService : BaseDmServiceWinFormFileJson<dmMangThaiHo, string>, IdmMangThaiHoService
    {
    }
}
