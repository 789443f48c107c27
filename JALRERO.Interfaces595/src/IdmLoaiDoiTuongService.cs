using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmLoaiDoiTuong (implemented by dmLoaiDoiTuongService).
    /// </summary>
    public interface IdmLoaiDoiTuongService : IBaseDmService<dmLoaiDoiTuong, string>
    {
    }
}
