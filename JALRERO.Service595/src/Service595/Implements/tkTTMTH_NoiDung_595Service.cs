using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate.Criterion;
using System.Runtime.CompilerServices;

namespace JALRERO.Service595.Implements
{
    /// <summary>
    /// The implementation to data service layer for "TTMTH_NoiDung_595"
    /// </summary>
    public class tkTTMTH_NoiDung_595Service : tkServiceC70aHD_ID<TTMTH_NoiDung_595, Guid>, ItkTTMTH_NoiDung_595Service
    {

        /// <summary>
        /// Lấy danh sách nội dung theo đợt kê khai
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<TTMTH_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            return Query.Where(o => o.dot_ke_khai_id == dotId).ToList();
        }

        /// <summary>
        /// Lấy nội dung theo đợt kê khai
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TTMTH_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            return Query.SingleOrDefault(o => o.dot_ke_khai_id == dotId);
        }
    }
}
