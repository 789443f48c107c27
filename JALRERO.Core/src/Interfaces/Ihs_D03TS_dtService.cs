/*
 * Declares the string-keyed service contract for hs_D03TS_dt rows: a HasData check and a load by
 * company, declaration period and record type, batch add, update and delete, and listing or
 * clearing rows by a reference id and an idCha value.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface Ihs_D03TS_dtService : IBaseService<hs_D03TS_dt,string>
    {
        bool HasData(string idCongTy, string dot_ke_khai_id, string loai_ho_so);
        /// <summary>
        /// Load dữ liệu hs_d03ts_dt
        /// </summary>
        /// <param name="idCongTy"></param>
        /// <param name="dot_ke_khai_id"></param>
        /// <param name="loai_ho_so"></param>
        /// <returns></returns>
        List<hs_D03TS_dt> Load_hs_d03ts_dt(string idCongTy, string dot_ke_khai_id, string loai_ho_so);
        /// <summary>
        /// Add hs_d03ts_dt
        /// </summary>
        /// <param name="list_hs_d03ts_dt"></param>
        void Add_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt);
        void Update_hs_d03ts_dt(List<hs_D03TS_dt> list_hs_d03ts_dt);
        /// <summary>
        /// Rows are deleted by int ids even though the base service key type is string.
        /// </summary>
        void Delete_hs_d03ts_dt(List<int> listId);
        List<hs_D03TS_dt> GetList(string dot_ke_khai_id, string idCha);
        void DeleteAll(int idRef);
        void DeleteAll(int idRef, string idCha);
    }
}
