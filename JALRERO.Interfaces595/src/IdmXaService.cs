/*
 * Declares lookups for dmXa records with string keys, on top of the inherited base members; each
 * lookup returns a single dmXa or a List.
 */
using System.Collections.Generic;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmXaService : IBaseDmServiceSQLite<dmXa, string>
    {
        /// <summary>
        /// Commune lookups need both maTinh and maHuyen; UnsignString defaults to true.
        /// </summary>
        dmXa LayTheoTen(string maTinh, string maHuyen, string tenXa, bool UnsignString = true);
        dmXa LayTheoMa(string maTinh, string maHuyen, string maXa);
        dmXa LayTheoMaCu(string maTinh, string maHuyen, string maXaCu);
        List<dmXa> GetListByMa(string maTinh, string maHuyen);
        dmXa SearchXa(string maTinh, string maHuyen, string giaTriTimKiem);
        /// <summary>
        /// Takes only a name and returns a string, so unlike the lookups it needs no maTinh or
        /// maHuyen.
        /// </summary>
        string ChuanHoaTen(string tenXa);
        List<dmXa> GetListByMaTinh(string maTinh);
        List<dmXa> GetListByMaHuyen(string maHuyen);
    }
}
