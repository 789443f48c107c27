using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmLoaiGiayTo (implemented by dmLoaiGiayToService).
    /// </summary>
    public interface IdmLoaiGiayToService : IBaseDmService<dmLoaiGiayTo, string>
    {
    }
}
