using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// A paged list for a period and unit. total holds the full match count, not the page size.
    /// </summary>
    public interface ItkDKBHYTLTService : ItkService<tkDKBHYTLT,string>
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
        List<tkDKBHYTLT> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
    }
}
