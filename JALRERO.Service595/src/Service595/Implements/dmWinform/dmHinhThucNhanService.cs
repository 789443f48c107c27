/*
 * Binds the JSON catalog reader to dmHinhThucNhan for its service interface.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmHinhThucNhanService : BaseDmServiceWinFormFileJson<dmHinhThucNhan, string>, IdmHinhThucNhanService
    {
    }
}
