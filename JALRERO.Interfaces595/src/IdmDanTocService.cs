using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmDanToc (implemented by dmDanTocService).
    /// </summary>
    public interface IdmDanTocService : IBaseDmService<dmDanToc, string>
    {
    }
}
