/*
 * Extends IBaseService with calls keyed by a Guid dotId: a paged list fetch, a single fetch, a
 * delete and a presence check. It also adds a bool-returning delete over a Guid list.
 */
using System;
using System.Collections.Generic;
using LORSANIA.Data;

namespace JALRERO.Interfaces595
{
    public interface ItkService<T, Tid> : IBaseService<T, Tid>
    {
        /// <summary>
        /// The defaults are page 0, size 15 and an empty maToKhai, so GetDataByDotID(id) asks for
        /// page 0 of size 15.
        /// </summary>
        List<T> GetDataByDotID(Guid dotId, int page = 0, int size = 15, string maToKhai = "");
        T GetInfoByDotID(Guid dotId, int page = 0, int size = 0);
        void DeleteByDotID(Guid dotId, string toChucId);
        bool HasData(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId);
        bool DeleteByListID(List<Guid> dsId);
    }
}
