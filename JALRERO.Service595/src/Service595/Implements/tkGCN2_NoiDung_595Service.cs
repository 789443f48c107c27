/*
 * Filters the inherited Query of GCN2_NoiDung_595 records by dot_ke_khai_id, giving either all
 * matches or at most one.
 */
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkGCN2_NoiDung_595Service : tkServiceC70aHD_ID<GCN2_NoiDung_595, Guid>, ItkGCN2_NoiDung_595Service
    {
        public List<GCN2_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // Materializes every match at once; an unmatched dotId yields an empty list.
            return this.Query.Where(x => x.dot_ke_khai_id == dotId).ToList();
        }

        public GCN2_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault gives the default value when nothing matches and throws
            // InvalidOperationException if two or more records share dotId.
            return this.Query.SingleOrDefault(x => x.dot_ke_khai_id == dotId);
        }
    }
}
