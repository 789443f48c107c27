using JALRERO.Core.Domain;

namespace JALRERO.Core.Interfaces
{
    /// <summary>
    /// Adds D01b TS lookups, keyed by filing period and unit, to the shared tk contract.
    /// </summary>
    public interface Ihs_D01bTS_msService : ItkService<tkD01bTS, string>
    {
        /// <summary>
        /// Lấy tờ D01b TS
        /// </summary>
        /// <param name="dot_ke_khai_id"></param>
        /// <param name="id_don_vi"></param>
        /// <param name="loai"></param>
        /// <returns></returns>
        tkD01bTS Load_ThongTinHoSo(string dot_ke_khai_id, string id_don_vi, string loai);
        /// <summary>
        /// Takes period then unit. There is no process code, unlike the inherited three-argument
        /// HasData.
        /// </summary>
        bool HasData(string dot_ke_khai_id, string id_don_vi);
        /// <summary>
        /// Returns a single form for the period and unit, not a list.
        /// </summary>
        tkD01bTS LayTheoDotKeKhai(string dot_ke_khai_id, string id_don_vi);
    }
}
