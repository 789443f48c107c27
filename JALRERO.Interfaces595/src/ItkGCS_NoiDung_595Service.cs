/*
 * Combines ItkService, IBaseService and ItkServiceC70aHD_ID for GCS_NoiDung_595 with Guid keys. It
 * adds a list lookup and a delete, both by one Guid.
 */
using JALRERO.Core595.Domain.GCS;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkGCS_NoiDung_595Service : ItkService<GCS_NoiDung_595, Guid>, IBaseService<GCS_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GCS_NoiDung_595, Guid>
    {
        List<GCS_NoiDung_595> GetListByIDC70a(Guid iD);
        void GCS_NoiDung_595_DELETE_BY_C70aHD_ID(Guid iD);
    }
}
