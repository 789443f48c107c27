/*
 * Reads and deletes GRV_NoiDung_595 records using the base class's Query source and delete helper.
 * Lookups filter by dot_ke_khai_id or by ID_C70a_595.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System;
using System.Data.SqlClient;
using FX.Core;


using System.Runtime.CompilerServices;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using System.Linq.Expressions;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Utils;
using JALRERO.Services595;
namespace JALRERO.Service595.Implements
{

    public class tkGRV_NoiDung_595Service : tkServiceC70aHD_ID<GRV_NoiDung_595, Guid>, ItkGRV_NoiDung_595Service
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GRV_NoiDung_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            // Loads every row matching dotId on dot_ke_khai_id into a list, which is empty when
            // nothing matches.
            return Query.Where(item => item.dot_ke_khai_id == dotId).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GRV_NoiDung_595 GetInfoByDotID(Guid dotId, int page = 0, int size = 0)
        {
            // SingleOrDefault returns the default value when no row matches and throws
            // InvalidOperationException if several rows share this dot_ke_khai_id.
            return Query.SingleOrDefault(item => item.dot_ke_khai_id == dotId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GRV_NoiDung_595> GetListByIDC70a(Guid iD)
        {
            return Query.Where(item => item.ID_C70a_595 == iD).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GRV_NoiDung_595_DELETE_BY_C70aHD_ID(Guid iD)
        {
            // Passes the id straight to the inherited DeleteListByIDC70a, the same value
            // GetListByIDC70a would filter ID_C70a_595 on.
            DeleteListByIDC70a(iD);
        }
    }
}
