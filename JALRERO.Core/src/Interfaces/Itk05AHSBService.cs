using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Records for one period and unit, fetched a page at a time. total counts all matches, not
    /// just the page returned.
    /// </summary>
    public interface Itk05AHSBService : ItkService<tk05AHSB,string>
    {
        /// <summary>
        /// Lấy danh sách hồ sơ tham gia JALRERO
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="congTyID">Id đơn vị</param>
        /// <param name="pageIndex">Index của trang</param>
        /// <param name="pageSize">Số records của 1 trang</param>
        /// <param name="total">Tổng số bản ghi</param>
        /// <returns></returns>
        List<tk05AHSB> LayTheoDotKeKhai(string dotId, string congTyID, int pageIndex, int pageSize, out int total);
    }
}
