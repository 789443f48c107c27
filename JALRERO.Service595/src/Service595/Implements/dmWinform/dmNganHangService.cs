/*
 * Adds filtering of dmNganHang entries by their ma_tinh field to what the WinForm base provides.
 */
using System.Collections.Generic;
using System.Linq;

using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmNganHangService : BaseDmServiceWinForm<dmNganHang, string>, IdmNganHangService
    {
        public List<dmNganHang> GetListByMaTinh(string ma)
        {
            // Uses exact equality on ma_tinh and returns an empty list, not null, when nothing
            // matches.
            return Query.Where(x => x.ma_tinh == ma).ToList();
        }
    }
}
