using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmPhauThuatThai32 (implemented by dmPhauThuatThai32Service).
    /// </summary>
    public interface IdmPhauThuatThai32Service : IBaseDmService<dmPhauThuatThai32, string>
    {
    }
}
