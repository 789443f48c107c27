using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmNghiDuongThai (implemented by dmNghiDuongThaiService).
    /// </summary>
    public interface IdmNghiDuongThaiService : IBaseDmService<dmNghiDuongThai, string>
    {
    }
}
