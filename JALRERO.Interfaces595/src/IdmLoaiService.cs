using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmLoai (implemented by dmLoaiService).
    /// </summary>
    public interface IdmLoaiService : IBaseDmService<dmLoai, string>
    {
    }
}
