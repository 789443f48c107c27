/*
 * Adds LayTheoMa, which takes ma_benh, to the inherited IBaseDmServiceSQLite lookups for
 * dmBenhDaiNgay.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Base;

namespace JALRERO.Interfaces595
{
    public interface IdmBenhDaiNgayService : IBaseDmServiceSQLite<dmBenhDaiNgay, string>
    {
        dmBenhDaiNgay LayTheoMa(string ma_benh);
    }
}
