using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of dmVungLTT (implemented by dmVungLTTService).
    /// </summary>
    public interface IdmVungLTTService : IBaseDmService<dmVungLTT, string>
    {
    }
}
