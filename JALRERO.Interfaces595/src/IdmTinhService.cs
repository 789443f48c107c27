/*
 * Extends IBaseDmService for dmTinh with a name lookup that defaults UnsignString to true. It also
 * adds another single-string lookup, a search by value, and ChuanHoaTen, which returns a string.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmTinhService : IBaseDmService<dmTinh, string>
    {
        dmTinh LayTheoTen(string tenTinh, bool UnsignString = true);
        dmTinh LayTheoMaJALRERO(string ma_co_quan_jalrero);
        dmTinh SearchTinh(string giatriTimKiem);
        string ChuanHoaTen(string tenTinhThanh);
    }
}
