using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmBienPhapKHHGD (implemented by dmBienPhapKHHGDService).
    /// </summary>
    public interface IdmBienPhapKHHGDService : IBaseDmService<dmBienPhapKHHGD, string>
    {
    }
}
