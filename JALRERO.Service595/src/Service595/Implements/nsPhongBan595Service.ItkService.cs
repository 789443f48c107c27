/*
 * Completes the ItkService contract for the department service. Deleting by a list of ids works.
 * The four members that take a period id are explicit interface implementations that always throw
 * NotSupportedException, and they can only be reached through an ItkService reference.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    /// <summary>
    /// Members of ItkService that InsPhongBan595Service inherits: departments belong to no declaration period (đợt kê khai),
    /// so only the delete by a list of ids applies to them.
    /// </summary>
    public partial class nsPhongBan595Service
    {
        public bool DeleteByListID(List<Guid> dsId)
        {
            // A null or empty list returns true and deletes nothing.
            if (dsId == null || dsId.Count == 0)
                return true;
            // Department IDs are stored as strings, so each Guid is converted before the rows are
            // matched. Each matching row is loaded and deleted one at a time, and the method
            // returns true on every path.
            var ids = dsId.Select(x => x.ToString()).ToList();
            foreach (var item in Query.Where(x => ids.Contains(x.ID)).ToList())
            {
                Delete(item);
            }
            return true;
        }

        List<nsPhongBan595> ItkService<nsPhongBan595, string>.GetDataByDotID(Guid dotId, int page, int size, string maToKhai)
        {
            throw new NotSupportedException("Phòng ban không thuộc đợt kê khai");
        }

        nsPhongBan595 ItkService<nsPhongBan595, string>.GetInfoByDotID(Guid dotId, int page, int size)
        {
            throw new NotSupportedException("Phòng ban không thuộc đợt kê khai");
        }

        void ItkService<nsPhongBan595, string>.DeleteByDotID(Guid dotId, string toChucId)
        {
            throw new NotSupportedException("Phòng ban không thuộc đợt kê khai");
        }

        bool ItkService<nsPhongBan595, string>.HasData(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId)
        {
            throw new NotSupportedException("Phòng ban không thuộc đợt kê khai");
        }
    }
}
