/*
 * Extends IBaseService for tkDotKeKhai with string keys. LayDotKeKhai has five overloads that take
 * toChucID, then maQuyTrinh or a quyTrinh array, then thang and nam, and finally tenTK, ten and
 * isHanoi. It also has a presence check, a soHoSo lookup, creation, deletion by id, and calls for
 * child entries.
 */
using System.Linq;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkDotKeKhaiService : IBaseService<tkDotKeKhai, string>
    {
        /// <summary>
        /// ten defaults to the string "1" and isHanoi to false. TaoMoiDotKeKhai shares the isHanoi
        /// default but requires ten.
        /// </summary>
        List<tkDotKeKhai> LayDotKeKhai(string tenTK, string toChucID, string maQuyTrinh, int thang, int nam, string ten = "1", bool isHanoi = false);

        List<tkDotKeKhai> LayDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam);

        bool HasDotKeKhai(string toChucID, string maQuyTrinh, int thang, int nam, string ten, string ma);

        List<tkDotKeKhai> LayDotKeKhai(string toChucID, string maQuyTrinh);

        List<tkDotKeKhai> LayDotKeKhai(string toChucID);

        List<tkDotKeKhai> LayDotKeKhai(string toChucID, string[] quyTrinh);

        tkDotKeKhai LayDotKeKhaiBySoHoSo(string soHoSo);

        tkDotKeKhai TaoMoiDotKeKhai(string tenTk, string toChucId, string maQuyTrinh, int thang, int nam, string ten, bool isHanoi = false);

        /// <summary>
        /// Deletion takes the id as a string, matching the string key type given to IBaseService,
        /// and reports its outcome as a bool.
        /// </summary>
        bool XoaDotKeKhai(string idDotKeKhai);

        List<tkDotKeKhai> LayDotKeKhaiCon(string dot_ke_khai_id, string toChucID, string maQuyTrinh, int thang, int nam);
        IQueryable<tkDotKeKhai> GetToChucID(string toChucID);
        /// <summary>
        /// tran is typed object, so any value compiles here; the type it must really have is
        /// settled by the implementation.
        /// </summary>
        void XoaDotKeKhaiCon(string dot_ke_khai_id, string toChucID, object tran);
    }
}
