/*
 * Extends IBaseDmServiceSQLite for dmCQBHXH with GetByMa_Cu, a lookup by one string argument.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmCQBHXHService : IBaseDmServiceSQLite<dmCQBHXH, string>
    {
        dmCQBHXH GetByMa_Cu(string p);
    }
}
