/*
 * Extends IBaseService for nsLaoDongSyn with Guid keys. It adds TaoMoi, CapNhat and two Xoa
 * overloads, by entity or by Guid key, all returning nsLaoDongSyn. It also adds a paged
 * GetListSyncEmployee with an out total.
 */
using System;
using System.Collections.Generic;
using JALRERO.Core595.Domain;
using LORSANIA.Data;

namespace JALRERO.Interfaces595
{
    public interface InsLaoDongSynService : IBaseService<nsLaoDongSyn, Guid>
    {
        nsLaoDongSyn TaoMoi(nsLaoDongSyn nsLaoDong);

        nsLaoDongSyn Xoa(nsLaoDongSyn entity);

        nsLaoDongSyn Xoa(Guid key);

        nsLaoDongSyn CapNhat(nsLaoDongSyn entity);

        List<nsLaoDongSyn> GetListSyncEmployee(string toChucId, int pageIndex, int pageSize, out int total);
    }
}
