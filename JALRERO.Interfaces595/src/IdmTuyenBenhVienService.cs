using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmTuyenBenhVien (implemented by dmTuyenBenhVienService).
    /// </summary>
    public interface IdmTuyenBenhVienService : IBaseDmServiceSQLite<dmTuyenBenhVien, string>
    {
    }
}
