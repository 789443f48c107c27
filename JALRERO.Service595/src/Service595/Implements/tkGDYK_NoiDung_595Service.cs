/*
 * Reads GDYK_NoiDung_595 records from the inherited Query by dot_ke_khai_id, either as a full list
 * or as one expected record.
 */
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkGDYK_NoiDung_595Service : tkServiceC70aHD_ID<GDYK_NoiDung_595, Guid>, ItkGDYK_NoiDung_595Service
    {
        public List<GDYK_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // Returns all records for dotId in a new list, empty when none match.
            return this.Query.Where(x => x.dot_ke_khai_id == dotId).ToList();
        }

        public GDYK_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // Assumes one record per dotId: no match gives the default value, while a second match
            // makes SingleOrDefault throw.
            return this.Query.SingleOrDefault(x => x.dot_ke_khai_id == dotId);
        }
    }
}
