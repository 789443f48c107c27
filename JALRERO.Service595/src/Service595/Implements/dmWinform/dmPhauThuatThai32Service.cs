/*
 * Binds the JSON catalog reader to dmPhauThuatThai32 for its service interface.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmPhauThuatThai32Service : BaseDmServiceWinFormFileJson<dmPhauThuatThai32, string>, IdmPhauThuatThai32Service
    {
    }
}
