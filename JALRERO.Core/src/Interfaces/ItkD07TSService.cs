using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// A paged list for a period and unit. total holds the full match count, not the page size.
    /// </summary>
    public interface ItkD07TSService : ItkService<tkD07TS,string>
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
        List<tkD07TS> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// Unpaged overload: returns every matching row, so result size grows with the period.
        /// </summary>
        List<tkD07TS> LayTheoDotKeKhai(string dotId, string congTyID);
        bool HasData(string dotId, string maQuyTrinh, string toChucId);
    }
}
