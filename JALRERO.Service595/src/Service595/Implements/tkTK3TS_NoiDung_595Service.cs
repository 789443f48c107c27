/*
 * Fetches the one TK3TS_NoiDung_595 record for a dot_ke_khai_id by filtering the Query inherited
 * from tkServiceBase.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK3_TS;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements
{
    public class tkTK3TS_NoiDung_595Service : tkServiceBase<TK3TS_NoiDung_595, Guid>, ItkTK3TS_NoiDung_595Service
    {
        public TK3TS_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // Returns null on no match; two or more matches throw InvalidOperationException.
            return Query.Where(d => d.dot_ke_khai_id == dotId).SingleOrDefault();
        }
    }
}
