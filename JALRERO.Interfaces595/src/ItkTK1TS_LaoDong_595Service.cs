/*
 * Joins ItkService and IBaseService for TK1TS_LaoDong_595 with Guid keys. It adds a bool delete
 * over a Guid list and a paged fetch by dotId.
 */
using JALRERO.Core595.Domain.TK1_TS;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkTK1TS_LaoDong_595Service : ItkService<TK1TS_LaoDong_595, Guid>, IBaseService<TK1TS_LaoDong_595, Guid>
    {
        bool DeleteByReference_Id(List<Guid> dsId);
        /// <summary>
        /// Unlike the inherited GetDataByDotID, page and size have no defaults here and must be
        /// passed.
        /// </summary>
        List<TK1TS_LaoDong_595> GetDataByDotID_ByAll(Guid dotId, int page, int size);
    }
}
