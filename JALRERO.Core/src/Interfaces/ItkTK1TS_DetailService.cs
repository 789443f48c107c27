using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Detail rows tied to a parent tkTK1TS record. LayTheoRefId returns one record, not a list.
    /// </summary>
    public interface ItkTK1TS_DetailService : ItkService<tkTK1TS_Detail, string>
    {
        /// <summary>
        /// Lấy thông tin bảng kê theo ID nguồn
        /// </summary>
        /// <param name="tkTK1TSID">Id nguồn</param>
        /// <param name="congTyID">Id công ty</param>
        /// <returns></returns>
        tkTK1TS_Detail LayTheoRefId(string tkTK1TSID, string congTyID);
    }
}
