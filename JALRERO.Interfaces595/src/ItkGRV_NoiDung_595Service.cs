/*
 * Declares the GRV_NoiDung_595 service contract over Guid keys, adding a list query and a delete,
 * each taking one Guid.
 */
using JALRERO.Core595.Domain.GRV;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkGRV_NoiDung_595Service : ItkService<GRV_NoiDung_595, Guid>, IBaseService<GRV_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GRV_NoiDung_595, Guid>
    {
        List<GRV_NoiDung_595> GetListByIDC70a(Guid iD);
        void GRV_NoiDung_595_DELETE_BY_C70aHD_ID(Guid iD);
    }
}
