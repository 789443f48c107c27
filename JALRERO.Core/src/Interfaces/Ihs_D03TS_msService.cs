/*
 * Declares the service contract for the one hs_D03TS_ms record matched by declaration period,
 * record type and unit, with load, get, add, update and removal by reference id.
 */
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface Ihs_D03TS_msService : IBaseService<hs_D03TS_ms, string>
    {
        /// <summary>
        /// Load dữ liệu hs_d03ts_ms
        /// </summary>
        /// <param name="dot_ke_khai_id"></param>
        /// <param name="loai_ho_so"></param>
        /// <param name="id_don_vi"></param>
        /// <returns></returns>
        hs_D03TS_ms Load_hs_d03ts_ms(string dot_ke_khai_id, string loai_ho_so, string id_don_vi);
        hs_D03TS_ms Get(string dot_ke_khai_id, string loai_ho_so, string id_don_vi);
        void Add_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs);
        void Update_hs_d03ts_ms(hs_D03TS_ms hsD03TsMs);
        void DeleteAll(int idRef);
        /// <summary>
        /// Unlike the other DeleteAll overload, this one takes an extra _phan argument and returns
        /// a string.
        /// </summary>
        string DeleteAll(int idRef, string _phan);
    }
}
