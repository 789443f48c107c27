/*
 * Reads and deletes TK1TS_LaoDong_595 records through the base service's Query and ExcuteNonQuery.
 * Paged reads take a 1-based page, and page 0 returns every match. GetDataByDotID and HasData keep
 * only rows whose amnd_type is 0 or null, while GetDataByDotID_ByAll ignores amnd_type.
 */
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;

namespace JALRERO.Service595.Implements
{
    public class tkTK1TS_LaoDong_595Service : tkServiceBase<TK1TS_LaoDong_595, Guid>, ItkTK1TS_LaoDong_595Service
    {
        public List<TK1TS_LaoDong_595> GetDataByDotID(Guid dotId, int page, int size, string maToKhai = "")
        {
            if (page == 0)
            {
                return Query.Where(q => q.dot_ke_khai_id == dotId
                                        && (q.amnd_type == 0 || q.amnd_type == null)).ToList();
            }
            // For example, page 3 with size 20 skips 40 rows and takes 20.
            return Query.Where(q => q.dot_ke_khai_id == dotId
                                           && (q.amnd_type == 0 || q.amnd_type == null))
                                           .Skip((page-1) * size).Take(size).ToList();
        }

        public bool DeleteByReference_Id(List<Guid> dsId)
        {
            bool bRet = true;
            // A null or empty list returns true without touching the database.
            if (dsId == null || dsId.Count <= 0) return bRet;

            string strTable = nameof(TK1TS_LaoDong_595);
            string strSQLQuery = EntityUtils.GenerateDeleteQueryByIDList(Ultilities.Utils.GetTableName<TK1TS_LaoDong_595>(), tkTKKhaiJALREROBase.FIELD_REFERENCE_ID);
            // The generated query is used as a format string, and the entity's type name is
            // substituted into its placeholders.
            strSQLQuery = string.Format(strSQLQuery, strTable);
            // All ids go in one @IdList parameter, so one statement deletes every row whose
            // reference id is in the list.
            ExcuteNonQuery(strSQLQuery, false, false, new SQLParam("@IdList", dsId.ToArray()));
            // Returns true whatever number of rows was deleted.
            return bRet;
        }

        public List<TK1TS_LaoDong_595> GetDataByDotID_ByAll(Guid dotId, int page, int size)
        {
            if (page == 0)
            {
                return Query.Where(q => q.dot_ke_khai_id == dotId).ToList();
            }
            return Query.Where(q => q.dot_ke_khai_id == dotId)
                                           .Skip((page - 1) * size).Take(size).ToList();
        }

        public override bool HasData(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId)
        {
            // True when at least one row of the batch has amnd_type 0 or null.
            return Query.Where(q => q.dot_ke_khai_id == dotId
                                       && (q.amnd_type == 0 || q.amnd_type == null)).Count() > 0;
        }
    }
}
