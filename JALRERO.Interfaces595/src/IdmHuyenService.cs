/*
 * Extends IBaseDmServiceSQLite for dmHuyen with lookups within a maTinh: by name, by maHuyen, by
 * maHuyenCu and by a giaTriTimKiem value.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmHuyenService : IBaseDmServiceSQLite<dmHuyen, string>
    {
        dmHuyen LayTheoTen(string maTinh, string tenHuyen, bool UnsignString = true);
        dmHuyen LayTheoMa(string maTinh, string maHuyen);
        dmHuyen LayTheoMaCu(string maTinh, string maHuyenCu);
        dmHuyen SearchHuyen(string maTinh, string giaTriTimKiem);
        /// <summary>
        /// This is the only member here that returns a string rather than a dmHuyen, and the only
        /// one without a maTinh argument.
        /// </summary>
        string ChuanHoaTen(string tenHuyen);
    }
}
