using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmQuocGia (implemented by dmQuocGiaService).
    /// </summary>
    public interface IdmQuocGiaService : IBaseDmService<dmQuocGia, string>
    {
    }
}
