using System.Collections.Generic;
using System.Linq;
using JALRERO.Core.Domain;
using JALRERO.Core.Interfaces;
using LORSANIA.Data;

namespace JALRERO.Services.Implements
{
    public class nsNhanSuService : BaseService<nsNhanSu, string>, InsNhanSuService
    {
        public nsNhanSuService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Nhân sự còn hoạt động của đơn vị, theo phòng ban (rỗng: mọi phòng ban) và từ khóa (họ tên, mã số), có phân trang
        /// </summary>
        public List<nsNhanSu> LayTheoPhongBan(string toChucId, string maPhongBan, string keyword, int pageIndex, int pageSize, out int total)
        {
            var tmp = Query.Where(x => x.to_chuc_id == toChucId && x.amnd_state == "A");
            if (!string.IsNullOrEmpty(maPhongBan))
                tmp = tmp.Where(x => x.ma_phong_ban == maPhongBan);
            if (!string.IsNullOrEmpty(keyword))
                tmp = tmp.Where(x => x.ho_ten.Contains(keyword) || x.ma_so.Contains(keyword));
            total = tmp.Count();
            return tmp.OrderBy(x => x.ho_ten).Skip(pageIndex * pageSize).Take(pageSize).ToList();
        }
    }
}
