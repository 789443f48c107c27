/*
 * Reads TTBA_NoiDung_595 records through the inherited Query, matching on dot_ke_khai_id, either
 * as a list or as one record.
 */
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class tkTTBA_NoiDung_595Service : JALRERO.Services595.tkServiceC70aHD_ID<JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595, System.Guid>, JALRERO.Interfaces595.ItkTTBA_NoiDung_595Service
    {
        public List<TTBA_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // Filters on dot_ke_khai_id alone; an id with no rows gives an empty list.
            return Query.Where(p => p.dot_ke_khai_id == dotId).ToList();
        }
        public TTBA_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault returns null when nothing matches and throws when two or more rows
            // share the id.
            return Query.SingleOrDefault(p => p.dot_ke_khai_id == dotId);
        }
    }
}
