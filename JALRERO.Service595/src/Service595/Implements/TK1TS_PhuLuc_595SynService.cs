/*
 * Finds the TK1TS_PhuLuc_595Syn record linked to one ID_LaoDong_595 value by filtering the Query
 * inherited from tkServiceBase.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Services595;
using LORSANIA.Data;
using System;
using System.Linq;

namespace JALRERO.Service595.Implements
{
    public class TK1TS_PhuLuc_595SynService : tkServiceBase<TK1TS_PhuLuc_595Syn, Guid>, ITK1TS_PhuLuc_595SynService
    {
        /// <summary>
        /// SingleOrDefault returns null when no record has this ID_LaoDong_595 and throws
        /// InvalidOperationException when two or more do, so each ID_LaoDong_595 may map to at most
        /// one record.
        /// </summary>
        public TK1TS_PhuLuc_595Syn GetByIDLaoDong(Guid IDLaoDong)
        {
            return Query.SingleOrDefault(x => x.ID_LaoDong_595 == IDLaoDong);
        }

        public TK1TS_PhuLuc_595Syn TaoMoi(TK1TS_PhuLuc_595Syn entity)
        {
            return null;
        }

        public TK1TS_PhuLuc_595Syn Xoa(TK1TS_PhuLuc_595Syn entity)
        {
            return null;
        }

        public TK1TS_PhuLuc_595Syn Xoa(Guid key)
        {
            return null;
        }

        public TK1TS_PhuLuc_595Syn CapNhat(TK1TS_PhuLuc_595Syn entity)
        {
            return null;
        }
    }
}
