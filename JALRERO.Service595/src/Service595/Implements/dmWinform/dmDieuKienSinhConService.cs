/*
 * Binds the JSON catalog reader to dmDieuKienSinhCon for its service interface.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmDieuKienSinhConService : BaseDmServiceWinFormFileJson<dmDieuKienSinhCon, string>, IdmDieuKienSinhConService
    {
    }
}
