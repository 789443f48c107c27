using System.Collections.Generic;
using JALRERO.Core.Domain;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Form records reachable by reference id, by period (paged) or by a list of staff ids.
    /// </summary>
    public interface ItkTK1TSService : ItkService<tkTK1TS, string>
    {
        /// <summary>
        /// Lấy thông tin tờ khai theo ID nguồn
        /// </summary>
        /// <param name="idReferences">Id nguồn</param>
        /// <param name="congTyID">Id công ty</param>
        /// <returns></returns>
        tkTK1TS LayTheoRefId(string idReferences, string congTyID);
        /// <summary>
        /// Same inputs as LayTheoRefId. The two differ in which rows they may return.
        /// </summary>
        tkTK1TS LayTheoRefId_ByAll(string idReferences, string congTyID);
        /// <summary>
        /// Lấy danh sách tờ khai
        /// </summary>
        /// <param name="dotId"></param>
        /// <param name="congTyID"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        List<tkTK1TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// Deactivates by reference id and records the acting account.
        /// </summary>
        void InActive_ByReferenceId(string referenceID, string taikhoan);
        /// <summary>
        /// Deletes by reference id alone, with no company scope.
        /// </summary>
        void Delete_ByReferenceId(string referenceID);
        /// <summary>
        /// Kiểm tra tờ khai đã nhập dữ liệu hay chưa
        /// </summary>
        /// <param name="dotId"></param>
        /// <returns></returns>
        bool HasData(string dotId, string maQuyTrinh, string toChucId);

        /// <summary>
        /// Lay tong so lao dong
        /// </summary>
        /// <param name="dotId"></param>
        /// <returns></returns>
        int Count(string dotId, string toChucId);
        /// <summary>
        /// Paged like LayTheoDotKeKhai, narrowed further by the staff ids in listNLD.
        /// </summary>
        List<tkTK1TS> LayTheoListNLD(string dotId, string congTyID, List<string> listNLD, int pageIndex, int pageSize, out int total);
    }
}
