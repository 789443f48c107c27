using System;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using System.Collections.Generic;
using JALRERO.Services595;

namespace JALRERO.Service595.Implements
{

    /// <summary>
    /// implement service cho đối tượng tk_M01BHSB_595
    /// </summary>
    public class tkM01BHSB_595Service : tkServiceBase<M01BHSB_595, Guid>, ItkM01BHSB_595Service
    {
        /// <summary>
        /// Danh sách bảng kê tờ khai M01 của 1 đợt kê khai
        /// </summary>
        /// <param name="dotId">mã đợt kê khai</param>
        /// <param name="page">trang hiển thị</param>
        /// <param name="size">số phần tử hiển thị trên một trang</param>
        /// <param name="maToKhai">theo mã tờ khai</param>
        /// <returns>danh sách đối tượng M01BHSB_595</returns>
        public List<M01BHSB_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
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
