/*
 * Extends the base service for nsQuaTrinhDong rows with lookups by nhan_su_id and organisation, as
 * a page, a single row or a full list. It also adds an InActive step that takes an account name, a
 * delete of all rows for one person, and a check on a row's values.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface InsQuaTrinhDongService : IBaseService<nsQuaTrinhDong, string>
    {
        nsQuaTrinhDong InActive(string id, string toChucId, string taiKhoan);
        List<nsQuaTrinhDong> LayQuaTrinhDong(string nhan_su_id, string toChucId, int pageIndex, int pageSize, out int total);
        nsQuaTrinhDong LayQuaTrinhDong(string nhan_su_id, string toChucId);
        List<nsQuaTrinhDong> LayListQuaTrinhDong(string nhan_su_id, string toChucId);
        void Delete_ByNhanSuId(string nhanSuId);
        bool HasQuaTrinhDongValues(nsQuaTrinhDong nsQuaTrinhDong, string nhan_su_id, string toChucId);
    }
}
