/*
 * Joins ItkService and IBaseService for TK1TS_PhuLuc_595Syn with Guid keys. It adds a lookup by
 * IDLaoDong and TaoMoi, Xoa and CapNhat calls that each return an entity.
 */
using JALRERO.Core595.Domain;
using System;
using LORSANIA.Data;

namespace JALRERO.Interfaces595
{
    public interface ITK1TS_PhuLuc_595SynService : ItkService<TK1TS_PhuLuc_595Syn, Guid>, IBaseService<TK1TS_PhuLuc_595Syn, Guid>
    {
        TK1TS_PhuLuc_595Syn GetByIDLaoDong(Guid IDLaoDong);
        TK1TS_PhuLuc_595Syn TaoMoi(TK1TS_PhuLuc_595Syn nsLaoDong);

        TK1TS_PhuLuc_595Syn Xoa(TK1TS_PhuLuc_595Syn entity);

        /// <summary>
        /// This Xoa overload takes only the Guid key, not the whole entity.
        /// </summary>
        TK1TS_PhuLuc_595Syn Xoa(Guid key);

        TK1TS_PhuLuc_595Syn CapNhat(TK1TS_PhuLuc_595Syn entity);
    }
}
