/*
 * Reads GCS_NoiDung_595 records through the inherited Query, filtering either by dot_ke_khai_id or
 * by ID_C70a_595. Deletion by ID_C70a_595 goes to the inherited DeleteListByIDC70a.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GCS;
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
    public class tkGCS_NoiDung_595Service : tkServiceC70aHD_ID<GCS_NoiDung_595, Guid>, ItkGCS_NoiDung_595Service
    {
        public List<GCS_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            return Query.Where(i => i.dot_ke_khai_id == dotId).ToList();
        }

        public GCS_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault returns null when no row has this dotId and throws
            // InvalidOperationException when several do, so at most one row per dot_ke_khai_id is
            // expected.
            return Query.Where(i => i.dot_ke_khai_id == dotId).SingleOrDefault();
        }

        public List<GCS_NoiDung_595> GetListByIDC70a(Guid iD)
        {
            return Query.Where(i => i.ID_C70a_595 == iD).ToList();
        }

        public void GCS_NoiDung_595_DELETE_BY_C70aHD_ID(Guid iD)
        {
            DeleteListByIDC70a(iD);
        }
    }

}
