/*
 * Joins ItkService and IBaseService for D02TS_LaoDong_595 with Guid keys. It adds a list fetch and
 * a bool check, both taking only dot_ke_khai_id.
 */
using JALRERO.Core595.Domain.D02_TS;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkD02TS_LaoDong_595Service : ItkService<D02TS_LaoDong_595, Guid>, IBaseService<D02TS_LaoDong_595, Guid>
    {
        List<D02TS_LaoDong_595> GetLaoDongTraThe(Guid dot_ke_khai_id);
        bool HasLaoDongTraThe(Guid dot_ke_khai_id);
    }
}
