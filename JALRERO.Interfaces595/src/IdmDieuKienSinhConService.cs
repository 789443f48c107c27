using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmDieuKienSinhCon (implemented by dmDieuKienSinhConService).
    /// </summary>
    public interface IdmDieuKienSinhConService : IBaseDmService<dmDieuKienSinhCon, string>
    {
    }
}
