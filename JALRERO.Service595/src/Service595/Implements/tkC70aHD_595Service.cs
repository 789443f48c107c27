using System;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using System.Collections.Generic;

namespace JALRERO.Service595.Implements
{
    using JALRERO.Services595;

    /// <summary>
    /// implement service cho đối tượng tk_C70aHD_595
    /// </summary>
    public class tkC70aHD_595Service : tkServiceBase<C70aHD_595, Guid>, ItkC70aHD_595Service
    {
        /// <summary>
        /// Danh sách bảng kê 70a-HD của 1 đợt kê khai
        /// </summary>
        /// <param name="dotId">mã đợt kê khai</param>
        /// <param name="page">trang hiển thị</param>
        /// <param name="size">số phần tử hiển thị trên một trang</param>
        /// <param name="maToKhai">theo mã tờ khai</param>
        /// <returns>danh sách đối tượng C70aHD_595</returns>
        public List<C70aHD_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            try
            {
                if (page == 0)
                {
                    return Query.Where(o => o.dot_ke_khai_id == dotId).ToList();
                }
                else
                {
                    return Query.Where(o => o.dot_ke_khai_id == dotId).Skip((page - 1) * size).Take(size).ToList();
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
