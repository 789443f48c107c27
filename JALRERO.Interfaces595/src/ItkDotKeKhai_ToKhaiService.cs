/*
 * Mirrors ItkDotKeKhaiService for tkDotKeKhai_ToKhai, except that it has no soHoSo lookup. Its
 * TaoMoiDotKeKhai also takes a ma_to_khai and an existing tkDotKeKhai.
 */
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkDotKeKhai_ToKhaiService : IBaseService<tkDotKeKhai_ToKhai, string>
    {
        /// <summary>
        /// Same defaults as the tkDotKeKhai version: ten is "1" and isHanoi is false.
        /// </summary>
        List<tkDotKeKhai_ToKhai> LayDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten = "1", bool isHanoi = false);

        List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam);

        bool HasDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam, string ten, string ma);

        List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string maQuyTrinh);

        List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID);

        List<tkDotKeKhai_ToKhai> LayDotKeKhai(string toChucID, string[] quyTrinh);

        /// <summary>
        /// Creation needs a tkDotKeKhai built beforehand, for example one returned by
        /// ItkDotKeKhaiService.TaoMoiDotKeKhai.
        /// </summary>
        tkDotKeKhai_ToKhai TaoMoiDotKeKhai(string ma_to_khai, tkDotKeKhai tkDotKeKhai);

        bool XoaDotKeKhai(string idDotKeKhai);

        List<tkDotKeKhai_ToKhai> LayDotKeKhaiCon(string dot_ke_khai_id, string toChucID, string maQuyTrinh, int thang, int nam);
        IQueryable<tkDotKeKhai_ToKhai> GetToChucID(string toChucID);
        /// <summary>
        /// As in ItkDotKeKhaiService, tran is typed object, so the compiler checks nothing about
        /// it.
        /// </summary>
        void XoaDotKeKhaiCon(string dot_ke_khai_id,string toChucID, object tran);
    }
}
