using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmChaNghiChamCon (implemented by dmChaNghiChamConService).
    /// </summary>
    public interface IdmChaNghiChamConService : IBaseDmService<dmChaNghiChamCon, string>
    {
    }
}
