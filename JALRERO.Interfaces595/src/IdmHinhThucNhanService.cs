using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmHinhThucNhan (implemented by dmHinhThucNhanService).
    /// </summary>
    public interface IdmHinhThucNhanService : IBaseDmService<dmHinhThucNhan, string>
    {
    }
}
