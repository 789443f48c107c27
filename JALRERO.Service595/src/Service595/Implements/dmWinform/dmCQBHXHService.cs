/*
 * Looks up dmCQBHXH rows from the base GetAll(), either every row for one ma_tinh or the first row
 * whose ma_cu equals the given value.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements.dmWinform
{
    public class dmCQBHXHService : BaseDmServiceWinForm<dmCQBHXH, string>, IdmCQBHXHService
    {
        public List<dmCQBHXH> GetListByMa(string ma)
        {
            return GetAll().Where(x => x.ma_tinh == ma).ToList();
        }

        /// <summary>
        /// Lấy mã cũ
        /// </summary>
        /// <param name="macu"></param>
        /// <returns></returns>
        public dmCQBHXH GetByMa_Cu(string macu)
        {
            // Exact comparison; returns null when no row has that ma_cu.
            return GetAll().FirstOrDefault(c => c.ma_cu == macu);
        }
    }
}
