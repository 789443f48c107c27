using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface InsPhongBanService : IBaseService<nsPhongBan, string>
    {
        /// <summary>
        /// Every department query here is scoped by organisation id.
        /// </summary>
        List<nsPhongBan> LayDanhSach(string toChucId);
        List<nsPhongBan> BuildFlattenTree(string toChucId);
        /// <summary>
        /// Needs both the department id and the organisation id. An id alone does not select the
        /// row.
        /// </summary>
        nsPhongBan LayTheoID(string id, string toChucId);
        nsPhongBan CapNhat(string id, string ma, string ten, string phongBanId, string taiKhoan, string toChucId);
        /// <summary>
        /// Takes both the id and the department code, plus the acting account.
        /// </summary>
        void InActive(string id, string maPhongBan, string toChucId, string taiKhoan);
        /// <summary>
        /// Lấy danh sách phòng ban con cùng cấp theo phòng ban cha
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        List<nsPhongBan> GetTreePhongBan(string id, string toChucId);
        /// <summary>
        /// Results come back through the list passed in, not as a return value. Pass a list that is
        /// not null.
        /// </summary>
        void GetTatCaPhongBanOCapCon(string id, string toChucId, List<nsPhongBan> lstPhongBanCon);
    }
}
