/*
 * Looks up TDGDT_NoiDung_595 records by dot_ke_khai_id, either as a list or as one record. Both
 * methods filter the Query inherited from tkServiceC70aHD_ID.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements
{
    public class tkTDGDT_NoiDung_595Service : tkServiceC70aHD_ID<TDGDT_NoiDung_595, Guid>, ItkTDGDT_NoiDung_595Service
    {
        public List<TDGDT_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // Every row with a matching dot_ke_khai_id is returned in one list.
            return Query.Where(d => d.dot_ke_khai_id == dotId).ToList();
        }

        public TDGDT_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault returns null when nothing matches and throws
            // InvalidOperationException when two or more rows match.
            return Query.Where(d => d.dot_ke_khai_id == dotId).SingleOrDefault();
        }
    }
}
