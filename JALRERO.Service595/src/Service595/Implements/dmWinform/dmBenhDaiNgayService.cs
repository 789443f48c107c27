/*
 * Looks up one dmBenhDaiNgay entry by its ma code, relying on the WinForm base for everything
 * else.
 */
using System.Linq;

using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmBenhDaiNgayService : BaseDmServiceWinForm<dmBenhDaiNgay, string>, IdmBenhDaiNgayService
    {
        public dmBenhDaiNgay LayTheoMa(string ma_benh)
        {
            // Returns the first entry whose ma equals ma_benh, or the default value when none
            // matches.
            return GetAll().FirstOrDefault(c => c.ma == ma_benh);
        }
    }
}
