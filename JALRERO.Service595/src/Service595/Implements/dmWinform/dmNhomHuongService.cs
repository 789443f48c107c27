/*
 * Adds filtering of dmNhomHuong entries by their ma_che_do field to what the WinForm base
 * provides.
 */
using System.Collections.Generic;
using System.Linq;

using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmNhomHuongService : BaseDmServiceWinForm<dmNhomHuong, string>, IdmNhomHuongService
    {
        public List<dmNhomHuong> GetListByMaCheDo(string ma)
        {
            // Uses exact equality on ma_che_do and returns an empty list, not null, when nothing
            // matches.
            return Query.Where(x => x.ma_che_do == ma).ToList();
        }
    }
}
