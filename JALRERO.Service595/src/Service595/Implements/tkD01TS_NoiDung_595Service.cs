/*
 * Looks up the single D01TS_NoiDung_595 record whose dot_ke_khai_id matches the given id, through
 * the base service's Query.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using NHibernate.Criterion;
using System;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkD01TS_NoiDung_595Service : tkServiceBase<D01TS_NoiDung_595, Guid>, ItkD01TS_NoiDung_595Service
    {
        /// <summary>
        /// Because this method is public, it can be called on the class type directly.
        /// </summary>
        public D01TS_NoiDung_595 GetInfoByDotID(Guid dotId, int page, int size)
        {
            // The result is null on no match, and the call throws on duplicate matches.
            return Query.SingleOrDefault(p => p.dot_ke_khai_id == dotId);
        }
    }
}
