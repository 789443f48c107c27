/*
 * Serves dmLoai entries keyed by string, inheriting all behaviour from
 * BaseDmServiceWinFormFileJson.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using LORSANIA.Data;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmLoaiService : BaseDmServiceWinFormFileJson<dmLoai, string>, IdmLoaiService
    {
    }
}
