/*
 * Extends IBaseDmServiceSQLite for dmThonXom with lookups that take maTinh, maHuyen and maXa
 * together. Both single-item lookups default UnsignString to true.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface IdmThonXomService : IBaseDmServiceSQLite<dmThonXom, string>
    {
        dmThonXom LayTheoTen(string maTinh, string maHuyen, string maXa, string tenThonXom, bool UnsignString = true);
        dmThonXom LayTheoMa(string maTinh, string maHuyen, string maXa, string maThonXom, bool UnsignString = true);
        /// <summary>
        /// Overloads the inherited one-argument GetListByMa with a three-part key.
        /// </summary>
        List<dmThonXom> GetListByMa(string maTinh, string maHuyen, string maPhuongXa);
    }
}
