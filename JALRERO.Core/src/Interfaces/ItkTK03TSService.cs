using System;
using System.Linq.Expressions;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Returns one record per period and company through LayTheoDotKeKhai, not a paged list.
    /// </summary>
    public interface ItkTK03TSService : ItkService<tkTK3TS,string>
    {
        /// <summary>
        /// Lấy thông tin tờ khai theo đợt kê khai và Id công ty
        /// </summary>
        /// <param name="dotId">Id tờ khai</param>
        /// <param name="congTyID">Id đơn vị</param>
        /// <returns></returns>
        tkTK3TS LayTheoDotKeKhai(string dotId, string congTyID);

        /// <summary>
        /// Có tờ khai thỏa điều kiện
        /// </summary>
        bool IsExist(Expression<Func<tkTK3TS, bool>> predicate);
    }
}
