using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmDieuKienKhamThai (implemented by dmDieuKienKhamThaiService).
    /// </summary>
    public interface IdmDieuKienKhamThaiService : IBaseDmService<dmDieuKienKhamThai, string>
    {
    }
}
