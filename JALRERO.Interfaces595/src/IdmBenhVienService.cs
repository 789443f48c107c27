/*
 * Extends IBaseDmServiceSQLite for dmBenhVien with two lookups within a maTinh, one by name and
 * one by maBenhVien. The name lookup defaults UnsignString to true.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmBenhVienService : IBaseDmServiceSQLite<dmBenhVien, string>
    {
        dmBenhVien LayBenhVienTheoTenBenhVien(string maTinh, string tenBenhVien, bool UnsignString = true);
        dmBenhVien LayBenhVien(string maTinh, string maBenhVien);
    }
}
