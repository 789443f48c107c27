using System.Collections.Generic;
using JALRERO.Core.Domain;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Besides the paged list, this offers unpaged selections by card return and by plan code.
    /// </summary>
    public interface ItkD02TSService : ItkService<tkD02TS, string>
    {
        /// <summary>
        /// Lấy danh sách hồ sơ
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="congTyID">Id đơn vị</param>
        /// <param name="pageIndex">Index của trang</param>
        /// <param name="pageSize">Số records của 1 trang</param>
        /// <param name="total">Tổng số bản ghi</param>
        /// <returns></returns>
        List<tkD02TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// Unpaged: returns every matching row for the period and company.
        /// </summary>
        List<tkD02TS> LayDSTraTheTheoDotKeKhai(string dotId, string congTyID);
        /// <summary>
        /// Same inputs as LayDSTraTheTheoDotKeKhai. The two differ only in which rows they select.
        /// </summary>
        List<tkD02TS> LayDSTraTheTheoDotKeKhaiPhuongAn(string dotId, string congTyID);
        List<tkD02TS> LayDSKhongTraTheTheoDotKeKhai(string dotId, string congTyID);

        /// <summary>
        /// Lay Danh sach theo phuong an
        /// </summary>
        /// <param name="dotId"></param>
        /// <param name="congTyID"></param>
        /// <param name="pa"></param>
        /// <returns></returns>
        List<tkD02TS> LayDSPhuongAnTheoDotKeKhai(string dotId, string congTyID, List<string> pa);

        /// <summary>
        /// Returns a count rather than rows, for the same period and company scope.
        /// </summary>
        int CountBaoGiam(string dotId, string congTyID);

        /// <summary>
        /// The HasData variants differ in arguments. This one and the one after next take no
        /// process code.
        /// </summary>
        bool HasDataTraThe(string dotId, string toChucId);
        /// <summary>
        /// Same check as HasDataTraThe, narrowed by a process code placed between period and
        /// organisation.
        /// </summary>
        bool HasDataTraThebyQuyTrinh(string dotId, string maQuyTrinh, string toChucId);
        bool HasDataBaoGiam(string dotId, string toChucId);
        bool HasData(string dotId, string maQuyTrinh, string toChucId);

        /// <summary>
        /// Lay TK theo id nguồn
        /// </summary>
        /// <param name="idReferences">tham chiếu đến Id bảng ts_bt_ds_lao_dong</param>
        /// <param name="congTyID"></param>
        /// <returns></returns>
        tkD02TS LayTheoRefId(string idReferences, string congTyID);
    }
}
