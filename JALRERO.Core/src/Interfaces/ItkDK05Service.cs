using System;
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// A paged list for a period and unit. total holds the full match count, not the page size.
    /// </summary>
    public interface ItkDK05Service : ItkService<tkDK05,string>
    {
        /// <summary>
        /// Lấy danh sách hồ sơ
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="idDonVi">Id đơn vị</param>
        /// <param name="pageIndex">Index của trang</param>
        /// <param name="pageSize">Số records của 1 trang</param>
        /// <param name="total">Tổng số bản ghi</param>
        /// <returns></returns>
        List<tkDK05> LayTheoDotKeKhai(string dotId, string idDonVi, int pageIndex, int pageSize, out int total);
        /// <summary>
        /// Unpaged overload: returns every matching row for the period and unit.
        /// </summary>
        List<tkDK05> LayTheoDotKeKhai(string dotId, string idDonVi);
        /// <summary>
        /// Takes period and organisation only, with no process code.
        /// </summary>
        bool HasDataTraThe(string dotId, string toChucId);
    }
}
