using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmDieuKienLamViec (implemented by dmDieuKienLamViecService).
    /// </summary>
    public interface IdmDieuKienLamViecService : IBaseDmService<dmDieuKienLamViec, string>
    {
    }
}
