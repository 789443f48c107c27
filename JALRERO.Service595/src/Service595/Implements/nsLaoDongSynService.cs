/*
 * Extends BaseService for nsLaoDongSyn keyed by Guid. Each of the four single-entity methods
 * returns null whatever its argument. The paged list method returns an empty list with total zero,
 * for any organisation id and paging values.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Service595.Implements
{
    public class nsLaoDongSynService : BaseService<nsLaoDongSyn, Guid>, InsLaoDongSynService
    {
        public nsLaoDongSyn TaoMoi(nsLaoDongSyn entity)
        {
            return null;
        }

        public nsLaoDongSyn Xoa(nsLaoDongSyn entity)
        {
            return null;
        }

        public nsLaoDongSyn Xoa(System.Guid key)
        {
            return null;
        }

        public nsLaoDongSyn CapNhat(nsLaoDongSyn entity)
        {
            return null;
        }

        public List<nsLaoDongSyn> GetListSyncEmployee(string toChucId, int pageIndex, int pageSize, out int total)
        {
            // As an out parameter, total must be assigned on every return path; zero matches the
            // empty list returned below.
            total = 0;
            return new List<nsLaoDongSyn>();
        }
    }
}
