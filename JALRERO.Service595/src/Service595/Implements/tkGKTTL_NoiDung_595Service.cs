/*
 * Reads GKTTL_NoiDung_595 records through the inherited Query by dot_ke_khai_id, either as a full
 * list or as one record.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Service595.Implements
{
    public class tkGKTTL_NoiDung_595Service : tkServiceC70aHD_ID<GKTTL_NoiDung_595, Guid>, ItkGKTTL_NoiDung_595Service
    {
        public List<GKTTL_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            return Query.Where(i => i.dot_ke_khai_id == dotId).ToList();
        }

        public GKTTL_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault returns null for no match and throws InvalidOperationException if
            // more than one row shares the dotId.
            return Query.Where(i => i.dot_ke_khai_id == dotId).SingleOrDefault();
        }
    }

}
