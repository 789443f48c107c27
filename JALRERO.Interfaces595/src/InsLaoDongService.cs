/*
 * Extends IBaseService for nsLaoDong with Guid keys. Most members also take a to_chuc_id string.
 * It offers deletes and an update over Guid lists, and single-item lookups by one identifier or by
 * hoTen, ngaySinh and gioiTinh. It also has paged calls that hand back a total through an out int,
 * and IQueryable variants.
 */
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface InsLaoDongService : IBaseService<nsLaoDong, Guid>
    {
        void DeleteAll(string to_chuc_id);
        /// <summary>
        /// This returns a bool for a whole Guid list; DeleteAll instead returns nothing and takes
        /// only to_chuc_id.
        /// </summary>
        bool DeleteByListID(List<Guid> dsId);
        List<nsLaoDong> GetAll_byID(List<Guid> dsID);

        nsLaoDong GetItem_ByMaSoJALRERO(string masoJALRERO, string to_chuc_id);
        nsLaoDong GetItem_BySoSoJALRERO(string soSoJALRERO, string to_chuc_id);
        /// <summary>
        /// Paged search: the list holds the requested page. The language requires every
        /// implementation to assign the out total before returning.
        /// </summary>
        List<nsLaoDong> SearchData(string to_chuc_id, string keyword, int pageIndex, int pageSize, out int total);

        /// <summary>
        /// Same paging shape as SearchData, with an extra ma_phong_ban string argument.
        /// </summary>
        List<nsLaoDong> SearchDataActive(string to_chuc_id, string keyword, string ma_phong_ban, int pageIndex, int pageSize, out int total);

        nsLaoDong SearchByHoTenVaNgaySinh(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id);
        /// <summary>
        /// Takes exactly the same arguments as SearchByHoTenVaNgaySinh, so the two can be swapped
        /// at a call site without other changes.
        /// </summary>
        nsLaoDong SearchByHoTenaNgaySinh_GanDung(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id);

        List<nsLaoDong> GetListSyncEmployee(string tochucid, int pageIndex, int pageSize, out int total);

        bool UpdateEmployeeByListID(List<Guid> listID);

        List<nsLaoDong> GetListAll(string tochucid, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// The four IQueryable members return queries rather than Lists, so callers can keep
        /// composing LINQ operators before enumerating.
        /// </summary>
        IQueryable<nsLaoDong> GetByMaSoJALRERO(string masoJALRERO, string to_chuc_id);
        IQueryable<nsLaoDong> GetToChucID(string to_chuc_id);
        IQueryable<nsLaoDong> GetByHoTenVaNgaySinh(string hoTen, string ngaySinh, int gioiTinh, string to_chuc_id);
        IQueryable<nsLaoDong> GetToChucIDGioiTinh(string to_chuc_id, int gioiTinh);
    }
}
