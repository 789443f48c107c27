using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// A paged list for a period and unit. total holds the full match count across pages.
    /// </summary>
    public interface ItkDKBHYT_2017Service : ItkService<tkDKBHYT_2017,string>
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
        List<tkDKBHYT_2017> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
    }
}
