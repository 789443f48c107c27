/*
 * Declares an empty service class whose behaviour comes entirely from its generic base.
 */
using JALRERO.Utils;
using JALRERO.Service595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    /// <summary>
    /// Has no members, so the base class must supply every IdmVungLTTService member.
    /// </summary>
    public class dmVungLTTService : BaseDmServiceWinFormFileJson<dmVungLTT, string>, IdmVungLTTService
    {
    }
}
